/*
 * This partial class is a client-side proxy for a camera type record that a remote service
 * provides through the ICameraType channel. An instance gets its data in one of three ways: by
 * OID, by path, or from a data contract it receives directly. LoadData copies every value into
 * private fields under a lock, maps negative OIDs through the session's MapOids table and
 * registers the object in the session cache. Remote calls share a retry loop. Communication and
 * socket errors go to ReliableChannelHelper, and other exceptions are logged and rethrown. Most of
 * the loops first check the service's liveness. The species and PCB flags are computed from loaded
 * fields, while the LED, correlation, station and precision queries ask the server on every use.
 * The lookup and hierarchy overrides match only this object's own OID and hand everything else to
 * On… hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    [Serializable()]
    public sealed partial class CameraType : StaticObjectBase, IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Backing state for the read-only properties. In this code only LoadData writes these
        /// fields, apart from serialization restoring them, so the initializers are what callers
        /// see after the parameterless constructor or before a load completes.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraType _fieldID = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraType.Undefined;
        
        private double _fieldFieldOfViewX = 0d;
        
        private double _fieldFieldOfViewY = 0d;
        
        private double _fieldMaxSizeX = 0d;
        
        private double _fieldMaxSizeY = 0d;
        
        private double _fieldMinPitch = 0d;
        
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraAssemblyPosition _fieldAssemblyPosition = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraAssemblyPosition.StationAssembled;
        
        private double _fieldFieldOfViewZ = 0d;
        
        private bool _fieldSupports0201 = false;
        
        private double _fieldFieldOfViewZOffset = 0d;
        
        private double _fieldFocusHeight = 0d;
        
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraSpecies _fieldCameraSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraSpecies.Component;
        
        private double _fieldResolutionX = 0d;
        
        private double _fieldResolutionY = 0d;
        
        private double _fieldMinBallSize = 0d;
        
        private double _fieldMinLeadWidth = 0d;
        
        private double _fieldMinBallPitch = 0d;
        
        private double _fieldMinLeadPitch = 0d;
        
        private bool _fieldSupports01005 = false;
        
        private double _fieldBodySizeX = 0d;
        
        private double _fieldBodySizeY = 0d;
        
        private double _fieldBodyOffsetX = 0d;
        
        private double _fieldBodyOffsetY = 0d;
        
        private bool _fieldSupports03015 = false;
        
        /// <summary>
        /// Kept as a raw int rather than as the PrecisionClass enum. SupportsPrecisionClass does
        /// not test its bits; it asks the server.
        /// </summary>
        private int _fieldSupportedPrecisionClass = 0;
        
        /// <summary>
        /// IsPcb switches on this value. LoadData fills it by an unchecked cast of the contract's
        /// ID_Int, so it can hold a number that matches no named member of the enum.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraType.Undefined)]
        [Documentation(@"Read-only.  Identifies type equipment for download purposes.  For internal use.")]
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraType ID {
            get {
                return _fieldID;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Read-only.  Area that the placement machine camera 'sees' along its x axis.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double FieldOfViewX {
            get {
                return _fieldFieldOfViewX;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Read-only.  Area that the placement machine camera 'sees' along its y axis.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double FieldOfViewY {
            get {
                return _fieldFieldOfViewY;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Read-only.  Used to determine whether a camera is able to measure, based on its maximum resolution, a component shape's maximum dimensions along the x axis.  If so, the camera will work with the component either in one pass or multiple passes, depending on component's size and the camera's field of view.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MaxSizeX {
            get {
                return _fieldMaxSizeX;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Read-only.  Used to determine whether a camera is able to measure, based on its maximum resolution, a component shape's maximum dimensions along the y axis.  If so, the camera will work with the component either in one pass or multiple passes, depending on component's size and the camera's field of view.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MaxSizeY {
            get {
                return _fieldMaxSizeY;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Read-only.  Used to determine whether a camera is able to measure, based on its maximum resolution, the minimum pitch of a component shape's lead group.  If so, the camera will work with the component either in one pass or multiple passes, depending on component's size and the camera's field of view.  Default: 0.0")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MinPitch {
            get {
                return _fieldMinPitch;
            }
        }
        
        /// <summary>
        /// The default attribute matches the field initializer, so an unloaded instance reports
        /// StationAssembled.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraAssemblyPosition.StationAssembled)]
        [Documentation(@"Read-only.  Indicates whether camera operations occur during a cycle (CAP_HEAD_ASSEMBLED) or outside a cycle (CAP_STATION_ASSEMBLED).   CAP_STATION_ASSEMBLED affects the optimization process.")]
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraAssemblyPosition AssemblyPosition {
            get {
                return _fieldAssemblyPosition;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Read only.  Area that a placement machine's component sensor camera 'sees' along its z axis, so a small component (e.g., 0201) can be picked up correctly.  Default: 0.0")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double FieldOfViewZ {
            get {
                return _fieldFieldOfViewZ;
            }
        }
        
        [DefaultValue(false)]
        [Documentation(@"Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:  Currently, only nozzles with a length ) 16.5 mm  support 0201 components.   Only MVS 340 supports 0201 components at this time.  DCA Cameras are 0201 capable.  Currently, only feeder 3x8_0201 supports 0201 components.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Supports0201 {
            get {
                return _fieldSupports0201;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Adjusts the distance between a placement machine's component sensor camera and the start of the area that it 'sees' along its z axis (required for the component sensor, which checks for correct component height, so a small component (e.g., 0201) can be picked up correctly. Default: 0.0")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double FieldOfViewZOffset {
            get {
                return _fieldFieldOfViewZOffset;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Height on which the components have to be presented to the camera, relative to the camera origin. This is used mainly for IC / FC cameras and the component sensors")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double FocusHeight {
            get {
                return _fieldFocusHeight;
            }
        }
        
        /// <summary>
        /// The IsComponentSensor, IsFlipChip, IsCoplanarityModule and IsComponent flags all compare
        /// this one field, so changing how it is loaded changes all four.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraSpecies.Component)]
        [Documentation(@"Used to set the appropriate member in the setup")]
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraSpecies CameraSpecies {
            get {
                return _fieldCameraSpecies;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"The resolution of the camera in the specified direction")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double ResolutionX {
            get {
                return _fieldResolutionX;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"The resolution of the camera in the specified direction")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double ResolutionY {
            get {
                return _fieldResolutionY;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Read-only.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MinBallSize {
            get {
                return _fieldMinBallSize;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Read-only.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MinLeadWidth {
            get {
                return _fieldMinLeadWidth;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Read-only.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MinBallPitch {
            get {
                return _fieldMinBallPitch;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Read-only.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MinLeadPitch {
            get {
                return _fieldMinLeadPitch;
            }
        }
        
        [DefaultValue(false)]
        [Documentation(@"Marks a Camera Type as part of the 01005 advanced technology")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Supports01005 {
            get {
                return _fieldSupports01005;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Size of the camera in X")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double BodySizeX {
            get {
                return _fieldBodySizeX;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Size of the camera in Y")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double BodySizeY {
            get {
                return _fieldBodySizeY;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Body offset from the center of the field of view of the camera in X")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double BodyOffsetX {
            get {
                return _fieldBodyOffsetX;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Body offset from the center of the field of view of the camera in Y")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double BodyOffsetY {
            get {
                return _fieldBodyOffsetY;
            }
        }
        
        [DefaultValue(false)]
        [Documentation(@"Marks a Camera Type as part of the 03015 advanced technology")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Supports03015 {
            get {
                return _fieldSupports03015;
            }
        }
        
        [DefaultValue(0)]
        [Documentation(@"Bit coded flag, which precision classes are supported by the camera (t_PrecisionClass)")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int SupportedPrecisionClass {
            get {
                return _fieldSupportedPrecisionClass;
            }
        }
        
        /// <summary>
        /// Creates an instance without any remote fetch and marks it as loaded. Its properties then
        /// return the field initializer values until LoadData runs.
        /// </summary>
        public CameraType() : 
                base() {
            IsLoaded = true;
        }
        
        /// <summary>
        /// Fetches the record by OID during construction. If every retry ends without a successful
        /// call, construction still completes and the fields keep their initial values.
        /// </summary>
        internal CameraType(int nOid, Session session) : 
                base(session) {
            this.Load(nOid);
        }
        
        /// <summary>
        /// Same as the OID constructor but looks the record up by path. Load(string) skips the
        /// liveness precheck that the OID variant performs.
        /// </summary>
        internal CameraType(string strPath, Session session) : 
                base(session) {
            this.Load(strPath);
        }
        
        /// <summary>
        /// Uses data the caller has already received, so no remote call is made. The OID remapping
        /// and cache registration in LoadData still apply.
        /// </summary>
        internal CameraType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType data, Session session) : 
                base(session) {
            LoadData(data);
        }
        
        /// <summary>
        /// The explicit cast throws InvalidCastException when the argument is some other
        /// NamedObjectBase subtype. In contrast, LoadDataFromBase ignores a mismatched type.
        /// </summary>
        internal CameraType(NamedObjectBase data, Session session) : 
                base(session) {
            LoadData(((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType)(data)));
        }
        
        /// <summary>
        /// Tries to fetch by OID until it succeeds or the attempt counter reaches
        /// SessionInstance.MaxNumberOfRetryAttempts. On success it returns right after LoadData. If
        /// the loop runs out, the method returns normally without loading anything.
        /// </summary>
        private void Load(int nOid) {
            // Only the ReliableChannelHelper calls change this counter, through the ref parameter.
            // The loop therefore ends only through those calls, a successful return or a rethrown
            // exception.
            int nAttemptNo = 0;
            while (nAttemptNo < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    // When the service is flagged as down and the session is not initializing, the
                    // fetch is not attempted. The liveness check runs instead, and continue
                    // re-evaluates the loop condition with the counter it may have advanced.
                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptNo);
                        continue;
                    }
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType data = GetChannel().LoadNi(nOid);
                    LoadData(data);
                    // A successful fetch flips the session-wide alive flag back on, so later calls
                    // from any proxy skip the liveness check again.
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptNo, e, SessionInstance);
                }
                catch (SocketException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptNo, e, SessionInstance);
                }
                catch (Exception e) {
                    Logger.DoLog("CameraType.Load(int nOid): Got exception!", Logger.LogLevel.Error,  e);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Path-based fetch with the same retry and exception handling as Load(int). It has no
        /// IsServiceAlive precheck, so it calls the channel even while the service is flagged as
        /// down.
        /// </summary>
        private void Load(string strPath) {
            int nAttemptNo = 0;
            while (nAttemptNo < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType data = GetChannel().LoadNi(strPath);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptNo, e, SessionInstance);
                }
                catch (SocketException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptNo, e, SessionInstance);
                }
                catch (Exception e) {
                    Logger.DoLog("CameraType.Load(string strPath): Got exception!", Logger.LogLevel.Error,  e);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Accepts the generic base contract and loads it only when it is actually a CameraType
        /// contract. Any other type returns without a change and without an error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data) {
            if ((data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType) != null) {
                LoadData(((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType)(data)));
            }
        }
        
        /// <summary>
        /// Copies a data contract into this proxy. It runs under LockObject so concurrent loads of
        /// the same object cannot interleave their field writes. The steps are ordered: remap the
        /// OID, set it, load the base data, copy the fields, and only then publish the object to
        /// the cache and mark it loaded.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType data) {
            lock (LockObject) {
                // The OID is read here before any other check, so a null contract throws
                // NullReferenceException at this point.
                Logger.DoLog("Loading CameraType with OID: {0}", new object[] {
                            data.OID});
                // Once an object is both loaded and a resource object, every later call returns
                // here without touching any field. That includes the call made by Reload.
                if (IsLoaded && this.IsResourceObject) return;
                // Cleared while the copy is in progress, so if any later step throws, the object
                // stays marked as not loaded.
                IsLoaded = false;
                //Handle unmapped OIDs
                if (data.OID < 0) {
                    if (SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID is set before base.LoadData and before the cache registration below,
                // because both of those steps work with this object's OID.
                SetOid(data.OID);
                base.LoadData(data);

                // Enum fields arrive as integers in the contract and are cast without validation.
                // For example, an ID_Int that matches LpMvs makes IsPcb true.
                _fieldID = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraType)(data.ID_Int));
                _fieldFieldOfViewX = data.FieldOfViewX;
                _fieldFieldOfViewY = data.FieldOfViewY;
                _fieldMaxSizeX = data.MaxSizeX;
                _fieldMaxSizeY = data.MaxSizeY;
                _fieldMinPitch = data.MinPitch;
                _fieldAssemblyPosition = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraAssemblyPosition)(data.AssemblyPosition_Int));
                _fieldFieldOfViewZ = data.FieldOfViewZ;
                _fieldSupports0201 = data.Supports0201;
                _fieldFieldOfViewZOffset = data.FieldOfViewZOffset;
                _fieldFocusHeight = data.FocusHeight;
                _fieldCameraSpecies = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraSpecies)(data.CameraSpecies_Int));
                _fieldResolutionX = data.ResolutionX;
                _fieldResolutionY = data.ResolutionY;
                _fieldMinBallSize = data.MinBallSize;
                _fieldMinLeadWidth = data.MinLeadWidth;
                _fieldMinBallPitch = data.MinBallPitch;
                _fieldMinLeadPitch = data.MinLeadPitch;
                _fieldSupports01005 = data.Supports01005;
                _fieldBodySizeX = data.BodySizeX;
                _fieldBodySizeY = data.BodySizeY;
                _fieldBodyOffsetX = data.BodyOffsetX;
                _fieldBodyOffsetY = data.BodyOffsetY;
                _fieldSupports03015 = data.Supports03015;
                _fieldSupportedPrecisionClass = data.SupportedPrecisionClass;
                // Marked as a resource object before it is cached. Together with IsLoaded, this is
                // what makes the early return at the top of this method take effect on later
                // calls.
                SetAsResourceObject();
                // Registered only after every field is copied, so code that finds this object in
                // the cache sees complete values.
                SessionInstance.ObjectCache.AddNamedObject(OID, this);
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.CameraType);
                this.OnLoadDataComplete(data);
                // Set last, after OnLoadDataComplete, so IsLoaded becomes true only when the whole
                // load has finished without an exception.
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Fetches this object's current record by its own OID using the same retry loop as
        /// Load(int). The result goes through LoadData, which discards it once the object is a
        /// loaded resource object.
        /// </summary>
        public override void Reload() {
            int nAttemptNo = 0;
            while (nAttemptNo < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptNo);
                        continue;
                    }
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType dataCameraType = GetChannel().LoadNi(this.OID);
                    this.LoadData(dataCameraType);
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptNo, e, SessionInstance);
                }
                catch (SocketException e) {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptNo, e, SessionInstance);
                }
                catch (Exception e) {
                    Logger.DoLog("CameraType.Reload(): Got exception!", Logger.LogLevel.Error,  e);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Computed from the loaded CameraSpecies with no server call. It is false for every
        /// species other than CompSensor.
        /// </summary>
        public bool IsComponentSensor {
            get {
                return _fieldCameraSpecies == Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraSpecies.CompSensor;
            }
        }
        
        public bool IsFlipChip {
            get {
                return _fieldCameraSpecies == Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraSpecies.FlipChip;
            }
        }
        
        public bool IsCoplanarityModule {
            get {
                return _fieldCameraSpecies == Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraSpecies.Coplan;
            }
        }
        
        public bool IsComponent {
            get {
                return _fieldCameraSpecies == Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraSpecies.Component;
            }
        }
        
        /// <summary>
        /// True only for the LpMvs and PcbCam_2000 IDs. For example, Undefined or any other ID
        /// falls through the switch and returns false.
        /// </summary>
        public bool IsPcb {
            get {
                switch (_fieldID) {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraType.LpMvs:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraType.PcbCam_2000:
                        return true;
                }
                return false;
            }
        }
        
        /// <summary>
        /// Not cached. Each read makes a remote call with the retry loop. If the attempts run out,
        /// the getter returns false, which looks the same as a genuine false answer.
        /// </summary>
        [Model(false)]
        public bool IsLedSensor {
            get {
                bool value = default(bool);
                int nAttemptNo = 0;
                while (nAttemptNo < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptNo);
                            continue;
                        }
                        value = GetChannel().get_IsLedSensor(this.OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e) {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptNo, e, SessionInstance);
                    }
                    catch (SocketException e) {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptNo, e, SessionInstance);
                    }
                    catch (Exception e) {
                        Logger.DoLog("CameraType:bool IsLedSensor: Got exception!", Logger.LogLevel.Error,  e);
                        throw;
                    }
                }
                return value;
            }
        }
        
        /// <summary>
        /// Remote query on each read, with the same retry loop as IsLedSensor. If all attempts fail
        /// without an exception, the result is false.
        /// </summary>
        [Model(false)]
        public bool IsCompTopUndersideCorrelation {
            get {
                bool value = default(bool);
                int nAttemptNo = 0;
                while (nAttemptNo < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptNo);
                            continue;
                        }
                        value = GetChannel().get_IsCompTopUndersideCorrelation(this.OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e) {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptNo, e, SessionInstance);
                    }
                    catch (SocketException e) {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptNo, e, SessionInstance);
                    }
                    catch (Exception e) {
                        Logger.DoLog("CameraType:bool IsCompTopUndersideCorrelation: Got exception!", Logger.LogLevel.Error,  e);
                        throw;
                    }
                }
                return value;
            }
        }
        
        /// <summary>
        /// Asked of the server, not derived from the local IsFlipChip flag. Each read makes a
        /// retried call, and the result defaults to false when the attempts run out.
        /// </summary>
        [Model(false)]
        public bool IsFlipChipOrLedSensor {
            get {
                bool value = default(bool);
                int nAttemptNo = 0;
                while (nAttemptNo < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptNo);
                            continue;
                        }
                        value = GetChannel().get_IsFlipChipOrLedSensor(this.OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e) {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptNo, e, SessionInstance);
                    }
                    catch (SocketException e) {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptNo, e, SessionInstance);
                    }
                    catch (Exception e) {
                        Logger.DoLog("CameraType:bool IsFlipChipOrLedSensor: Got exception!", Logger.LogLevel.Error,  e);
                        throw;
                    }
                }
                return value;
            }
        }
        
        /// <summary>
        /// Queried from the server on every read. A return value of 0 can mean either a real device
        /// ID of 0 or that the retries ran out.
        /// </summary>
        [Model(false)]
        public int StationDeviceId {
            get {
                int value = default(int);
                int nAttemptNo = 0;
                while (nAttemptNo < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptNo);
                            continue;
                        }
                        value = GetChannel().get_StationDeviceId(this.OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e) {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptNo, e, SessionInstance);
                    }
                    catch (SocketException e) {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptNo, e, SessionInstance);
                    }
                    catch (Exception e) {
                        Logger.DoLog("CameraType:int StationDeviceId: Got exception!", Logger.LogLevel.Error,  e);
                        throw;
                    }
                }
                return value;
            }
        }
        
        /// <summary>
        /// Asks the server whether this camera type supports the given precision class. The call is
        /// made inside a TransactionScope, and the answer then passes through the local
        /// business-rule hook. The inner loop has no general catch, so a non-channel exception
        /// leaves the using block without Commit and is then logged and rethrown by the outer
        /// catch.
        /// </summary>
        public bool SupportsPrecisionClass(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrecisionClass nPrecisionClass) {
            try {
                // The enum is sent as its underlying int value because the channel method takes an
                // int.
                int nPrecisionClass_ToInt = ((int)(nPrecisionClass));
                bool res = default(bool);
                bool ret = default(bool);
                using (TransactionScope trx = new TransactionScope(SessionInstance)) {
                    int nAttemptNo = 0;
                    while (nAttemptNo < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false)) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptNo);
                                continue;
                            }
                            ret = GetChannel().SupportsPrecisionClass_Int(this.OID, nPrecisionClass_ToInt);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e) {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptNo, e, SessionInstance);
                        }
                        catch (SocketException e) {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttemptNo, e, SessionInstance);
                        }
                    }
                    res = ret;
                    // Commit is reached whether the loop ended with a successful call or because
                    // the attempts ran out. In the second case, the result is false.
                    trx.Commit();
                }
                // The server's answer can be changed by this hook before it is returned. The hook
                // currently passes it through unchanged.
                res = this.OnSupportsPrecisionClass_IntBusinessRuleCheck(res, nPrecisionClass);
                return res;
            }
            catch (Exception e) {
                Logger.DoLog("CameraType.SupportsPrecisionClass_Int(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
        }
        
        /// <summary>
        /// Hook for local rules on the server's precision-class answer. It returns the server value
        /// unchanged, so SupportsPrecisionClass reports exactly what the service said.
        /// </summary>
        private bool OnSupportsPrecisionClass_IntBusinessRuleCheck(bool ret, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PrecisionClass nPrecisionClass) {
            return ret;
        }
        
        /// <summary>
        /// Resolves the channel for each call through SessionManager, keyed by the contract name
        /// "ICameraType" and this object's session. No channel reference is kept in the object.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICameraType GetChannel() {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICameraType>(
                    "ICameraType", SessionInstance);
        }
        
        /// <summary>
        /// Exposes the same per-call channel through the IProxy interface.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy() {
            return GetChannel();
        }
        
        /// <summary>
        /// Logging wrapper around InternalFindObject. If the inner call throws, the error is logged
        /// and rethrown, and the finally block also logs "did not find", because created is still
        /// null.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(int nOid) {
            Architecture.Interfaces.IObject created = null;
            // Only the start message depends on debug logging. The result messages in the finally
            // block are written without this check.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindObject({0})", new object[] {
                            nOid,
                            this.ToString()});
            }
            try {
                created = InternalFindObject(nOid);
            }
            catch (Exception e) {
                Logger.DoLog("CameraType.FindObject(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
            finally {
                if (created != null) {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", new object[] {
                                nOid,
                                created.GetType().Name,
                                this.ToString()});
                }
                else {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", new object[] {
                                nOid,
                                this.ToString()});
                }
            }
            return created;
        }
        
        /// <summary>
        /// Same wrapper pattern as FindObject, but around the deep search, which goes through
        /// OnInternalFindObjectDeep instead of the sub-object search.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            Architecture.Interfaces.IObject created = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", new object[] {
                            nOid,
                            this.ToString()});
            }
            try {
                created = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception e) {
                Logger.DoLog("CameraType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
            finally {
                if (created != null) {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", new object[] {
                                nOid,
                                created.GetType().Name,
                                this.ToString()});
                }
                else {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", new object[] {
                                nOid,
                                this.ToString()});
                }
            }
            return created;
        }
        
        /// <summary>
        /// The null check comes before the try, so a null dictionary throws without the error log.
        /// InternalGetChildServerObjects adds nothing for this type, so the logged count is simply
        /// the size of the dictionary the caller passed in.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", new object[] {
                            bOnlyIncludeLoaded,
                            nHierarchyLevel,
                            this.ToString()});
            }
            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e) {
                Logger.DoLog("CameraType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
            finally {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] {
                            bOnlyIncludeLoaded,
                            nHierarchyLevel,
                            this.ToString(),
                            dictServerObjects.Count});
            }
        }
        
        /// <summary>
        /// Rejects a null list. Otherwise the list is returned unchanged, because this type
        /// contributes no sub-objects.
        /// </summary>
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects) {
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e) {
                Logger.DoLog("CameraType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
        }
        
        /// <summary>
        /// Looks up by server object ID, which InternalFindServerObject compares against this
        /// object's OID.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            Architecture.Interfaces.IObject created = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindServerObject({0})", new object[] {
                            nServerObjectId,
                            this.ToString()});
            }
            try {
                created = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e) {
                Logger.DoLog("CameraType.FindServerObject(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
            finally {
                if (created != null) {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", new object[] {
                                nServerObjectId,
                                created.GetType().Name,
                                this.ToString()});
                }
                else {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", new object[] {
                                nServerObjectId,
                                this.ToString()});
                }
            }
            return created;
        }
        
        /// <summary>
        /// Logs the start, only when debug logging is on, and always logs the result. A failure is
        /// logged and rethrown, and the finally block then reports false.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid) {
            bool bRet = false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", new object[] {
                            nOid,
                            this.ToString()});
            }
            try {
                bRet = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e) {
                Logger.DoLog("CameraType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
            finally {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", new object[] {
                            nOid,
                            bRet,
                            this.ToString()});
            }
            return bRet;
        }
        
        /// <summary>
        /// Only the first property in the operation is handled. Every property ID takes the default
        /// branch, so OnCustomUndo converts the value, and the converted value is written back into
        /// that same UndoProperty.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(UndoOperation operation) {
            Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propID = undoProperty.Id;
            object propValue = undoProperty.Value;
            
            switch (propID) {
                default: {
                    // undoProperty converter
                    propValue = this.OnCustomUndo(propID, propValue);
                    break;
                }
            }
            undoProperty.Value = propValue;
        }
        
        /// <summary>
        /// Matches this object's own OID first. Otherwise it delegates to InternalFindSubObject,
        /// because this type has no child collections of its own.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            try {
                if (this.OID == nOid) {
                    return this;
                }
                return this.InternalFindSubObject(nOid);
            }
            catch (Exception e) {
                Logger.DoLog("CameraType.InternalFindObject(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
        }
        
        /// <summary>
        /// Returns this object for its own OID. Otherwise the result comes entirely from the
        /// OnInternalFindObjectDeep hook, which may return null.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            try {
                Architecture.Interfaces.IObject created = null;
                if (this.OID == nOid) {
                    return this;
                }
                created = this.OnInternalFindObjectDeep(nOid);
                return created;
            }
            catch (Exception e) {
                Logger.DoLog("CameraType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
        }
        
        /// <summary>
        /// Treats the server object ID as comparable to this object's OID, and otherwise asks the
        /// OnInternalFindServerObject hook.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            try {
                Architecture.Interfaces.IObject created = null;
                if (this.OID == nServerObjectId) {
                    return this;
                }
                created = this.OnInternalFindServerObject(nServerObjectId);
                return created;
            }
            catch (Exception e) {
                Logger.DoLog("CameraType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
        }
        
        /// <summary>
        /// Empty because a camera type owns no child server objects. The caller's dictionary is
        /// left as it is.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
        }
        
        /// <summary>
        /// Empty as well, so the list of child sub-objects gets no entries from this type.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects) {
        }
        
        /// <summary>
        /// Returns true when the OID is this object's own. For any other OID, the
        /// OnInternalIsReferencedInHierarchy hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                if (this.OID == nOid) {
                    return true;
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e) {
                Logger.DoLog("CameraType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
        }
    }
}
