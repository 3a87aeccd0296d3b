/*
 * Client-side proxy for a nozzle type object held by a remote service. It keeps the nozzle's
 * properties in private fields and sends creations and changes through the channel returned by
 * GetChannel. Every remote call shown follows one pattern: it opens a TransactionScope on
 * SessionInstance and takes LockObject. It then loops while a shared counter is below
 * SessionInstance.MaxNumberOfRetryAttempts, forcing a liveness check when the service is marked
 * dead; otherwise it calls the channel, marks the service alive and breaks out. Communication and
 * socket errors go to ReliableChannelHelper with the counter, while any other exception is logged
 * and rethrown, skipping Commit. Public constructors create a new server object in a given folder
 * or in the session's temporary nozzle type folder; internal constructors load an existing object
 * by id, path or data contract.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class NozzleType : ServerObjectBase, ICustomizableResourceObject, IObject, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Field initializers run before every constructor body, so these starting values are in
        /// place before any constructor below calls LoadData or Load.
        /// </summary>
        private int _fieldMaxVacOpen = 10000;
        private NozzleMeasureMode _fieldNozzleMeasureModeHeight = NozzleMeasureMode.Check;
        private RotationSymetryAxisAngle _fieldRotationSymetryAxisAngle = RotationSymetryAxisAngle.Axis_180;
        private int _fieldVisionNozzleTipScanningRate = 100;
        private NozzleMeasureMode _fieldNozzleMeasureModeVacuum = NozzleMeasureMode.Check;
        /// <summary>
        /// The fields from here on have no initializer and start at their type default (false, 0,
        /// null, Color.Empty or the zero enum value), except _fieldRejectPossible, which starts as
        /// true.
        /// </summary>
        private NozzleSort _fieldSort;
        private Color _fieldTypeRingColor;
        private Color _fieldSortRingColor;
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
        private NozzleCrossSection _fieldCrossSection;
        private bool _fieldSupports0201;
        private bool _fieldRejectPossible = true;
        private ResourceIDs _fieldBaseTypeID;
        private double _fieldMaxDiameter;
        private double _fieldRealHeight;
        private bool _fieldCanHandleSmallForces;
        private bool _fieldIsLowForce;
        /// <summary>
        /// Has no initializer, so it stays null until something assigns it; code reading it must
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
        /// <summary>
        /// Like the comments dictionary, it starts as null because it has no initializer.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        private bool _fieldSupports03015;
        private bool _fieldHasAdvancedSettings;
        private bool _fieldSoftTouch;
        private double _fieldAllowedMaximumForce;
        private NozzleContaminationScan _fieldNozzleContaminationScan;
        private bool _fieldHighForceNozzleInterfaceClamping;
        private NozzleTipDIPF _fieldNozzleTipDIPF;
        private double _fieldNominalHeight;
        /// <summary>
        /// Backing field of AdvancedSettings. The setter replaces it only after the server call
        /// succeeds, and passes the previous value to RollbackManager first.
        /// </summary>
        private AdvancedNozzleSettings _fieldAdvancedSettings;
        private bool _fieldIsMechanicalGripper;
        private bool _fieldVisionNozzleTipScanning;

        [Documentation("Advanced settings of the nozzle type.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]
        public AdvancedNozzleSettings AdvancedSettings
        {
            // A read returns only the cached field; no channel call is made, so it shows what this
            // proxy last stored.
            get { return _fieldAdvancedSettings; }
            set
            {
                // Resource objects cannot be changed through this setter. The call logs a warning
                // and returns without changing anything or throwing, so the log is the caller's
                // only sign that nothing happened.
                if (IsResourceObject)
                {
                    Logger.DoLog("NozzleType.AdvancedSettings: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // && binds tighter than ||, so this returns early when the current value is
                // non-null and Equals the new one, or when both are null. Example: current null
                // with value non-null falls through to the server update. Current non-null with
                // value null also goes on, unless Equals treats null as equal.
                if (_fieldAdvancedSettings != null && _fieldAdvancedSettings.Equals(value) || _fieldAdvancedSettings == null && value == null)
                    return;
                // This runs before the transaction and lock are taken, so it is applied to value
                // before any server call is attempted.
                ValidateObjectSessionInstances(value);
                // Commit is reached only when the retry loop ends normally. A rethrown exception
                // leaves the using block before Commit.
                using (TransactionScope transScope = new TransactionScope(SessionInstance))
                {
                    // Shared retry counter. ForceCheckAlive and HandleCommunicationError receive
                    // it by reference, so how they change it decides how many attempts the loop
                    // makes.
                    int i = 0;
                    lock (LockObject)
                    {
                        // C# lock is reentrant, so taking LockObject again on the same thread does
                        // not block.
                        lock (LockObject)
                        {
                            // The loop ends by break after a successful call, by a rethrown
                            // exception, or when the counter reaches MaxNumberOfRetryAttempts.
                            while (i < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // When the service is marked dead and the session is not
                                    // initializing, no call is attempted. The liveness check runs,
                                    // and continue re-tests the loop condition with the counter as
                                    // the helper left it.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                        continue;
                                    }
                                    if (value != null)
                                    {
                                        // The server is told the new sub-object's id first. If
                                        // this call throws, none of the local steps below run and
                                        // the cached field keeps its old value.
                                        GetChannel().set_AdvancedSettings_Long(OID_Long, value.OID_Long);
                                        // The old value is handed to RollbackManager before the
                                        // field is overwritten, so it receives the prior
                                        // sub-object rather than the new one.
                                        RollbackManager.Set(_fieldAdvancedSettings, PropertyId.NozzleType_AdvancedSettings, this);
                                        _fieldAdvancedSettings = value;
                                        // The new sub-object is attached to this nozzle type and
                                        // registered in this object's sub-object cache only after
                                        // the server accepted it.
                                        _fieldAdvancedSettings.SetParent(this, false, true);
                                        _fieldAdvancedSettings.AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // A null long? is sent as the id when the new value is
                                        // null.
                                        GetChannel().set_AdvancedSettings_Long(OID_Long, default(long?));
                                        // As in the non-null branch, the old value reaches
                                        // RollbackManager before the field changes.
                                        RollbackManager.Set(_fieldAdvancedSettings, PropertyId.NozzleType_AdvancedSettings, this);
                                        // The old sub-object is removed from the named server
                                        // parent only when one exists; with no parent, the field
                                        // is just cleared.
                                        if (ServerParentNamed != null)
                                            ServerParentNamed.RemoveSubObject(_fieldAdvancedSettings);
                                        _fieldAdvancedSettings = null;
                                    }
                                    // Set only after a successful call, so a service earlier
                                    // marked dead is marked alive again.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    // Communication failures are not rethrown here. The helper
                                    // gets the counter and the exception, and the loop tries again
                                    // while the counter stays below the limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    // Any other exception is logged and rethrown. It ends the
                                    // retry loop at once, and the using block is left without
                                    // Commit.
                                    Logger.DoLog("NozzleType:ProxyBiz.AdvancedNozzleSettings AdvancedSettings: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                    }
                    // This line also runs when the loop stops because the counter reached
                    // MaxNumberOfRetryAttempts without a successful call.
                    transScope.Commit();
                }
            }
        }

        #region Business rules

        /// <summary>
        /// Returns customizedNozzle as given. The folder, sourceNozzleType and identity arguments
        /// do not change the result, and identity is not reassigned here.
        /// </summary>
        private static NozzleType OnCreateCustomNozzleTypeBusinessRuleCheck(NozzleType customizedNozzle, Folder folder, NozzleType sourceNozzleType, ref Identity identity)
        {
            NozzleType proxyReturn = customizedNozzle;

            return proxyReturn;
        }

        /// <summary>
        /// Automatically invoked after CopyDefaults method.
        /// </summary>
        /// <param name="nozzleType">The nozzle of which the defaults have been copied</param>
        private void OnCopyDefaultsBusinessRuleCheck(NozzleType nozzleType)
        {
            // Delegates to BusinessRuleReload on this instance rather than on the nozzleType
            // argument.
            BusinessRuleReload();
        }

        /// <summary>
        /// OnDeserialization callback.
        /// </summary>
        /// <param name="sender">Sender</param>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // IDeserializationCallback runs after the whole object graph has been deserialized.
            // The session is set first, so it is in place before the cache check below reads
            // _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Make sure that the session refers to the deserialized object
            // for all objects that exist inside the local session.
            if (_session != null && IsResourceObject)
            {
                // Only resource objects are registered in the session's static object cache under
                // their OID; other deserialized objects are not added here.
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // set parents of sub-objects
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Command to create a nozzle type in the database.
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use NozzleType(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleType()
        {
            // Without an explicit base call, the base class's parameterless constructor runs, so
            // this body relies on whatever SessionInstance that constructor provides.
            using (TransactionScope transScope = new TransactionScope(SessionInstance))
            {
                // Retry counter shared with ReliableChannelHelper, used the same way as in the
                // AdvancedSettings setter.
                int i = 0;
                lock (LockObject)
                {
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // With no folder argument, the object is created in the session's
                            // temporary folder for nozzle types. That folder is looked up again on
                            // each attempt because the lookup is inside the loop.
                            long tempFolder = SessionInstance.GetTempFolder(ObjectServerType.NozzleType).OID_Long;
                            // The server creates the object, and the data it returns is passed to
                            // LoadData to fill this proxy.
                            LoadData(GetChannel().CreateFromFolder_Long(tempFolder));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("NozzleType(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                // Runs once the loop has ended without a rethrown exception, including when the
                // counter reached the limit.
                transScope.Commit();
            }
        }

        /// <summary>
        /// Command to create a nozzle type in the database.
        /// </summary>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use NozzleType(ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleType(Folder folder)
        {
            using (TransactionScope transScope = new TransactionScope(SessionInstance))
            {
                int i = 0;
                lock (LockObject)
                {
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // folder is dereferenced inside the try. A null folder raises
                            // NullReferenceException, which falls to the general catch and is
                            // logged and rethrown.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("NozzleType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                transScope.Commit();
            }
        }

        /// <summary>
        /// Command to create a nozzle type in the database (with name and user text).
        /// </summary>
        /// <param name="strName">Name of nozzle type</param>
        /// <param name="strUserText">User text</param>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use NozzleType(string strName, string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleType(string strName, string strUserText)
        {
            // Same retry pattern as the parameterless constructor, with the name and user text
            // passed to the server at creation.
            using (TransactionScope transScope = new TransactionScope(SessionInstance))
            {
                int i = 0;
                lock (LockObject)
                {
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // With no folder argument, the session's temporary nozzle type folder
                            // is used again.
                            long tempFolder = SessionInstance.GetTempFolder(ObjectServerType.NozzleType).OID_Long;
                            // Name and user text are forwarded unchanged; any check on them is
                            // left to the server side.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolder, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("NozzleType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                transScope.Commit();
            }
        }

        /// <summary>
        /// Command to create a nozzle type in the database (with name and user text).
        /// </summary>
        /// <param name="folder">Folder where the nozzle type should be inserted</param>
        /// <param name="strName">Name of nozzle type</param>
        /// <param name="strUserText">User text</param>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use NozzleType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleType(Folder folder, string strName, string strUserText)
        {
            // Creates in the given folder with name and user text; a null folder ends in the
            // general catch as in the folder-only constructor.
            using (TransactionScope transScope = new TransactionScope(SessionInstance))
            {
                int i = 0;
                lock (LockObject)
                {
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // Both strings go to the server together with the folder id in one
                            // call.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("NozzleType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                transScope.Commit();
            }
        }

        /// <summary>
        /// Command to create a nozzle type in the database (with name).
        /// </summary>
        /// <param name="folder">Folder where the nozzle type should be inserted</param>
        /// <param name="strName">Name of nozzle type</param>
        /// <remarks>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use NozzleType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleType(Folder folder, string strName)
        {
            // Creates in the given folder with a name only, through CreateFromFolderWithName_Long.
            using (TransactionScope transScope = new TransactionScope(SessionInstance))
            {
                int i = 0;
                lock (LockObject)
                {
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // Only the name is sent; no user text is passed in this overload.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("NozzleType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                transScope.Commit();
            }
        }

        /// <summary>
        /// The session is passed to the base constructor before this body runs, so the transaction,
        /// lock and channel below work through the session the caller chose.
        /// </summary>
        public NozzleType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (TransactionScope transScope = new TransactionScope(SessionInstance))
            {
                int i = 0;
                lock (LockObject)
                {
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // Same temporary folder lookup as the parameterless constructor, made
                            // on the session given here.
                            long tempFolder = SessionInstance.GetTempFolder(ObjectServerType.NozzleType).OID_Long;
                            LoadData(GetChannel().CreateFromFolder_Long(tempFolder));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("NozzleType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                transScope.Commit();
            }
        }

        /// <summary>
        /// Session-aware counterpart of the folder-only constructor; a null folder again reaches
        /// the general catch and is rethrown.
        /// </summary>
        public NozzleType(Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (TransactionScope transScope = new TransactionScope(SessionInstance))
            {
                int i = 0;
                lock (LockObject)
                {
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // The folder's OID is read on each attempt, inside the try.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("NozzleType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                transScope.Commit();
            }
        }

        /// <summary>
        /// Session-aware form that creates with name and user text in the session's temporary
        /// nozzle type folder.
        /// </summary>
        public NozzleType(string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (TransactionScope transScope = new TransactionScope(SessionInstance))
            {
                int i = 0;
                lock (LockObject)
                {
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            long tempFolder = SessionInstance.GetTempFolder(ObjectServerType.NozzleType).OID_Long;
                            // The temporary folder id found just above is combined with the name
                            // and user text in one server call.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolder, strName, strUserText));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("NozzleType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                transScope.Commit();
            }
        }

        /// <summary>
        /// Session-aware form taking folder, name and user text; it makes the same server call as
        /// the matching constructor without a session.
        /// </summary>
        public NozzleType(Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (TransactionScope transScope = new TransactionScope(SessionInstance))
            {
                int i = 0;
                lock (LockObject)
                {
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // folder.OID_Long is read inside the try, so a null folder is logged
                            // and rethrown rather than retried.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("NozzleType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                transScope.Commit();
            }
        }

        /// <summary>
        /// Session-aware form taking folder and name only.
        /// </summary>
        public NozzleType(Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (TransactionScope transScope = new TransactionScope(SessionInstance))
            {
                int i = 0;
                lock (LockObject)
                {
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // Only the folder id and name go to the server; no user text is sent.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("NozzleType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
                transScope.Commit();
            }
        }

        /// <summary>
        /// Loads an existing object by its OID through Load. Unlike the public constructors, this
        /// body opens no TransactionScope and has no retry loop of its own.
        /// </summary>
        internal NozzleType(long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Loads an existing object by path through Load, after the session has been handed to the
        /// base constructor.
        /// </summary>
        internal NozzleType(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Fills the proxy straight from a data contract already in hand, with no channel call in
        /// this body.
        /// </summary>
        internal NozzleType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when data is some other NamedObjectBase
        /// type. A null data passes the cast as null and is then handed to LoadData.
        /// </summary>
        internal NozzleType(NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType)data);
        }
        #endregion
    }
}
