using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.ServiceModel;
using ResourceIDs = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Description of NozzleType.
    /// </summary>
    public sealed partial class NozzleType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, ICustomizableResourceObject, System.Runtime.Serialization.IDeserializationCallback
    {
        private int _fieldMaxVacOpen = 10000;
        private NozzleMeasureMode _fieldNozzleMeasureModeHeight = NozzleMeasureMode.Check;
        private RotationSymetryAxisAngle _fieldRotationSymetryAxisAngle = RotationSymetryAxisAngle.Axis_180;
        private int _fieldVisionNozzleTipScanningRate = 350;
        private NozzleSort _fieldSort;
        private Color _fieldTypeRingColor;
        private Color _fieldSortRingColor;
        private NozzleMeasureMode _fieldNozzleMeasureModeVacuum = NozzleMeasureMode.Check;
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
        private bool _fieldRejectPossible = true;
        private bool _fieldSupports0201;
        private ResourceIDs _fieldBaseTypeID;
        private double _fieldMaxDiameter;
        private double _fieldRealHeight;
        private bool _fieldCanHandleSmallForces;
        private bool _fieldIsLowForce;
        private string _fieldMaterialNumber = "";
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
        private double _fieldAllowedMaximumForce;
        private NozzleContaminationScan _fieldNozzleContaminationScan;
        private bool _fieldHighForceNozzleInterfaceClamping;
        private double _fieldNominalHeight;
        private AdvancedNozzleSettings _fieldAdvancedSettings;
        private bool _fieldIsMechanicalGripper;
        private bool _fieldVisionNozzleTipScanning;
        private NozzleTipDIPF _fieldNozzleTipDIPF;
        
    	/// <summary>
    	/// Advanced settings of the nozzle type.
    	/// </summary>
    	/// <remarks>DO NOT EDIT, will be overwritten by code generator!</remarks>
        [Documentation("Advanced settings of the nozzle type.")]
        [TypeConverter(typeof (ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]
    	public AdvancedNozzleSettings AdvancedSettings
        {
    		get
            {
    			return _fieldAdvancedSettings;
    		}
    		set
            {
               if (IsResourceObject)
               {
                   Logger.DoLog("NozzleType.AdvancedSettings: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                   return;
               }
               if ((_fieldAdvancedSettings != null && _fieldAdvancedSettings.Equals(value)) 
                    || (_fieldAdvancedSettings == null && value == null))
               {
                    return;
                }
                using (new Log4NetRuntimeContextScope("AdvancedSettings"))
                {
                   // Validate is only possible for objects that have been initialized.
                   ValidateObjectSessionInstances(value);
                   using (var transactionScope = new TransactionScope(SessionInstance))
                   {
                       var retryCount = 0;
                       lock (LockObject)
                       {
                           lock (LockObject)
                           {
                               while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                               {
                                   try
                                   {
                                       if (false == SessionInstance.IsServiceAlive
                                           && false == SessionInstance.IsInitializing)
                                       {
                                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                       }
                                       else
                                       {
                                        
                                            // invoke operation
    								        if (value != null)
                                            {
                                                GetChannel().set_AdvancedSettings_Long(OID_Long, value.OID_Long);
                                                RollbackManager.Set(_fieldAdvancedSettings, PropertyId.NozzleType_AdvancedSettings, this);
    									        _fieldAdvancedSettings = value;
    									        _fieldAdvancedSettings.SetParent(this, false, true);
                                                _fieldAdvancedSettings.AddToServerObjectSubObjectCache(this);
    								        }
                                            else
                                            {
                                                GetChannel().set_AdvancedSettings_Long(OID_Long, null);
                                                RollbackManager.Set(_fieldAdvancedSettings, PropertyId.NozzleType_AdvancedSettings, this);
                                                ServerParentNamed?.RemoveSubObject(_fieldAdvancedSettings);
    									        _fieldAdvancedSettings = null;
                                            }
                                            // No notification in order to avoid recursive HW resets.
                                            SessionInstance.IsServiceAlive = true;
                                            break;
                                       }
                                   }
                                   catch (CommunicationException ex)
                                   {
                                       ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                   }
                                   catch (SocketException ex)
                                   {
                                       ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                                   }
                                   catch (Exception e)
                                   {
                                       Logger.DoLog("NozzleType:ProxyBiz.AdvancedNozzleSettings AdvancedSettings: Got exception!", Logger.LogLevel.Error, e);
                                       throw;
                                   }
                               }
                           }
                       }
                       transactionScope.Commit();
                    }
    		    }
            }
        }
        
        /// <summary>
        /// Soft touch nozzle, which cause the usage of special travel profiles.
        /// </summary>
        /// <remarks>DO NOT EDIT, will be overwritten by code generator!</remarks>
        [DefaultValue(false)]
        [Documentation("Soft touch nozzle, which cause the usage of special travel profiles.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Obsolete("This property was removed in SIPLACE Pro 20.0 since it was never used")]
        public bool SoftTouch
        {
            get { return false; }
            set { }
        }


        /// <summary>
        /// OnCreateCustomNozzleType business rule to check for precontion
        /// Use the identity to set a custom name for the newly created object
        /// </summary>
        /// <param name="proxyReturn">validated proxy object - do not edit this object - it will be discarded</param>
        /// <param name="folder">target folder of newly created object</param>
        /// <param name="sourceNozzleType">source object that should be used as an template for the new object (IsResourceObject == false)</param>
        /// <param name="identity">desired identity of the new object</param>
        /// <returns>returns the object that should be used by the factory method to create the new object</returns>
        private static NozzleType OnCreateCustomNozzleTypeBusinessRuleCheck(NozzleType proxyReturn,
             Folder folder, NozzleType sourceNozzleType, ref Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity identity)
        {
            return proxyReturn;
        }

        /// <summary>
        /// OnCopyDefaults business rule to check for validation
        /// If this call fails the nozzleType object might be in an invalid state. 
        /// </summary>
        /// <param name="nozzleType">nozzleType to which the defaults were copied</param>
        private void OnCopyDefaultsBusinessRuleCheck(NozzleType nozzleType)
        {
            BusinessRuleReload();
        }
        

        /// <summary>
        /// IDeserializationCallback implementation. Called, when the client
        /// receives and deserializes this object.
        /// </summary>
        /// <remarks>
        ///  It needs to re-insert parents and session object.
        /// </remarks>
        /// <param name="sender">Sender object.</param>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (null != _session && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use NozzleType(ProxyArch.Session session) if you are connecting to more than one adapter. 
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleType()
        {
            using (new Log4NetRuntimeContextScope("NozzleType()"))
            {
                var retryCount = 0;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (false == SessionInstance.IsServiceAlive
                                    && false == SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    long folderOid = SessionInstance.GetTempFolder(ObjectServerType.NozzleType).OID_Long;
                                    LoadData(GetChannel().CreateFromFolder_Long(folderOid));
                                    //No notification in order to avoid recursive HW resets
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("NozzleType(): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <param name="folder">Folder in which to create the object.</param>
        /// <remarks>
        /// This constructor is implemented by the code generator. Please don't edit.
        /// </remarks>
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use NozzleTypeProxyBiz.Folder folder, ProxyArch.Session session if you are connecting to more than one adapter. 
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleType(Folder folder)
        {
            using (new Log4NetRuntimeContextScope("NozzleType(ProxyBiz.Folder folder)"))
            {
                var retryCount = 0;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (false == SessionInstance.IsServiceAlive
                                    && false == SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    //No notification in order to avoid recursive HW resets
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("NozzleType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                } 
            }
        }

        /// <param name="strName">Name attribute. Null pointer to a string means white spaces.</param>
        /// <param name="strUserText">User text attribute. Null pointer to a string means white spaces.</param>
        /// <remarks>
        /// This constructor is implemented by the code generator. Please don't edit.
        /// </remarks>
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use NozzleType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter. 
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleType(string strName, string strUserText)
        {
            using (new Log4NetRuntimeContextScope("NozzleType(string strName,string strUserText)"))
            {
                var retryCount = 0;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (false == SessionInstance.IsServiceAlive
                                    && false == SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    long folderOid = SessionInstance.GetTempFolder(ObjectServerType.NozzleType).OID_Long;
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));
                                    //No notification in order to avoid recursive HW resets
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("NozzleType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <param name="folder">Folder in which to create the object.</param>
        /// <param name="strName">Name attribute. Null pointer to a string means white spaces.</param>
        /// <param name="strUserText">User text attribute. Null pointer to a string means white spaces.</param>
        /// <remarks>
        /// This constructor is implemented by the code generator. Please don't edit.
        /// </remarks>
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use NozzleType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter. 
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleType(Folder folder, string strName, string strUserText)
        {
            using (new Log4NetRuntimeContextScope("NozzleType(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                var retryCount = 0;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (false == SessionInstance.IsServiceAlive
                                    && false == SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName,
                                        strUserText));
                                    //No notification in order to avoid recursive HW resets
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("NozzleType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <param name="folder">Folder in which to create the object.</param>
        /// <param name="strName">Name attribute. Null pointer to a string means white spaces.</param>
        /// <remarks>
        /// This constructor is implemented by the code generator. Please don't edit.
        /// </remarks>
        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use NozzleType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter. 
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleType(Folder folder, string strName)
        {
            using (new Log4NetRuntimeContextScope("NozzleType(ProxyBiz.Folder folder,string strName)"))
            {
                var retryCount = 0;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (false == SessionInstance.IsServiceAlive
                                    && false == SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    //No notification in order to avoid recursive HW resets
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("NozzleType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        

        /// <param name="session">Session object.</param>
        /// <remarks>
        /// This constructor is implemented by the code generator. Please don't edit.
        /// </remarks>
        /// <summary>
        /// This constructor explicitly defines the session in which the object is being created.
        /// </summary>
        public NozzleType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("NozzleType(ProxyArch.Session session)"))
            {
                var retryCount = 0;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (false == SessionInstance.IsServiceAlive
                                    && false == SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    long folderOid = SessionInstance.GetTempFolder(ObjectServerType.NozzleType).OID_Long;
                                    LoadData(GetChannel().CreateFromFolder_Long(folderOid));
                                    //No notification in order to avoid recursive HW resets
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("NozzleType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <param name="folder">Folder in which to create the object.</param>
        /// <param name="session">Session object.</param>
        /// <remarks>
        /// This constructor is implemented by the code generator. Please don't edit.
        /// </remarks>
        /// <summary>
        /// This constructor explicitly defines the session in which the object is being created.
        /// </summary>
        public NozzleType(Folder folder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("NozzleType(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                var retryCount = 0;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (false == SessionInstance.IsServiceAlive
                                    && false == SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    //No notification in order to avoid recursive HW resets
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("NozzleType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <param name="strName">Name attribute. Null pointer to a string means white spaces.</param>
        /// <param name="strUserText">User text attribute. Null pointer to a string means white spaces.</param>
        /// <param name="session">Session object.</param>
        /// <remarks>
        /// This constructor is implemented by the code generator. Please don't edit.
        /// </remarks>
        /// <summary>
        /// This constructor explicitly defines the session in which the object is being created.
        /// </summary>
        public NozzleType(string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("NozzleType(string strName,string strUserText, ProxyArch.Session session)"))
            {
                var retryCount = 0;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (false == SessionInstance.IsServiceAlive
                                    && false == SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    long folderOid = SessionInstance.GetTempFolder(ObjectServerType.NozzleType).OID_Long;
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));
                                    //No notification in order to avoid recursive HW resets
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("NozzleType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <param name="folder">Folder in which to create the object.</param>
        /// <param name="strName">Name attribute. Null pointer to a string means white spaces.</param>
        /// <param name="strUserText">User text attribute. Null pointer to a string means white spaces.</param>
        /// <param name="session">Session object.</param>
        /// <remarks>
        /// This constructor is implemented by the code generator. Please don't edit.
        /// </remarks>
        /// <summary>
        /// This constructor explicitly defines the session in which the object is being created.
        /// </summary>
        public NozzleType(Folder folder, string strName, string strUserText, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("NozzleType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                var retryCount = 0;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (false == SessionInstance.IsServiceAlive
                                    && false == SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    //No notification in order to avoid recursive HW resets
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("NozzleType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <param name="folder">Folder in which to create the object.</param>
        /// <param name="strName">Name attribute. Null pointer to a string means white spaces.</param>
        /// <param name="session">Session object.</param>
        /// <remarks>
        /// This constructor is implemented by the code generator. Please don't edit.
        /// </remarks>
        /// <summary>
        /// This constructor explicitly defines the session in which the object is being created.
        /// </summary>
        public NozzleType(Folder folder, string strName, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("NozzleType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                var retryCount = 0;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (false == SessionInstance.IsServiceAlive
                                    && false == SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    //No notification in order to avoid recursive HW resets
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("NozzleType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <param name="nOid">object identifier</param>
        /// <param name="session">Session object.</param>
        /// <remarks>
        /// Constructor to load a business object from server into an instance.
        /// </remarks>
        internal NozzleType(long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            Load(nOid);
        }

        /// <param name="strPath">path to the business object.</param>
        /// <param name="session">Session object.</param>
        /// <remarks>
        /// Constructor to load a business object from server into an instance.
        /// </remarks>
        internal NozzleType(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            Load(strPath);
        }

        /// <param name="data">NozzleType data.</param>
        /// <param name="session"></param>
        internal NozzleType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            LoadData(data);
        }

        /// <param name="data">NozzleType data.</param>
        /// <param name="session"></param>
        internal NozzleType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType)data);
        }
    }
}
