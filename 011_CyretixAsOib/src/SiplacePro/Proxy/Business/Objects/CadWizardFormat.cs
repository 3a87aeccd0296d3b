using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Contract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using P = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using System;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects    
{    
    [Serializable]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor(
        "Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", 
        "Siemens.SiplacePro.Framework")]
    public sealed partial class CadWizardFormat : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// IDeserializationCallback.OnDeserialization implementation.
        /// </summary>
        /// <remarks>
        /// The method changes the SessionInstance to the one used by the deserialization framework
        /// in order to allow to add the object to the cache before the deserialization is finished.
        /// The method also re-sets parents in collections which is hacked with IObjectReference in the proxies.
        /// </remarks>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // Switch to the session the deserialization framework is using before touching the
            // cache, so the object is registered with that session and not with the one it was
            // serialized under.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // With no session there is no cache to register in. Only resource objects go into the
            // static object cache; other objects skip this step.
            if (_session != null && IsResourceObject)
            {
                // Registered by OID before deserialization finishes, so other objects still being
                // deserialized can find this instance in the cache instead of getting a second
                // copy.
                _session.ObjectCache.AddStaticObject(OID, this);
            }
            // Collection parents are restored last, once the object already carries its
            // deserialization session and, for resource objects, sits in the cache.
            SetParentsAfterDeserialization();
        }

        #region fields
    /// <summary>
    /// BottomOffsetX external type formula field.
    /// </summary>
    private Double _fieldBottomOffsetX = 0;
    
    /// <summary>
    /// BottomOffsetY external type formula field.
    /// </summary>
    private Double _fieldBottomOffsetY = 0;
    
    /// <summary>
    /// UnitType field.
    /// </summary>
    private Int32 _fieldUnitType = 0;
    
    /// <summary>
    /// UnitMultiplier field.
    /// </summary>
    private Double _fieldUnitMultiplier = 1;
    
    /// <summary>
    /// CreateComponent field.
    /// </summary>
    private Boolean _fieldCreateComponent = false;
    
    /// <summary>
    /// CreatePackageForm field.
    /// </summary>
    private Boolean _fieldCreatePackageForm = false;
    
    /// <summary>
    /// LegalChars field.
    /// </summary>
    private String _fieldLegalChars = "";
    
    /// <summary>
    /// CommentLine field.
    /// </summary>
    private String _fieldCommentLine = "";
    
    /// <summary>
    /// Radix field.
    /// </summary>
    private Int32 _fieldRadix = 46;
    
    /// <summary>
    /// RefDesPos field.
    /// </summary>
    private Int32 _fieldRefDesPos = 0;
    
    /// <summary>
    /// ComponentPos field.
    /// </summary>
    private Int32 _fieldComponentPos = 0;
    
    /// <summary>
    /// PackageFormPos field.
    /// </summary>
    private Int32 _fieldPackageFormPos = 0;
    
    /// <summary>
    /// XPosition field.
    /// </summary>
    private Int32 _fieldXPosition = 0;
    
    /// <summary>
    /// YPosition field.
    /// </summary>
    private Int32 _fieldYPosition = 0;
    
    /// <summary>
    /// AnglePosition field.
    /// </summary>
    private Int32 _fieldAnglePosition = 0;
    
    /// <summary>
    /// SidePos field.
    /// </summary>
    private Int32 _fieldSidePos = 0;
    
    /// <summary>
    /// CommentPos field.
    /// </summary>
    private Int32 _fieldCommentPos = 0;
    
    /// <summary>
    /// TopName field.
    /// </summary>
    private String _fieldTopName = "";
    
    /// <summary>
    /// BottomName field.
    /// </summary>
    private String _fieldBottomName = "";
    
    /// <summary>
    /// TopRotateDirection field.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection _fieldTopRotateDirection = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection.Counterclockwise;
    
    /// <summary>
    /// BottomRotateDirection field.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection _fieldBottomRotateDirection = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RotationDirection.Clockwise;
    
    /// <summary>
    /// TopAngleOffset field.
    /// </summary>
    private Double _fieldTopAngleOffset = 0;
    
    /// <summary>
    /// BottomAngleOffset field.
    /// </summary>
    private Double _fieldBottomAngleOffset = 0;
    
    /// <summary>
    /// TopSideOrient field.
    /// </summary>
    private Int32 _fieldTopSideOrient = 0;
    
    /// <summary>
    /// BottomSideOrient field.
    /// </summary>
    private Int32 _fieldBottomSideOrient = 0;
    
    /// <summary>
    /// TCDAO field.
    /// </summary>
    private Boolean _fieldTCDAO = false;
    
    /// <summary>
    /// FieldDelimiter field.
    /// </summary>
    private String _fieldFieldDelimiter = "\t";
    
    /// <summary>
    /// ComponentFolder field.
    /// </summary>
    private String _fieldComponentFolder = "";
    
    /// <summary>
    /// PackageFormFolder field.
    /// </summary>
    private String _fieldPackageFormFolder = "";
    
    /// <summary>
    /// ComponentReadFolder field.
    /// </summary>
    private String _fieldComponentReadFolder = "";
    
    /// <summary>
    /// ComponentShapeReadFolder field.
    /// </summary>
    private String _fieldComponentShapeReadFolder = "";
    
    /// <summary>
    /// CADShape field.
    /// </summary>
    private String _fieldCADShape = "";
    
    /// <summary>
    /// CADDescription field.
    /// </summary>
    private String _fieldCADDescription = "";
    
    /// <summary>
    /// ComponentDescription field.
    /// </summary>
    private String _fieldComponentDescription = "";
    
    /// <summary>
    /// CADShapePos field.
    /// </summary>
    private Int32 _fieldCADShapePos = 0;
    
    /// <summary>
    /// CADDescriptionPos field.
    /// </summary>
    private Int32 _fieldCADDescriptionPos = 0;
    
    /// <summary>
    /// ComponentDescriptionPos field.
    /// </summary>
    private Int32 _fieldComponentDescriptionPos = 0;
    
    /// <summary>
    /// LevelPos field.
    /// </summary>
    private Int32 _fieldLevelPos = 0;
    
    /// <summary>
    /// OmitPos field.
    /// </summary>
    private Int32 _fieldOmitPos = 0;
    
    /// <summary>
    /// ExlusivePos field.
    /// </summary>
    private Int32 _fieldExlusivePos = 0;
    
    /// <summary>
    /// Barcode1Pos field.
    /// </summary>
    private Int32 _fieldBarcode1Pos = 0;
    
    /// <summary>
    /// Barcode2Pos field.
    /// </summary>
    private Int32 _fieldBarcode2Pos = 0;
    
    /// <summary>
    /// Barcode3Pos field.
    /// </summary>
    private Int32 _fieldBarcode3Pos = 0;
    
    /// <summary>
    /// Barcode4Pos field.
    /// </summary>
    private Int32 _fieldBarcode4Pos = 0;
    
    /// <summary>
    /// Barcode5Pos field.
    /// </summary>
    private Int32 _fieldBarcode5Pos = 0;
    
    /// <summary>
    /// Barcode6Pos field.
    /// </summary>
    private Int32 _fieldBarcode6Pos = 0;
    
    /// <summary>
    /// TransparentPos field.
    /// </summary>
    private Int32 _fieldTransparentPos = 0;
    
    /// <summary>
    /// MappingDataPos field.
    /// </summary>
    private Int32 _fieldMappingDataPos = 0;
    
    /// <summary>
    /// TopOffsetX coupled formula field.
    /// </summary>
    private Double _fieldTopOffsetX = 0;
    
    /// <summary>
    /// TopOffsetY coupled formula field.
    /// </summary>
    private Double _fieldTopOffsetY = 0;
    
    /// <summary>
    /// MatchComponentsRecursively field.
    /// </summary>
    private Boolean _fieldMatchComponentsRecursively = false;
    
    /// <summary>
    /// MatchComponentShapesRecursively field.
    /// </summary>
    private Boolean _fieldMatchComponentShapesRecursively = false;
    
    #region coupler fields

    /// <summary>
    /// MappingRules coupler.
    /// </summary>
    private readonly Coupler _fieldMappingRulesId = new Coupler();

    #endregion
    #region operations fields

    /// <summary>
    /// FieldIllegalChars local field.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<String, String> _fieldIllegalChars = null;

    /// <summary>
    /// FieldSystemIllegalChars local field.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<String, String> _fieldSystemIllegalChars = null;

    #endregion

    /// <summary>
    /// MappingRules composition field.
    /// </summary>
    private CadImportMappingRule _fieldMappingRules = null;

    /// <summary>
    /// Empty constructor.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormat(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public CadWizardFormat() :
        base()
    {
        int retryCounter = 0;
        // The server-side create runs inside one transaction on the session. Commit is reached
        // only when the loop ends without an exception escaping it; a rethrow from the general
        // catch leaves the using block before Commit.
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
            // retryCounter changes only through the helpers, which receive it by ref. Apart from
            // that, the loop ends through break after a successful call or through a rethrown
            // exception.
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // While the session is known to be down, the service is probed first instead
                    // of calling the channel. During session initialization the channel call is
                    // tried even when IsServiceAlive is false.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // The probe gets retryCounter by ref and can advance it, so repeated
                        // failed checks use up attempts; on the next pass this test runs again.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    else
                    {
                        // Without a parent folder the object is created in the session's temp
                        // folder for this object type. Fetching that folder sits inside the try,
                        // so a communication failure here is retried the same way as the create
                        // call.
                        int tempFolderOID = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadWizardFormat).OID;
                        // The server creates the object and returns its data; LoadData fills this
                        // proxy from it, so the fields hold server values rather than the field
                        // initializers.
                        LoadData(GetChannel().CreateFromFolder(tempFolderOID));
                        // The service is marked alive only after a successful round trip, so later
                        // calls skip the probe until a helper reports it down again.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    // Communication failures count toward MaxNumberOfRetryAttempts instead of
                    // propagating to the caller.
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    // Socket failures are treated the same as WCF communication failures.
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Any other exception is not retried; it is logged with the constructor
                    // signature so the failing overload can be told apart in the log.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        "CadWizardFormat(): Got exception!", 
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, 
                        ex);
                    // throw; keeps the original stack trace. The exception leaves the using block,
                    // so the transaction is not committed.
                    throw;
                }
            }
            transactionScope.Commit();
        }
    }

    /// <summary>
    /// Constructor which takes a parent folder as  parameter.
    /// </summary>
    /// <param name="folder">
    /// Parent folder.
    /// </param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormatProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public CadWizardFormat(Folder folder) :
        base()
    {
        #region parameter checking

        #endregion

        // Same retry and transaction rules as the parameterless constructor, but the object is
        // created directly in the given folder and no temp folder is fetched.
        int retryCounter = 0;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    else
                    {
                        // folder is not checked for null. A null folder throws
                        // NullReferenceException here, which reaches the general catch, is logged
                        // and rethrown without a retry.
                        LoadData(GetChannel().CreateFromFolder(folder.OID));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        "CadWizardFormat(ProxyBiz.Folder folder): Got exception!", 
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, 
                        ex);
                    throw;
                }
            }
            transactionScope.Commit();
        }
    }

    /// <summary>
    /// Constructor which takes a name and a user text as parameter.
    /// </summary>
    /// <param name="strName">
    /// Name.
    /// </param>
    /// <param name="strUserText">
    /// User text.
    /// </param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormat(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public CadWizardFormat(string strName, string strUserText) :
        base()
    {
        #region parameter checking

        #endregion

        // Same pattern as the parameterless constructor; the object goes to the temp folder and
        // gets the given name and user text in the same server call.
        int retryCounter = 0;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    else
                    {
                        int tempFolderOID = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadWizardFormat).OID;
                        // Name and user text are passed to the server unchanged; null or empty
                        // values are not checked on this side.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(tempFolderOID, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        "CadWizardFormat(string strName,string strUserText): Got exception!", 
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, 
                        ex);
                    throw;
                }
            }
            transactionScope.Commit();
        }
    }

    /// <summary>
    /// Constructor which takes a parent folder, a name and a user text as parameter.
    /// </summary>
    /// <param name="folder">
    /// Parent folder.
    /// </param>
    /// <param name="strName">
    /// Name.
    /// </param>
    /// <param name="strUserText">
    /// User text.
    /// </param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormat(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public CadWizardFormat(Folder folder, string strName, string strUserText) :
        base()
    {
        #region parameter checking

        #endregion

        // Same pattern as the folder constructor, with name and user text sent in the create call.
        int retryCounter = 0;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    else
                    {
                        // A null folder fails here before any server call and is rethrown without
                        // retry.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        "CadWizardFormat(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", 
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, 
                        ex);
                    throw;
                }
            }
            transactionScope.Commit();
        }
    }

    /// <summary>
    /// Constructor which takes a parent folder and a name as parameter.
    /// </summary>
    /// <param name="folder">
    /// Parent folder.
    /// </param>
    /// <param name="strName">
    /// Name.
    /// </param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormat(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public CadWizardFormat(Folder folder, string strName) :
        base()
    {
        #region parameter checking

        #endregion

        // Same pattern as the folder constructor; only a name is sent, no user text.
        int retryCounter = 0;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    else
                    {
                        // A null folder fails here before any server call and is rethrown without
                        // retry.
                        LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        "CadWizardFormat(ProxyBiz.Folder folder,string strName): Got exception!", 
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, 
                        ex);
                    throw;
                }
            }
            transactionScope.Commit();
        }
    }

    /// <summary>
    /// Empty constructor.
    /// </summary>
    /// <param name="session">
    /// Session object to create new proxy object in context of its adapter.
    /// </param>
    public CadWizardFormat(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
        base(session)
    {
        // SessionInstance here is the session passed to the base constructor, so the temp folder,
        // the channel and the transaction all belong to that session's adapter.
        int retryCounter = 0;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    else
                    {
                        // The temp folder is looked up per session, so each adapter creates the
                        // object in its own temp folder.
                        int tempFolderOID = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadWizardFormat).OID;
                        LoadData(GetChannel().CreateFromFolder(tempFolderOID));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        "CadWizardFormat(ProxyArch.Session session): Got exception!", 
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, 
                        ex);
                    throw;
                }
            }
            transactionScope.Commit();
        }
    }

    /// <summary>
    /// Constructor which takes a parent folder as  parameter.
    /// </summary>
    /// <param name="folder">
    /// Parent folder.
    /// </param>
    /// <param name="session">
    /// Session object to create new proxy object in context of its adapter.
    /// </param>
    public CadWizardFormat(Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
        base(session)
    {
        #region parameter checking

        #endregion

        // Same as the obsolete folder constructor, but bound to the given session instead of the
        // one the parameterless base constructor sets up.
        int retryCounter = 0;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    else
                    {
                        // Both folder and session must be non-null; a null folder throws here and
                        // is rethrown without retry.
                        LoadData(GetChannel().CreateFromFolder(folder.OID));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        "CadWizardFormat(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", 
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, 
                        ex);
                    throw;
                }
            }
            transactionScope.Commit();
        }
    }

    /// <summary>
    /// Constructor which takes a name and a user text as parameter.
    /// </summary>
    /// <param name="strName">
    /// Name.
    /// </param>
    /// <param name="strUserText">
    /// User text.
    /// </param>
    /// <param name="session">
    /// Session object to create new proxy object in context of its adapter.
    /// </param>
    public CadWizardFormat(string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
        base(session)
    {
        #region parameter checking

        #endregion

        // Same as the obsolete name and user text constructor, bound to the given session; the
        // object lands in that session's temp folder.
        int retryCounter = 0;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    else
                    {
                        int tempFolderOID = SessionInstance.GetTempFolder(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.CadWizardFormat).OID;
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(tempFolderOID, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        "CadWizardFormat(string strName,string strUserText, ProxyArch.Session session): Got exception!", 
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, 
                        ex);
                    throw;
                }
            }
            transactionScope.Commit();
        }
    }

    /// <summary>
    /// Constructor which takes a parent folder, a name and a user text as parameter.
    /// </summary>
    /// <param name="folder">
    /// Parent folder.
    /// </param>
    /// <param name="strName">
    /// Name.
    /// </param>
    /// <param name="strUserText">
    /// User text.
    /// </param>
    /// <param name="session">
    /// Session object to create new proxy object in context of its adapter.
    /// </param>
    public CadWizardFormat(Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
        base(session)
    {
        #region parameter checking

        #endregion

        // Same as the obsolete folder, name and user text constructor, bound to the given session.
        int retryCounter = 0;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    else
                    {
                        // The folder OID is sent to this session's adapter, so the folder is
                        // expected to be known there.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        "CadWizardFormat(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", 
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, 
                        ex);
                    throw;
                }
            }
            transactionScope.Commit();
        }
    }

    /// <summary>
    /// Constructor which takes a parent folder and a name as parameter.
    /// </summary>
    /// <param name="folder">
    /// Parent folder.
    /// </param>
    /// <param name="strName">
    /// Name.
    /// </param>
    /// <param name="session">
    /// Session object to create new proxy object in context of its adapter.
    /// </param>
    public CadWizardFormat(Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
        base(session)
    {
        #region parameter checking

        #endregion

        // Same as the obsolete folder and name constructor, bound to the given session.
        int retryCounter = 0;
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    else
                    {
                        LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        "CadWizardFormat(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", 
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, 
                        ex);
                    throw;
                }
            }
            transactionScope.Commit();
        }
    }

    /// <summary>
    /// Constructor which takes the object's OID value as parameter.
    /// </summary>
    /// <param name="nOid">
    /// OID of object.
    /// </param>
    /// <param name="session">
    /// Session object to create new proxy object in context of its adapter.
    /// </param>
    internal CadWizardFormat(int nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
        base(session)
    {
        // Loads an existing object by OID. Unlike the create constructors, no TransactionScope is
        // opened around this.
        Load(nOid);
    }

    /// <summary>
    /// Constructor which takes the object's data path as parameter.
    /// </summary>
    /// <param name="strPath">
    /// Data path of object.
    /// </param>
    /// <param name="session">
    /// Session object to create new proxy object in context of its adapter.
    /// </param>
    internal CadWizardFormat(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
        base(session)
    {
        // Same as loading by OID, but the server resolves the object from its data path.
        Load(strPath);
    }

    /// <summary>
    /// Constructor which takes the object's data structure as parameter.
    /// </summary>
    /// <param name="data">
    /// Complete object data.
    /// </param>
    /// <param name="session">
    /// Session object to create new proxy object in context of its adapter.
    /// </param>
    internal CadWizardFormat(Contract.CadWizardFormat data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
        base(session)
    {
        // No server round trip: the proxy is filled from data already received, so there is no
        // retry loop.
        LoadData(data);
    }

    /// <summary>
    /// Constructor which takes a NamedObjectBase (base contract type) as parameter.
    /// </summary>
    /// <param name="data">
    /// NamedObjectBase (base contract type).
    /// </param>
    /// <param name="session">
    /// Session object to create new proxy object in context of its adapter.
    /// </param>
    internal CadWizardFormat(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
        base(session)
    {
        // Direct cast: data that is not a Contract.CadWizardFormat throws InvalidCastException
        // here. A null reference passes the cast and reaches LoadData as null.
        LoadData((Contract.CadWizardFormat)data);
    }

    /// <summary>
    /// Loads the object.
    /// </summary>
    /// <param name="nOid">
    /// The objects OID.
    /// </param>
    private void Load(int nOid)
    {
        // Same retry rules as the constructors, without a transaction. An exception rethrown here
        // propagates out of the constructor that called Load.
        int retryCounter = 0;
        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
            try
            {
                // During session initialization the load is tried even when the service is not yet
                // marked alive.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                }
                else
                {
                    // A failure other than communication or socket errors is not retried and
                    // reaches the general catch.
                    LoadData(GetChannel().LoadNi(nOid));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                    "CadWizardFormat.Load(int nOid): Got exception!", 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, 
                    ex);
                throw;
            }
        }
    }

    /// <summary>
    /// Loads the object.
    /// </summary>
    /// <param name="strPath">
    /// The objects data path.
    /// </param>
    private void Load(string strPath)
    {
        // Same retry rules as loading by OID; only the key sent to LoadNi differs.
        int retryCounter = 0;
        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
        {
            try
            {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                }
                else
                {
                    // The path is passed unchanged; null or empty paths are not checked on this
                    // side.
                    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
            }
            catch (System.ServiceModel.CommunicationException e)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, e, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, sex, SessionInstance);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                    "CadWizardFormat.Load(string strPath): Got exception!", 
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, 
                    ex);
                throw;
            }
        }
    }

    /// <summary>
    /// Loads the object.
    /// </summary>
    /// <param name="data">
    /// The objects data.
    /// </param>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
        // as instead of a cast: data of another contract type yields null here rather than
        // throwing, unlike the NamedObjectBase constructor.
        Contract.CadWizardFormat realData = (data as Contract.CadWizardFormat);
        // Null data and data of another contract type are both ignored, leaving the current field
        // values unchanged.
        if (realData != null)
        {
            LoadData(realData);
        }
    }

        #endregion
    }
}
