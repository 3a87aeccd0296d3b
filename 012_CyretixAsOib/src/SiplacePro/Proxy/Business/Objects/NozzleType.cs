/*
 * Client-side proxy for a nozzle type object kept on a remote service. The public constructors,
 * the Load helpers and the AdvancedSettings setter each make a call over the channel from
 * GetChannel() and store the returned data or the new value locally. Each of those remote calls
 * runs in the same retry loop. The loop checks SessionInstance.IsServiceAlive, hands communication
 * and socket errors to ReliableChannelHelper, which advances a shared attempt counter, and logs
 * and rethrows any other error. The creating constructors and the setter wrap that loop in a
 * TransactionScope that is committed after the loop, while the Load helpers do not.
 * Deserialization, the data constructors and LoadDataFromBase rebuild state from data contracts
 * without any server call.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Types.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using SessionHandling = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Class NozzleType
    /// </summary>
    // Class attributes
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",
        "Siemens.SiplacePro.Framework")]
    [Serializable]
    public sealed partial class NozzleType : ServerObjectBase, IDeserializationCallback, IProxy, IUndo, ICustomizableResourceObject
    {
        #region Variables
        #region PropertyVariables
        /// <summary>
        /// Field initializers run before the base constructor and before any constructor body, so
        /// these starting values are in place when LoadData runs, and any field LoadData leaves
        /// unset keeps them. The rotation symmetry starts at Axis_180.
        /// </summary>
        private RotationSymetryAxisAngle _fieldRotationSymetryAxisAngle = RotationSymetryAxisAngle.Axis_180;
        private NozzleSort _fieldSort;
        /// <summary>
        /// Starts at 10000 rather than zero; the unit of this value is not stated in this code.
        /// </summary>
        private int _fieldMaxVacOpen = 10000;
        /// <summary>
        /// The height measure mode and the vacuum measure mode (_fieldNozzleMeasureModeVacuum) both
        /// start at Check rather than at the enum default.
        /// </summary>
        private NozzleMeasureMode _fieldNozzleMeasureModeHeight = NozzleMeasureMode.Check;
        private System.Drawing.Color _fieldTypeRingColor;
        private System.Drawing.Color _fieldSortRingColor;
        private NozzleMaterial _fieldMaterial;
        private bool _fieldConcave;
        private double _fieldConcaveDiameter;
        private double _fieldConcaveWidth;
        private double _fieldFlatDiameter;
        private double _fieldVacuumCrossSection;
        private int _fieldMCNumber;
        private int _fieldMinVacDiff;
        private int _fieldCubicVac;
        private int _fieldNonCubicVac;
        private int _fieldVacTolLeaky;
        private int _fieldVacTolDirty;
        private NozzleMeasureMode _fieldNozzleMeasureModeVacuum = NozzleMeasureMode.Check;
        private NozzleCrossSection _fieldCrossSection;
        private bool _fieldSupports0201;
        /// <summary>
        /// This is the only boolean field that starts true; every other boolean here starts false
        /// until it is loaded or set.
        /// </summary>
        private bool _fieldRejectPossible = true;
        private ResourceIDs _fieldBaseTypeID;
        private double _fieldMaxDiameter;
        private double _fieldRealHeight;
        private bool _fieldCanHandleSmallForces;
        private bool _fieldIsLowForce;
        /// <summary>
        /// Reference-type fields such as this dictionary, the external link list, the interfering
        /// outline and the advanced settings start null, so code reading them before a load must
        /// allow for null.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        private bool _fieldForceContactlessPickup;
        private bool _fieldSupports01005;
        private RotationSymetricOutline _fieldInterferingOutline;
        private double _fieldMass;
        private double _fieldComponentAdhesionCoefficient;
        private double _fieldDpMomentOfInertia;
        private bool _fieldIdScan;
        private int _fieldScanId;
        private ListProxy<ExternalLink> _fieldExternalLinks;
        private bool _fieldSupports03015;
        private bool _fieldHasAdvancedSettings;
        private bool _fieldSoftTouch;
        private double _fieldAllowedMaximumForce;
        private NozzleContaminationScan _fieldNozzleContaminationScan;
        private bool _fieldHighForceNozzleInterfaceClamping;
        private double _fieldNominalHeight;
        /// <summary>
        /// Backing field of AdvancedSettings. The setter changes it only after the server call has
        /// returned, and it keeps the parent link and the sub-object cache in step with it.
        /// </summary>
        private AdvancedNozzleSettings _fieldAdvancedSettings;
        private bool _fieldIsMechanicalGripper;
        #endregion PropertyVariables
        #endregion Variables
        /// <summary>
        /// Gets/Sets the AdvancedSettings instance of the NozzleType. The advanced settings of the nozzle type.
        /// </summary>
        [Documentation(@"Advanced settings of the nozzle type.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(Architecture.Types.PropertyType.Aggregate)]
        [Model(true)]
        public AdvancedNozzleSettings AdvancedSettings
        {
            // The getter returns the cached local value and makes no server call, so it shows the
            // state from the last load or the last successful set.
            get => _fieldAdvancedSettings;
            set
            {
                // Resource objects cannot be changed here. The setter logs a warning and returns
                // without touching the server, the local field or the rollback record, so callers
                // get no exception and must check IsResourceObject themselves.
                if (IsResourceObject)
                {
                    Logger.DoLog("NozzleType.AdvancedSettings: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }

                // Equals decides sameness when a value is already held, and two nulls also count
                // as the same. Assigning the current value therefore never opens a transaction,
                // never reaches the server and never writes a rollback entry.
                if ((_fieldAdvancedSettings != null && _fieldAdvancedSettings.Equals(value)) ||
                    (_fieldAdvancedSettings == null && value == null))
                {
                    // to avoid recursion
                    return;
                }

                // This check runs before the transaction scope opens. A value it rejects causes no
                // server call and no rollback entry.
                ValidateObjectSessionInstances(value);

                //
                // create/open a transaction scope
                //
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // The counter advances only through the ref argument of the
                    // ReliableChannelHelper calls, and a successful call leaves the loop with
                    // break. With a limit of 3, for example, the loop stops once the helpers have
                    // raised the counter to 3, because 3 < 3 fails.
                    int numAttempts = 0;
                    while (numAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the session is marked dead and is not still initializing, this
                            // pass only probes the connection and sends nothing. The next pass
                            // tests the flag again before it sends the change.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numAttempts);
                            }
                            else
                            {
                                // Order matters in both branches. The server call comes first, so
                                // an error there leaves the local field and the rollback record
                                // unchanged for the next attempt. RollbackManager.Set then records
                                // the old field value, so it must run before the field is
                                // overwritten.
                                if (value != null)
                                {
                                    // do property call
                                    GetChannel().set_AdvancedSettings_Long(OID_Long, value.OID_Long);

                                    // set MT
                                    RollbackManager.Set(_fieldAdvancedSettings, PropertyId.NozzleType_AdvancedSettings, this);

                                    // set our local variable too
                                    _fieldAdvancedSettings = value;
                                    // The new settings object gets this nozzle type as its parent
                                    // and is registered in this object's sub-object cache, so it
                                    // can be reached through this object after the change.
                                    _fieldAdvancedSettings.SetParent(this, false, true);
                                    _fieldAdvancedSettings.AddToServerObjectSubObjectCache(this);
                                }
                                else
                                {
                                    // do property call
                                    GetChannel().set_AdvancedSettings_Long(OID_Long, null);

                                    // set MT
                                    RollbackManager.Set(_fieldAdvancedSettings, PropertyId.NozzleType_AdvancedSettings, this);

                                    // The removal uses the old value still held in the field, so
                                    // it must come before the field is cleared. If there is no
                                    // named server parent, nothing is removed.
                                    ServerParentNamed?.RemoveSubObject(_fieldAdvancedSettings);

                                    // set our local variable too
                                    _fieldAdvancedSettings = null;
                                }
                                // Reaching this point means the server call returned, so the
                                // session is marked alive again for later calls.
                                SessionInstance.IsServiceAlive = true;

                                // Leaving the loop here skips the remaining retry checks, and the
                                // scope commit follows directly.
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            // Communication and socket errors go to the shared helper, which
                            // receives the counter by ref and decides whether another attempt is
                            // made.
                            ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            // Any other exception is logged and rethrown. That exits the using
                            // block before Commit, so the scope is disposed uncommitted and the
                            // local field keeps whatever state it had reached.
                            Logger.DoLog("NozzleType:ProxyBiz.AdvancedNozzleSettings AdvancedSettings: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    // commit scope
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Callback method for OnCreateCustomNozzleTypeBusinessRuleCheck.
        /// </summary>
        private static NozzleType OnCreateCustomNozzleTypeBusinessRuleCheck(NozzleType proxyReturn, Folder folder, NozzleType sourceNozzleType, ref Identity identity)
        {
            // The created proxy is returned exactly as given, with no check applied, and the ref
            // identity is left as the caller passed it.
            return proxyReturn;
        }

        /// <summary>
        /// Callback method for OnCopyDefaultsBusinessRuleCheck.
        /// </summary>
        private void OnCopyDefaultsBusinessRuleCheck(NozzleType nozzleType)
        {
            // After defaults are copied, this instance reloads its business rules through
            // BusinessRuleReload.
            BusinessRuleReload();
        }

        #region IDeserializationCallback Members

        /// <summary>
        /// IDeserializationCallback event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // This runs once the object graph has been deserialized. The deserialization session
            // is set before _session is tested and before the parent links are rebuilt.
            SetSessionInstance(SessionHandling.InitializingSessionForDeserialization);
            // Only resource objects go into the session's object cache, as static objects keyed by
            // OID_Long. When no session is present, the registration is skipped and the parent
            // links are still restored.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Parent links are restored last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for client instantiating a new object.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleType() : base()
        {
            // No session is passed to the base constructor, so this constructor uses whatever
            // SessionInstance the parameterless base provides. The whole create sequence runs
            // inside one transaction scope.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numAttempts = 0;
                // Like the setter, the loop advances its counter only through the helpers' ref
                // argument and ends with break after a successful create.
                while (numAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // A dead session makes this pass a connection probe only, and the
                            // create call waits for a later pass.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numAttempts);
                        }
                        else
                        {
                            // Get the default folder for the server type
                            long defaultFolderOid_Long = SessionInstance.GetTempFolder(ObjectServerType.NozzleType).OID_Long;
                            // The temporary folder lookup just before this call is inside the same
                            // try, so a communication error there is retried like the create call.
                            // The server creates the object in that folder, and LoadData fills
                            // this proxy from the returned data.
                            LoadData(GetChannel().CreateFromFolder_Long(defaultFolderOid_Long));
                            // The session is marked alive only after LoadData returns, so a
                            // communication error during loading leaves the previous flag in
                            // place.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Errors other than communication or socket errors are not retried. They
                        // are logged with the constructor signature and rethrown, so no object is
                        // constructed.
                        Logger.DoLog("NozzleType(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Commit runs after the loop ends. An exception rethrown from the loop skips it,
                // and the scope is disposed uncommitted.
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for client instantiating a new object specifying the folder.
        /// </summary>
        /// <param name="folder">The Folder in which the NozzleType shall be created.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleType(Folder folder) : base()
        {
            // The caller's folder replaces the temporary folder, so no folder lookup through the
            // session happens here.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numAttempts = 0;
                while (numAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numAttempts);
                        }
                        else
                        {
                            // folder.OID_Long is read inside the try, so a null folder throws
                            // NullReferenceException. The general catch logs that exception and
                            // rethrows it without a retry.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for client instantiating a new object with a given Name and UserText String.
        /// </summary>
        /// <param name="strName">The desired name of the NozzleType.</param>
        /// <param name="strUserText">The desired text of the UserText field of the NozzleType.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleType(string strName, string strUserText) : base()
        {
            // No session is given, so the temporary folder and the retry limit both come from the
            // SessionInstance the base constructor provides.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numAttempts = 0;
                while (numAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numAttempts);
                        }
                        else
                        {
                            // Get the default folder for the server type
                            long defaultFolderOid_Long = SessionInstance.GetTempFolder(ObjectServerType.NozzleType).OID_Long;
                            // Name and user text are sent with the create call itself, so the
                            // object comes back already named.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(defaultFolderOid_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for client instantiating a new object with a given Name and UserText String, in a given folder.
        /// </summary>
        /// <param name="folder">The Folder in which the NozzleType shall be created.</param>
        /// <param name="strName">The desired name of the NozzleType.</param>
        /// <param name="strUserText">The desired text of the UserText field of the NozzleType.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleType(Folder folder, string strName, string strUserText) : base()
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numAttempts = 0;
                while (numAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numAttempts);
                        }
                        else
                        {
                            // This is the same create call as the name and user text constructor,
                            // but it targets the caller's folder instead of the session's
                            // temporary folder.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for client instantiating a new object with a given Name and an empty UserText String, in a given folder.
        /// </summary>
        /// <param name="folder">The Folder in which the NozzleType shall be created.</param>
        /// <param name="strName">The desired name of the NozzleType.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleType(Folder folder, string strName) : base()
        {
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numAttempts = 0;
                while (numAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numAttempts);
                        }
                        else
                        {
                            // This uses the name-only create call, so no user text is sent to the
                            // server.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for client instantiating a new object specifying the session.
        /// </summary>
        /// <param name="session">The new session the created object is valid for.</param>
        public NozzleType(SessionHandling session) : base(session)
        {
            // The session goes to the base constructor, and everything below reads SessionInstance
            // for the transaction, the retry limit and the temporary folder lookup.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numAttempts = 0;
                while (numAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numAttempts);
                        }
                        else
                        {
                            // Get the default folder for the server type
                            long defaultFolderOid_Long = SessionInstance.GetTempFolder(ObjectServerType.NozzleType).OID_Long;
                            // This is the same sequence as the parameterless constructor: find the
                            // temporary folder for NozzleType, create the object on the server,
                            // then load the returned data.
                            LoadData(GetChannel().CreateFromFolder_Long(defaultFolderOid_Long));                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for client instantiating a new object specifying the folder and the session.
        /// </summary>
        /// <param name="folder">The Folder in which the NozzleType shall be created.</param>
        /// <param name="session">The new session the created object is valid for.</param>
        public NozzleType(Folder folder, SessionHandling session) : base(session)
        {
            // Both folder and session are supplied, so no temporary folder is looked up and the
            // object is created where the caller asked.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numAttempts = 0;
                while (numAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numAttempts);
                        }
                        else
                        {
                            // A null folder fails inside the try and is rethrown by the general
                            // catch after logging, so no retry happens.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));                            
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for client instantiating a new object with a given Name and UserText String in the default folder.
        /// specifying the session.
        /// </summary>
        /// <param name="strName">The desired name of the NozzleType.</param>
        /// <param name="strUserText">The desired text of the UserText field of the NozzleType.</param>
        /// <param name="session">The new session the created object is valid for.</param>
        public NozzleType(string strName, string strUserText, SessionHandling session) : base(session)
        {
            // Combines the session-bound path with a name and user text, and still creates the
            // object in the session's temporary folder for NozzleType.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numAttempts = 0;
                while (numAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numAttempts);
                        }
                        else
                        {
                            // Get the default folder for the server type
                            long defaultFolderOid_Long = SessionInstance.GetTempFolder(ObjectServerType.NozzleType).OID_Long;
                            // Name and user text travel with the create call, so no separate
                            // rename call follows.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(defaultFolderOid_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for client instantiating with a given Name and UserText String, in a given folder,
        /// specifying the session.
        /// </summary>
        /// <param name="folder">The Folder in which the NozzleType shall be created.</param>
        /// <param name="strName">The desired name of the NozzleType.</param>
        /// <param name="strUserText">The desired text of the UserText field of the NozzleType.</param>
        /// <param name="session">The new session the created object is valid for.</param>
        public NozzleType(Folder folder, string strName, string strUserText, SessionHandling session) : base(session)
        {
            // This is the fullest creating form: explicit folder, name, user text and session,
            // with no temporary folder lookup.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numAttempts = 0;
                while (numAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numAttempts);
                        }
                        else
                        {
                            // This is the same server call as the session-less folder, name and
                            // user text constructor, but it is made through the supplied session.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for client instantiating a new object with a given Name and an empty UserText String, in a given folder,
        /// specifying the session.
        /// </summary>
        /// <param name="folder">The Folder in which the NozzleType shall be created.</param>
        /// <param name="strName">The desired name of the NozzleType.</param>
        /// <param name="session">The new session the created object is valid for.</param>
        public NozzleType(Folder folder, string strName, SessionHandling session) : base(session)
        {
            // This uses the name-only create call in the caller's folder through the supplied
            // session.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int numAttempts = 0;
                while (numAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numAttempts);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("NozzleType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Constructor for client with the nozzleTypes's oid.
        /// </summary>
        /// <param name="nOid">The nozzleTypes's oid.</param>
        /// <param name="session">The new session the created object is valid for.</param>
        internal NozzleType(Int64 nOid, SessionHandling session) : base(session)
        {
            // Loads an existing server object by OID through Load, which opens no transaction
            // scope, unlike the creating constructors.
            Load(nOid);
        }

        /// <summary>
        /// Constructor for client with the nozzleTypes's path.
        /// </summary>
        /// <param name="strPath">The nozzleTypes's path.</param>
        /// <param name="session">The new session the created object is valid for.</param>
        internal NozzleType(string strPath, SessionHandling session) : base(session)
        {
            // Loads an existing server object by path through the same retry loop, without a
            // transaction scope.
            Load(strPath);
        }

        /// <summary>
        /// Constructor for client with a given NozzleType_Data.
        /// </summary>
        /// <param name="data">The NozzleType_Data to load from.</param>
        /// <param name="session">The new session the created object is valid for.</param>
        internal NozzleType(Contracts.Data.Business.Objects.NozzleType data, SessionHandling session) : base(session)
        {
            // Builds the proxy from data already in hand, with no server call and no retry loop.
            LoadData(data);
        }

        /// <summary>
        /// Constructor for client with a given NozzleType_Data.
        /// </summary>
        /// <param name="data">The NozzleType_Data to load from.</param>
        /// <param name="session">The new session the created object is valid for.</param>
        internal NozzleType(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, SessionHandling session) : base(session)
        {
            // The explicit cast throws InvalidCastException when data is some other
            // NamedObjectBase subtype. A null reference passes the cast and reaches LoadData as
            // null.
            LoadData((Contracts.Data.Business.Objects.NozzleType) data);
        }

        #endregion Constructors

        #region helpers
        /// <summary>
        /// This retry loop has no transaction scope. If the helpers raise the counter to the limit
        /// before any call succeeds, the method returns without loading data and without raising an
        /// exception of its own.
        /// </summary>
        private void Load(Int64 nOid)
        {
            int numAttempts = 0;
            while (numAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numAttempts);
                    }
                    else
                    {
                        // LoadNi_Long fetches the object's data by OID, and LoadData copies it
                        // into this proxy before the session is marked alive.
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("NozzleType.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same loop as the OID overload, except that the object is located by a path string.
        /// </summary>
        private void Load(string strPath)
        {
            int numAttempts = 0;
            while (numAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numAttempts);
                    }
                    else
                    {
                        // The path is passed to LoadNi exactly as given; this code neither checks
                        // nor changes it.
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numAttempts, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("NozzleType.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Takes base-typed data. The as cast gives null for any other type or for null input, and
        /// then nothing is loaded and no error is raised, unlike the explicit cast in the
        /// NamedObjectBase constructor.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.NozzleType objData = data as Contracts.Data.Business.Objects.NozzleType;
            if (objData != null)
            {
                LoadData(objData);
            }
        }
        #endregion helpers
    }
}
