/*
 * Represents a component object held on a server and reached through a channel, and the
 * constructors create it there before loading the returned data into this proxy. Each constructor
 * does its creation inside a logging scope and a TransactionScope, and commits only after
 * CallChannelWithRetry returns. CallChannelWithRetry holds LockObject while it retries
 * communication and socket failures. Eight boolean properties each read or write one bit of the
 * ActionProperties integer. Validate, WithSpliceDetection and WithTrace all read and rewrite the
 * single ValidationMode value, and the private business-rule hooks reload state after changes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Extensions;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase, IObject, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// The eight flags are distinct powers of two, so each one owns exactly one bit of
        /// ActionProperties and the flags can be combined or cleared on their own.
        /// </summary>
        private const int GlueFlag = 1;
        private const int PlaceFlag = 2;
        private const int DisposeFlag = 4;
        private const int CoplanarModuleFlag = 8;
        private const int MeasureCRDLFlag = 16;
        private const int OmitFlag = 32;
        private const int RotateCRDLFlag = 64;
        private const int NonPolarizedFlag = 128;

        private ListProxy<Barcode> _fieldBarcodes;
        private DictionaryProxy<IReserveType, FeederOffset> _fieldReserveTypes;
        private int _fieldComponentsPerReel;
        private ValidationMode _fieldValidationMode;
        private bool _fieldRejectFeeder;
        private bool _fieldDippingActive;
        private IReserveType _fieldDefaultReserveType;
        private DictionaryProxy<int, string> _fieldComments;
        private int _fieldPitch;
        private ComponentType _fieldComponentType;
        private bool _fieldShortageTracking;
        private bool _fieldOrientationCheckByOperator;
        private bool _fieldMeasurePickupPositionPerPick;
        private ListProxy<ExternalLink> _fieldExternalLinks;
        private bool _fieldScanIndividualBarcode;
        private AlternativeComponentShapeDefinitions _fieldAlternativeComponentShapeDefinitions;
        private ElectricalEntity _fieldElectricalEntity;
        private ElectricalVerificationHandling _fieldElectricalVerificationHandling;
        private bool _fieldVerifyElectrical;
        private FrontBacksideOffsetMeasurement _fieldFrontBacksideOffsetMeasurement;
        private CrackedDieInspection _fieldCrackedDieInspection;
        private bool _fieldScanIndividualBarcodeOnBottom;
        private PickupRejectRateHandling _fieldIndividualPickupRejectRateHandling;
        private bool _fieldAutomaticPitchLearning;
        private PeriodSettings _fieldAutomaticOrientationCheckSettings;
        private ListProxy<ProcessingStep> _fieldAdditionalProcessingSteps;
        private bool _fieldIndividualBarcodeVerification;
        private ComponentShape _fieldComponentShape;
        private IReserveType _fieldEffectiveDefaultReserveType;
        private IFeederType _fieldEffectiveDefaultFeederType;
        private IFeederType _fieldDefaultFeederType;
        /// <summary>
        /// The default 3 equals GlueFlag (1) plus PlaceFlag (2), so a new instance has Glue and
        /// Place set and the other six flags clear, which matches the DefaultValue attributes on
        /// those properties.
        /// </summary>
        private int _fieldActionProperties = 3;
        private int _fieldMaxSetupCount = 10;
        private int _fieldNumberOfRepicks = 3;
        private AlternativeTrackHandling _fieldAlternativeTrackHandling = AlternativeTrackHandling.UseAlternativeTrackAutomatically;
        private int _fieldAutomaticPitchLearningCycle = 500;
        private PrePickMeasurementErrorBehavior _fieldPrePickMeasurementErrorBehavior = PrePickMeasurementErrorBehavior.IgnoreErrorAndPickUpAndPlace;
        private readonly Coupler _fieldComponentShapeId = new Coupler();
        private ActivationMode _fieldOrientationCheckMode = ActivationMode.Manual;

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Component(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Component()
        {
            // The logging scope encloses the transaction. If CallChannelWithRetry throws,
            // scope.Commit is skipped and the scope is disposed without having been committed.
            using (new Log4NetRuntimeContextScope("Component()"))
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Creates the object in the session's temporary folder for components and fills
                // this proxy from the channel's reply. The message is logged only if an exception
                // other than a communication or socket error escapes.
                CallChannelWithRetry(
                    () => LoadData(GetChannel().CreateFromFolder_Long(SessionInstance.GetTempFolder(ObjectServerType.Component).OID_Long)),
                    "Component(): Got exception!");
                scope.Commit();
            }
        }

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ComponentProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Component(Folder folder)
        {
            using (new Log4NetRuntimeContextScope("Component(ProxyBiz.Folder folder)"))
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // The target folder is read inside the call, so a null folder raises there. That
                // exception is not a communication error, so it is logged with this message and
                // rethrown.
                CallChannelWithRetry(
                    () => LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long)),
                    "Component(ProxyBiz.Folder folder): Got exception!");
                scope.Commit();
            }
        }

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Component(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Component(string strName, string strUserText)
        {
            using (new Log4NetRuntimeContextScope("Component(string strName,string strUserText)"))
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Works like the parameterless constructor, but also passes the name and user text
                // to the server at creation.
                CallChannelWithRetry(
                    () => LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(SessionInstance.GetTempFolder(ObjectServerType.Component).OID_Long, strName, strUserText)),
                    "Component(string strName,string strUserText): Got exception!");
                scope.Commit();
            }
        }

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Component(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Component(Folder folder, string strName, string strUserText)
        {
            using (new Log4NetRuntimeContextScope("Component(ProxyBiz.Folder folder,string strName,string strUserText)"))
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Works like the folder constructor, adding the name and user text that are sent
                // along with the folder's OID.
                CallChannelWithRetry(
                    () => LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText)),
                    "Component(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!");
                scope.Commit();
            }
        }

        /// <summary>
        /// Runs serviceCall at most once per pass of the loop, for up to MaxNumberOfRetryAttempts
        /// passes. The counter only moves forward through the ReliableChannelHelper calls, which
        /// receive it by ref. If the limit is zero or below, or the passes run out without a helper
        /// throwing, the method returns without having run the call.
        /// </summary>
        private void CallChannelWithRetry(Action serviceCall, string errorMessage)
        {
            int attempt = 0;
            // Holding LockObject over every attempt means other channel calls made through this
            // method on the same instance wait until the retries end.
            lock (LockObject)
            {
                while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session already counts the service as down and is not
                        // initializing, this pass only asks the helper to probe the service, which
                        // can advance attempt. The actual call waits for a later pass.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                        }
                        else
                        {
                            serviceCall();
                            // A successful call marks the service alive again, so later calls go
                            // straight to serviceCall.
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempt, exc, SessionInstance);
                    }
                    catch (SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempt, exc, SessionInstance);
                    }
                    catch (Exception exc) when (errorMessage != null)
                    {
                        Logger.DoLog(errorMessage, Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
            }
        }

        #region COProperty handling
        /// <summary>
        /// The getter returns null when Identity is null, but the setter dereferences Identity
        /// directly.
        /// </summary>
        public string Comment
        {
            get { return Identity?.UserText; }
            set { Identity.UserText = value; }
        }

        /// <summary>
        /// Tests one bit. For example, with ActionProperties at 3 (Glue and Place), flag 2 gives 3
        /// &amp; 2 = 2 and so true, while flag 4 gives 0 and so false.
        /// </summary>
        private bool GetActionPropertyFlag(int flag)
        {
            return (flag & ActionProperties) != 0;
        }

        /// <summary>
        /// Sets or clears one bit through the ActionProperties property. For example, 3 | OmitFlag
        /// (32) gives 35, and then 35 &amp; ~GlueFlag (1) gives 34.
        /// </summary>
        private void SetActionPropertyFlag(int flag, bool value)
        {
            if (value)
            {
                ActionProperties |= flag;
            }
            else
            {
                ActionProperties &= ~flag;
            }
        }

        [Documentation("Specify the Omit Action Property")]
        [Model(false)]
        [DefaultValue(false)]
        public bool Omit
        {
            get { return GetActionPropertyFlag(OmitFlag); }
            set { SetActionPropertyFlag(OmitFlag, value); }
        }

        [Documentation("Specify the CoplanarModule Action Property")]
        [Model(false)]
        [DefaultValue(false)]
        public bool CoplanarModule
        {
            get { return GetActionPropertyFlag(CoplanarModuleFlag); }
            set { SetActionPropertyFlag(CoplanarModuleFlag, value); }
        }

        [Documentation("Specify the NonPolarized Action Property")]
        [Model(false)]
        [DefaultValue(false)]
        public bool NonPolarized
        {
            get { return GetActionPropertyFlag(NonPolarizedFlag); }
            set { SetActionPropertyFlag(NonPolarizedFlag, value); }
        }

        [Documentation("Specify the Glue Action Property")]
        [Model(false)]
        [DefaultValue(true)]
        public bool Glue
        {
            get { return GetActionPropertyFlag(GlueFlag); }
            set { SetActionPropertyFlag(GlueFlag, value); }
        }

        [Documentation("Specify the Dispose Action Property")]
        [Model(false)]
        [DefaultValue(false)]
        public bool DisposeComponent
        {
            get { return GetActionPropertyFlag(DisposeFlag); }
            set { SetActionPropertyFlag(DisposeFlag, value); }
        }

        [Documentation("Specify the MeasureCRDL Action Property")]
        [Model(false)]
        [DefaultValue(false)]
        public bool MeasureCRDL
        {
            get { return GetActionPropertyFlag(MeasureCRDLFlag); }
            set { SetActionPropertyFlag(MeasureCRDLFlag, value); }
        }

        [Documentation("Specify the RotateCRDL Action Property")]
        [Model(false)]
        [DefaultValue(false)]
        public bool RotateCRDL
        {
            get { return GetActionPropertyFlag(RotateCRDLFlag); }
            set { SetActionPropertyFlag(RotateCRDLFlag, value); }
        }

        [Documentation("Specify the Place Action Property")]
        [Model(false)]
        [DefaultValue(true)]
        public bool Place
        {
            get { return GetActionPropertyFlag(PlaceFlag); }
            set { SetActionPropertyFlag(PlaceFlag, value); }
        }

        /// <summary>
        /// Treats ValidationMode as "on" for Check and for the three trace or splice modes. None,
        /// and any other enum member, reads as false.
        /// </summary>
        [Documentation("Specify whether any Validation Modes are enabled")]
        [Model(false)]
        [DefaultValue(false)]
        public bool Validate
        {
            get
            {
                switch (ValidationMode)
                {
                    case ValidationMode.Check:
                    case ValidationMode.WithTrace:
                    case ValidationMode.WithSplicedetect:
                    case ValidationMode.WithTraceAndSplicedetect:
                        return true;
                    default:
                        return false;
                }
            }
            set
            {
                // Turning validation on keeps any trace or splice mode already chosen, and
                // otherwise falls back to plain Check.
                if (value)
                {
                    if (!(ValidationMode == ValidationMode.WithSplicedetect
                          || ValidationMode == ValidationMode.WithTrace
                          || ValidationMode == ValidationMode.WithTraceAndSplicedetect))
                    {
                        ValidationMode = ValidationMode.Check;
                    }
                }
                else
                {
                    // Turning validation off goes straight to None, which also drops trace and
                    // splice detection.
                    ValidationMode = ValidationMode.None;
                }
            }
        }

        /// <summary>
        /// Treats ValidationMode as a combination of trace and splice detection, so changing this
        /// property leaves the trace part unchanged.
        /// </summary>
        [Documentation("Specify whether Splice Detection is enabled")]
        [Model(false)]
        [DefaultValue(false)]
        public bool WithSpliceDetection
        {
            get
            {
                switch (ValidationMode)
                {
                    case ValidationMode.WithSplicedetect:
                    case ValidationMode.WithTraceAndSplicedetect:
                        return true;
                    default:
                        return false;
                }
            }
            set
            {
                if (value)
                {
                    // When enabling, splice is added to an existing trace mode, and any mode
                    // without trace becomes WithSplicedetect. For example, WithTrace becomes
                    // WithTraceAndSplicedetect, and None becomes WithSplicedetect.
                    switch (ValidationMode)
                    {
                        case ValidationMode.WithSplicedetect:
                        case ValidationMode.WithTraceAndSplicedetect:
                            break;
                        case ValidationMode.WithTrace:
                            ValidationMode = ValidationMode.WithTraceAndSplicedetect;
                            break;
                        default:
                            ValidationMode = ValidationMode.WithSplicedetect;
                            break;
                    }
                }
                else
                {
                    // When disabling, validation itself stays on. WithTraceAndSplicedetect drops
                    // to WithTrace, WithSplicedetect drops to Check, None and WithTrace stay as
                    // they are, and every other mode, including Check, is written as Check.
                    switch (ValidationMode)
                    {
                        case ValidationMode.WithTraceAndSplicedetect:
                            ValidationMode = ValidationMode.WithTrace;
                            break;
                        case ValidationMode.WithSplicedetect:
                            ValidationMode = ValidationMode.Check;
                            break;
                        case ValidationMode.None:
                        case ValidationMode.WithTrace:
                            break;
                        default:
                            ValidationMode = ValidationMode.Check;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors WithSpliceDetection, with the roles of trace and splice detection swapped.
        /// </summary>
        [Documentation("Specify whether Trace is enabled")]
        [Model(false)]
        [DefaultValue(false)]
        public bool WithTrace
        {
            get
            {
                switch (ValidationMode)
                {
                    case ValidationMode.WithTrace:
                    case ValidationMode.WithTraceAndSplicedetect:
                        return true;
                    default:
                        return false;
                }
            }
            set
            {
                if (value)
                {
                    // When enabling, trace is added to WithSplicedetect, trace modes stay as they
                    // are, and any other mode, including None, becomes WithTrace.
                    switch (ValidationMode)
                    {
                        case ValidationMode.WithSplicedetect:
                            ValidationMode = ValidationMode.WithTraceAndSplicedetect;
                            break;
                        case ValidationMode.WithTrace:
                        case ValidationMode.WithTraceAndSplicedetect:
                            break;
                        default:
                            ValidationMode = ValidationMode.WithTrace;
                            break;
                    }
                }
                else
                {
                    // When disabling, the trace part is removed. WithTraceAndSplicedetect becomes
                    // WithSplicedetect, WithTrace becomes Check, None and WithSplicedetect stay,
                    // and the rest become Check.
                    switch (ValidationMode)
                    {
                        case ValidationMode.WithTraceAndSplicedetect:
                            ValidationMode = ValidationMode.WithSplicedetect;
                            break;
                        case ValidationMode.WithTrace:
                            ValidationMode = ValidationMode.Check;
                            break;
                        case ValidationMode.None:
                        case ValidationMode.WithSplicedetect:
                            break;
                        default:
                            ValidationMode = ValidationMode.Check;
                            break;
                    }
                }
            }
        }
        #endregion COProperty handling

        #region DefaultSettings

        [Obsolete("Please use DefaultReserveType instead")]
        public IFeederType DefaultFeederTypeObject
        {
            get { return DefaultFeederType; }
            set { DefaultFeederType = value; }
        }

        [Obsolete("Please use DefaultReserveType instead")]
        public IReserveType DefaultReserveTypeObject
        {
            get { return DefaultReserveType; }
            set { DefaultReserveType = value; }
        }

        /// <summary>
        /// Goes through DefaultReserveType in both directions. A null value, or one that
        /// ToReserveType does not convert, leaves the current default unchanged, so this property
        /// cannot clear it.
        /// </summary>
        [Obsolete("Please use DefaultReserveType instead")]
        public IFeederType DefaultFeederType
        {
            get { return DefaultReserveType?.ToFeederType(); }
            set
            {
                IReserveType reserve = value != null ? value.ToReserveType() : null;
                if (reserve != null)
                {
                    DefaultReserveType = reserve;
                }
            }
        }

        /// <summary>
        /// Reads the feeder type's name only when it is a NamedObjectBase, and returns null
        /// otherwise. Assignments to this property are ignored.
        /// </summary>
        [Obsolete("Use DefaultReserveType instead")]
        public string DefaultFeederShortName
        {
            get { return ((object)DefaultFeederType as NamedObjectBase)?.Name; }
            set { }
        }

        /// <summary>
        /// Builds a new list on each read, with tray feeder identity names first and then matrix
        /// tray names. Both queries run every time, and no duplicate names are removed.
        /// </summary>
        public ArrayList TrayFeederListShortName
        {
            get
            {
                ArrayList arlFeeders = new ArrayList();

                foreach (Identity feeder in SessionInstance.GetIdentities("TrayFeederType:*"))
                {
                    arlFeeders.Add(feeder.Name);
                }

                foreach (Identity feeder in SessionInstance.GetIdentities("MatrixTrayFeederType:*"))
                {
                    arlFeeders.Add(feeder.Name);
                }

                return arlFeeders;
            }
        }
        #endregion DefaultSettings

        #region supply methods
        /// <summary>
        /// Removes the package link on the server and then runs the business-rule reload. The rule
        /// check runs only after the transaction commits.
        /// </summary>
        public void RemovePackage(IReserveType reserveType)
        {
            using (new Log4NetRuntimeContextScope("RemovePackage"))
            {
                try
                {
                    // The argument is cast to ObjectBase, so a null value or a non-ObjectBase
                    // implementation throws here. The catch below then logs that exception and
                    // rethrows it.
                    long oidReserveType = ((ObjectBase)(object)reserveType).OID_Long;

                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        // The null message turns off logging inside CallChannelWithRetry, so a
                        // failure is logged once by the handler below.
                        CallChannelWithRetry(() => GetChannel().RemovePackage_Long(OID_Long, new long?(oidReserveType)), null);
                        scope.Commit();
                    }

                    OnRemovePackageBusinessRuleCheck(reserveType);
                }
                catch (Exception exc)
                {
                    // Just log and then rethrow
                    Logger.DoLog("Component.RemovePackage(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        public void AssignReserveType(IReserveType reserveType)
        {
            // Uses a new FeederOffset bound to this session as the offset when none is given.
            AssignReserveType(reserveType, new FeederOffset(SessionInstance));
        }

        public void AssignReserveType(IReserveType reserveType, FeederOffset spOffset)
        {
            // Goes through the ReserveTypes proxy dictionary, so the adding hook below reloads the
            // offset before it is stored.
            ReserveTypes.Add(reserveType, spOffset);
        }
        #endregion supply methods

        #region BusinessRuleCheck implementation

        /// <summary>
        /// The set, unset and toggle hooks ignore their argument. Each one only calls
        /// BusinessRuleReload.
        /// </summary>
        private void OnSetActionPropertyValue_IntBusinessRuleCheck(COProperties ActionPropertyValue)
        {
            BusinessRuleReload();
        }

        private void OnUnsetActionPropertyValue_IntBusinessRuleCheck(COProperties ActionPropertyValue)
        {
            BusinessRuleReload();
        }

        private void OnToggleActionPropertyValue_IntBusinessRuleCheck(COProperties ActionPropertyValue)
        {
            BusinessRuleReload();
        }

        private void OnRemovePackageBusinessRuleCheck(IReserveType reserveType)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// The default feeder and reserve hooks each reload immediately and ask the session to
        /// reload this object again if the transaction is rolled back, because the server may have
        /// changed other fields as well.
        /// </summary>
        private void OnBusinessRuleCheckSetDefaultFeederType()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        private void OnBusinessRuleCheckSetDefaultReserveType()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        private void OnBusinessRuleCheckSetDefaultFeederTypeObject()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        private void OnBusinessRuleCheckSetDefaultReserveTypeObject()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        private void OnBusinessRuleCheckSetDefaultFeederShortName()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Expects the added value to be a FeederOffset, since the cast throws for any other type,
        /// and refreshes it from the server.
        /// </summary>
        private void OnReserveTypesAddingBusinessRuleCheck(DictionaryChangeArgs args)
        {
            ((FeederOffset)args.Value).Reload();
        }

        /// <summary>
        /// Works the same way as GetActionPropertyFlag but takes a COProperties value. If that
        /// value combines several bits, the result is true when any one of them is set, so 3 tested
        /// against Glue|Dispose (5) gives 1 and so true.
        /// </summary>
        public bool IsActionPropertyValue(COProperties actionPropertyValue)
        {
            if ((ActionProperties & (int)actionPropertyValue) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removing a reserve type triggers the same reload that RemovePackage performs.
        /// </summary>
        private void OnReserveTypesRemovingBusinessRuleCheck(DictionaryChangeArgs args)
        {
            BusinessRuleReload();
        }
        #endregion BusinessRuleCheck implementation

        /// <summary>
        /// After deserialization the instance is bound to the session that is currently
        /// deserializing. Only then are _session and IsResourceObject checked to decide whether to
        /// register it in the static object cache. Parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }
    }
}
