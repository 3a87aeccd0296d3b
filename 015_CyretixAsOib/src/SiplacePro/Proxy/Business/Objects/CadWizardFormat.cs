/*
 * Proxy for a server-side CadWizardFormat object: it holds the format's settings in private fields
 * and fills them from a service contract object through LoadData. The public constructors each ask
 * a service channel to create a new server object, either in the session's temporary folder for
 * this type or in a given folder, with an optional name and user text. The internal constructors
 * load an existing object by long OID or by path, or wrap contract data already fetched.
 * LoadObjects builds many proxies at once, using the session's object cache first. Every service
 * call runs in the same retry loop under LockObject, where ReliableChannelHelper checks the
 * connection and handles communication errors.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Converters;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{    
    /// <summary>
    ///  Proxyklasse
    /// </summary>
    [Serializable]
    [SPIEditorAttribute("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed partial class CadWizardFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Runs after the serializer has rebuilt the whole object graph. Before any cache
        /// registration or parent linking it attaches the session that
        /// Session.InitializingSessionForDeserialization supplies, because those two steps need the
        /// instance to have a session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // someone cares about a session
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Registration needs the session set just above, so a null _session skips it. Only
            // resource objects are added as static objects to the cache, keyed by the long OID
            // from the base class.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(base.OID_Long, this);
            }
            // Parent links are restored last, after the session and cache state are in place.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// These initializers give an instance its values before any data is loaded. The unit
        /// multiplier starts at 1.0. Numeric fields without an initializer start at 0, strings
        /// given "" start empty rather than null, and bools start false.
        /// </summary>
        private double _fieldUnitMultiplier = 1.0;
        private double _fieldBottomOffsetX;
        private double _fieldBottomOffsetY;
        private string _fieldLegalChars = "";
        private string _fieldCommentLine = "";
        /// <summary>
        /// The radix starts at 46 rather than 0. Keep this initializer if instances are ever used
        /// before LoadData has run.
        /// </summary>
        private int _fieldRadix = 46;
        private string _fieldTopName = "";
        private string _fieldBottomName = "";
        private int _fieldUnitType;

        private bool _fieldCreateComponent;
        private bool _fieldCreatePackageForm;
        private int _fieldRefDesPos;
        private int _fieldComponentPos;
        private int _fieldPackageFormPos;
        private int _fieldXPosition;
        private int _fieldYPosition;
        private int _fieldAnglePosition;
        private int _fieldSidePos;
        private int _fieldCommentPos;
        /// <summary>
        /// The top rotation direction starts as Counterclockwise. The bottom direction has no
        /// initializer, so it takes the enum's zero value.
        /// </summary>
        private RotationDirection _fieldTopRotateDirection = RotationDirection.Counterclockwise;
        private RotationDirection _fieldBottomRotateDirection;
        /// <summary>
        /// The field delimiter defaults to a single tab character.
        /// </summary>
        private string _fieldFieldDelimiter = "\t";
        private double _fieldTopAngleOffset;
        private double _fieldBottomAngleOffset;
        private int _fieldTopSideOrient;
        private int _fieldBottomSideOrient;
        private bool _fieldTCDAO;

        /// <summary>
        /// NotNull is an annotation for static nullability analysis and checks nothing at run time.
        /// This field has no initializer, so it is null until some code assigns it, and it must be
        /// assigned before it is read.
        /// </summary>
        [NotNull]
        private DictionaryProxy<int, string> _fieldComments;

        /// <summary>
        /// Same rule as the comments dictionary: this list is annotated NotNull but has no
        /// initializer, so it is null until it is assigned.
        /// </summary>
        [NotNull]
        private ListProxy<ExternalLink> _fieldExternalLinks;

        /// <summary>
        /// Same rule again: annotated NotNull, no initializer, null until assigned.
        /// </summary>
        [NotNull]
        private DictionaryProxy<string, string> _fieldIllegalChars;
        private string _fieldComponentFolder = "";

        private string _fieldPackageFormFolder = "";
        private string _fieldComponentReadFolder = "";
        private string _fieldComponentShapeReadFolder = "";
        private string _fieldCADShape = "";
        private string _fieldCADDescription = "";
        private string _fieldComponentDescription = "";
        private int _fieldCADShapePos;
        private int _fieldCADDescriptionPos;
        private int _fieldComponentDescriptionPos;

        /// <summary>
        /// Same rule as the other NotNull collections: the annotation is not enforced, and the
        /// field starts null.
        /// </summary>
        [NotNull]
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
        /// The Coupler is created together with the proxy and the field is readonly. The reference
        /// therefore never changes after construction, although the Coupler's own state still can.
        /// </summary>
        private readonly Coupler _fieldMappingRulesId = new Coupler();
        /// <summary>
        /// This holds the mapping rule object itself and starts null. The Coupler above is kept
        /// beside it as a separate field.
        /// </summary>
        private Business.Objects.CadImportMappingRule _fieldMappingRules;
        private double _fieldTopOffsetX;
        private double _fieldTopOffsetY;
        private bool _fieldMatchComponentsRecursively;
        private bool _fieldMatchComponentShapesRecursively;

        #region Constructors
        /// <summary>
        /// Public constructor for CadWizardFormat
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormat(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CadWizardFormat() : base()
        {
            // Every public constructor follows the same pattern, shown here in full: a log context
            // scope, a TransactionScope on the session, then a locked retry loop around one create
            // call. The scope object carries this constructor's signature as its label and is
            // disposed when the block exits, including when an exception is thrown.
            using (new Log4NetRuntimeContextScope("CadWizardFormat()"))
            {
                // Commit is called only after the lock block ends without an exception. If an
                // exception is rethrown from the loop, the using statement disposes the scope
                // without Commit having run.
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    // The counter starts at zero for each construction. It is passed by ref to
                    // both ReliableChannelHelper methods, and they are the only code that advances
                    // it.
                    int errorCounter = 0;
                    // The whole retry loop, including the service call and LoadData, runs while
                    // holding LockObject. Other code that locks the same object cannot run at the
                    // same time.
                    lock (LockObject)
                    {
                        // The loop ends in one of three ways: a successful create breaks out of
                        // it, a non-communication exception is rethrown, or errorCounter reaches
                        // the session's MaxNumberOfRetryAttempts. With a limit of 3, for example,
                        // the loop stops once the helpers have raised the counter to 3.
                        while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The create call is attempted only when the session thinks the
                                // service is alive, or when the session is still initializing.
                                // Otherwise this pass only runs the connection check, and the next
                                // pass tries again.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    // This pass makes no create call. Whether the next pass makes
                                    // one depends on the liveness flag and the counter that the
                                    // check leaves behind.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
                                }
                                else
                                {
                                    // This overload has no folder, so the new object goes into the
                                    // session's temporary folder for
                                    // ObjectServerType.CadWizardFormat, identified by its long
                                    // OID.
                                    long nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.CadWizardFormat).OID_Long;
                                    // The channel returns the contract data of the new server
                                    // object. LoadData copies it into this proxy, so the proxy
                                    // represents the new object once this line returns.
                                    LoadData(this.GetChannel().CreateFromFolder_Long(nFolderOid));
                                    // The session is marked alive after a successful round trip,
                                    // so later calls skip the check branch until something clears
                                    // the flag again.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CadWizardFormat(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Public constructor for CadWizardFormat.
        /// </summary>
        /// <param name="folder">Folder object</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormatProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CadWizardFormat(Folder folder) : base()
        {
            // Same pattern as the parameterless constructor, but the object is created in the
            // given folder rather than the temporary one.
            using (new Log4NetRuntimeContextScope("CadWizardFormat(ProxyBiz.Folder folder)"))
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int errorCounter = 0;
                    lock (LockObject)
                    {
                        while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The liveness check is the same as in the parameterless
                                // constructor; only a live or initializing session reaches the
                                // create call.
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
                                }
                                else
                                {
                                    // The folder's long OID is read inside the try, so a null
                                    // folder throws NullReferenceException here. That is neither a
                                    // communication nor a socket error, so it goes to the general
                                    // catch, is logged and is rethrown.
                                    LoadData(this.GetChannel().CreateFromFolder_Long((folder).OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Public constructor for CadWizardFormat.
        /// </summary>
        /// <param name="strName">Name of CadWizardFormat</param>
        /// <param name="strUserText">User text of CadWizardFormat</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormat(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CadWizardFormat(string strName, string strUserText) : base()
        {
            // Creates in the session's temporary folder like the parameterless constructor, but
            // passes a name and user text to the service.
            using (new Log4NetRuntimeContextScope("CadWizardFormat(string strName,string strUserText)"))
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int errorCounter = 0;
                    lock (LockObject)
                    {
                        while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
                                }
                                else
                                {
                                    // The temporary folder is looked up again on each pass that
                                    // reaches this branch, not once before the loop.
                                    long nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.CadWizardFormat).OID_Long;
                                    // The name and user text are passed unchanged to the channel.
                                    // Any rules for null or duplicate names are left to the
                                    // service.
                                    LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(nFolderOid, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CadWizardFormat(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }

        }

        /// <summary>
        /// Public constructor for CadWizardFormat.
        /// </summary>
        /// <param name="folder">Folder object</param>
        /// <param name="strName">Name of CadWizardFormat</param>
        /// <param name="strUserText">User text of CadWizardFormat</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormat(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CadWizardFormat(Folder folder, string strName, string strUserText) : base()
        {
            // Combines an explicit folder with name and user text; otherwise the same as the other
            // constructors.
            using (new Log4NetRuntimeContextScope("CadWizardFormat(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int errorCounter = 0;
                    lock (LockObject)
                    {
                        while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
                                }
                                else
                                {
                                    // A null folder fails here with NullReferenceException and is
                                    // logged and rethrown, as in the folder-only constructor.
                                    LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long((folder).OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }

        }

        /// <summary>
        /// Public constructor for CadWizardFormat.
        /// </summary>
        /// <param name="folder">Folder object</param>
        /// <param name="strName">Name of CadWizardFormat</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CadWizardFormat(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public CadWizardFormat(Folder folder, string strName) : base()
        {
            // Folder and name, without user text. It uses the name-only create call rather than
            // the name-and-user-text one.
            using (new Log4NetRuntimeContextScope("CadWizardFormat(ProxyBiz.Folder folder,string strName)"))
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int errorCounter = 0;
                    lock (LockObject)
                    {
                        while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
                                }
                                else
                                {
                                    // CreateFromFolderWithName_Long receives the folder's long OID
                                    // and the name. Nothing is passed for user text.
                                    LoadData(this.GetChannel().CreateFromFolderWithName_Long((folder).OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Public constructor for CadWizardFormat
        /// </summary>
        /// <param name="session">Proxy session</param>
        public CadWizardFormat(Session session) : base(session)
        {
            // First of the session overloads. They run the same steps as the constructors above,
            // but pass the given session to the base constructor, so SessionInstance is that
            // session for every call in the loop.
            using (new Log4NetRuntimeContextScope("CadWizardFormat(ProxyArch.Session session)"))
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int errorCounter = 0;
                    lock (LockObject)
                    {
                        while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
                                }
                                else
                                {
                                    // As in the parameterless constructor, the new object goes
                                    // into this session's temporary folder for CadWizardFormat.
                                    long nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.CadWizardFormat).OID_Long;
                                    LoadData(this.GetChannel().CreateFromFolder_Long(nFolderOid));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Errors are logged and rethrown exactly as in the other
                                // constructors. Only the signature in the message differs.
                                Logger.DoLog("CadWizardFormat(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Public constructor for CadWizardFormat.
        /// </summary>
        /// <param name="folder">Folder object</param>
        /// <param name="session">Proxy session</param>
        public CadWizardFormat(Folder folder, Session session) : base(session)
        {
            // Creates in the given folder with the given session. The folder's OID is read inside
            // the try, as in the overload without a session.
            using(new Log4NetRuntimeContextScope("CadWizardFormat(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int errorCounter = 0;
                    lock (LockObject)
                    {
                        while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
                                }
                                else
                                {
                                    // The same create call as the folder-only constructor; only
                                    // the session used by GetChannel and the retry loop differs.
                                    LoadData(this.GetChannel().CreateFromFolder_Long((folder).OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Public constructor for CadWizardFormat.
        /// </summary>
        /// <param name="strName">Name of CadWizardFormat</param>
        /// <param name="strUserText">User text of CadWizardFormat</param>
        /// <param name="session">Proxy session</param>
        public CadWizardFormat(string strName, string strUserText, Session session) : base(session)
        {
            // Name and user text in the temporary folder of the given session.
            using(new Log4NetRuntimeContextScope("CadWizardFormat(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int errorCounter = 0;
                    lock (LockObject)
                    {
                        while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
                                }
                                else
                                {
                                    // The temporary folder comes from the given session, not from
                                    // any other connection.
                                    long nFolderOid = SessionInstance.GetTempFolder(ObjectServerType.CadWizardFormat).OID_Long;
                                    LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(nFolderOid, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CadWizardFormat(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Public constructor for CadWizardFormat.
        /// </summary>
        /// <param name="folder">Folder object</param>
        /// <param name="strName">Name of CadWizardFormat</param>
        /// <param name="strUserText">User text of CadWizardFormat</param>
        /// <param name="session">Proxy session</param>
        public CadWizardFormat(Folder folder, string strName, string strUserText, Session session) : base(session)
        {
            // Explicit folder, name, user text and session: the most specific create overload.
            using (new Log4NetRuntimeContextScope("CadWizardFormat(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int errorCounter = 0;
                    lock (LockObject)
                    {
                        while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
                                }
                                else
                                {
                                    // A null folder throws NullReferenceException here, which is
                                    // logged and rethrown.
                                    LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long((folder).OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Public constructor for CadWizardFormat.
        /// </summary>
        /// <param name="folder">Folder object</param>
        /// <param name="strName">Name of CadWizardFormat</param>
        /// <param name="session">Proxy session</param>
        public CadWizardFormat(Folder folder, string strName, Session session) : base(session)
        {
            // Folder, name and session, without user text, using the name-only create call.
            using(new Log4NetRuntimeContextScope("CadWizardFormat(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int errorCounter = 0;
                    lock (LockObject)
                    {
                        while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
                                }
                                else
                                {
                                    // The same service call as the folder-and-name constructor,
                                    // made through this session's channel.
                                    LoadData(this.GetChannel().CreateFromFolderWithName_Long((folder).OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("CadWizardFormat(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Loads an existing server object by its long OID through Load, which has its own locked
        /// retry loop. Unlike the public constructors, it uses no log scope and no
        /// TransactionScope.
        /// </summary>
        internal CadWizardFormat(long nOid, Session session) : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Loads by path through the Load overload that takes a string.
        /// </summary>
        internal CadWizardFormat(string strPath, Session session) : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Wraps contract data that has already been fetched. There is no service call, so no lock
        /// or retry is involved; LoadMultiple results are turned into proxies this way.
        /// </summary>
        internal CadWizardFormat(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat data, Session session) : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        ///  Konstruktor - Implemetiert von IProxy-Interface
        /// </summary>
        /// <param name="data">Contract-Klasse für CadWizardFormat</param>
        /// <param name="session">Session</param>
        internal CadWizardFormat(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat)data);
        }

        /// <summary>
        /// Erstellt aus einer Liste von Objekt-IDs eine Liste mit Proxy-Objekten
        /// </summary>
        /// <param name="idsOfObjects">Liste mit IDs der Objekte</param>
        /// <param name="session">Session</param>
        /// <returns>Dictionary mit den Ergebnissen</returns>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // The result starts with capacity for every requested ID. A null list throws
            // NullReferenceException here, before any cache or service access.
            Dictionary<long, NamedObjectBase> ret = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            // Stays null if every ID is found in the cache, or if the retry loop ends without a
            // successful call. In both cases only the cached proxies are returned.
            Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat> retProxy = null;
            int errorCounter = 0;

            // first look in cache
            foreach (long nId in idsOfObjects)
            {
                // The cache lookup is by ID. An entry that is missing, or that belongs to another
                // proxy type, becomes null through the as-cast and is simply not added here.
                CadWizardFormat cadWizardFormat = session.ObjectCache.GetServerObject(nId) as CadWizardFormat;
                if (cadWizardFormat != null)
                {
                    // A duplicate ID that is found in the cache reaches this Add twice, and the
                    // second Add throws ArgumentException.
                    ret.Add(nId, cadWizardFormat);
                }
            }

            // remove all items which are already in the ret list
            foreach (KeyValuePair<long, NamedObjectBase> v in ret)
            {
                // This changes the caller's own list: every ID served from the cache is removed
                // from it. List.Remove deletes only the first match, so a repeated ID not found in
                // the cache stays in the list. For example, [5, 7, 9] with 7 cached gives a result
                // of {7} and leaves [5, 9] to request.
                idsOfObjects.Remove(v.Key);
            }
            // if i have nothing to do, return!
            if (idsOfObjects.Count == 0)
            {
                // If every ID came from the cache, the method returns without opening a channel or
                // taking part in the retry logic.
                return ret;
            }

            // retrieve with service call
            while (errorCounter < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!session.IsServiceAlive) && (!session.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref errorCounter);
                    }
                    else
                    {
                        // A single LoadMultiple call fetches every remaining ID. The channel is
                        // obtained from SessionManager by the contract name and the session,
                        // because a static method has no GetChannel of its own.
                        retProxy = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICadWizardFormat>("ICadWizardFormat", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, session);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, session);
                }
                catch (Exception ex)
                {
                    // Non-communication failures are logged and rethrown to the caller, so nothing
                    // is returned, including the cached proxies already collected.
                    Logger.DoLog("CadWizardFormat.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            // convert everything to Proxy Business CadWizardFormat.
            if (retProxy != null)
            {
                foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CadWizardFormat> v in retProxy)
                {
                    // A null value is skipped, so an ID the service could not resolve is simply
                    // absent from the result rather than stored as null.
                    if (v.Value != null)
                    {
                        // Each new proxy is built through the constructor that takes contract
                        // data, so no further service call is made per object.
                        CadWizardFormat loaded = new CadWizardFormat(v.Value, session);
                        ret.Add(v.Key, loaded);
                    }
                }
            }

            // Returns cached and newly loaded proxies together, keyed by ID. The result can hold
            // fewer entries than were requested.
            return ret;
        }

        /// <summary>
        /// Loads an existing object by long OID. It uses the locked retry loop of the constructors,
        /// without their log scope or TransactionScope.
        /// </summary>
        private void Load(long nOid)
        {
            int errorCounter = 0;
            lock (LockObject)
            {
                while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The same liveness rule as the constructors: the load call runs only when
                        // the session is alive or still initializing.
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
                        }
                        else
                        {
                            // The channel returns the contract data for the given OID, and
                            // LoadData copies it into this proxy.
                            LoadData(this.GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any exception that is not a communication or socket error is logged and
                        // rethrown, ending construction of the internal proxy.
                        Logger.DoLog("CadWizardFormat.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion
    }
}
