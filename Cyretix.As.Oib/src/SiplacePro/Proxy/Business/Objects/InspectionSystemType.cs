/*
 * Keeps a client-side copy of one inspection system type held by a remote service, and forwards
 * further reads and writes to that service. Sizes, zero-point offsets, the subclass and a
 * draw-point dictionary are copied from a data contract in LoadData, while software versions, lane
 * counts and the size and offset setters go to the service channel on every call. Most remote
 * calls share one pattern: under LockObject, a loop checks the session's alive flag, calls the
 * channel from GetChannel, marks the service alive and breaks, while CommunicationException and
 * SocketException go to ReliableChannelHelper with a shared retry counter. Instances come from
 * constructors that load by OID, path or data, or in bulk from LoadObjects, and each of these
 * paths ends in LoadData, which registers the object in the session's object cache. The find
 * methods check this object and its DrawPoints collection before handing off to hooks on the base
 * class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DataBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using DataObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region

    /// <summary>
    /// The InspectionSystemType defines Inspection Systems such as the Siplace Pro Solder Paste Inspection Station (SPIS),
    /// Siplace Pro Post Pick Inspection System (PPI), etc.
    /// </summary>
    [Serializable]
    public sealed class InspectionSystemType : StaticObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region get set properties

        #region Model true properties

        /// <summary>
        /// Default value: 0
        /// <para/>
        /// X dimension of an object (in mm's).
        /// </summary>
        [DefaultValue(default(double))]
        [Documentation(@"X dimension of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeX
        {
            // Returns the value cached by the last LoadData call; SetSize sends new sizes to the
            // service but leaves this field untouched, so a new value shows here only after the
            // data is loaded again.
            get { return _fieldSizeX; }
        }

        /// <summary>
        /// Default value: 0
        /// <para/>
        /// Y dimension (e.g., width) of an object (in mm's).
        /// </summary>
        [DefaultValue(default(double))]
        [Documentation(@"Y dimension (e.g., width) of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeY
        {
            // Read from the cache like SizeX, with no service call; an instance built by the
            // parameterless constructor reports 0.
            get { return _fieldSizeY; }
        }

        /// <summary>
        /// Default value: 0
        /// <para/>
        /// Read only.  Z dimensions (height) of an object.
        /// </summary>
        [DefaultValue(default(double))]
        [Documentation(@"Read only. Z dimensions (height) of an object.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeZ
        {
            // The property has only a getter; the remote value is changed through SetSize and read
            // live through GetSize, which can differ from this cached copy after a set.
            get { return _fieldSizeZ; }
        }

        /// <summary>
        /// Default value: 0
        /// <para/>
        /// Offset X vector from object's origin to zero point of its current position.  For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin 
        /// for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).
        /// </summary>
        [DefaultValue(default(double))]
        [Documentation(@"Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointX
        {
            // Cached copy of the X zero-point offset from LoadData; SetOffsetZeroPoint writes to
            // the service but not to this field.
            get { return _fieldOffsetZeroPointX; }
        }

        /// <summary>
        /// Default value: 0
        /// <para/>
        /// Offset Y vector from object's origin to 0 point of current position.  For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  
        /// The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).
        /// </summary>
        [DefaultValue(default(double))]
        [Documentation(@"Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointY
        {
            // Same caching rule as OffsetZeroPointX; it stays 0 until data is loaded.
            get { return _fieldOffsetZeroPointY; }
        }

        /// <summary>
        /// Default value: 0
        /// <para/>
        /// Offset X vector from object's origin to 0 point of current position.  For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  
        /// The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).
        /// </summary>
        [DefaultValue(default(double))]
        [Documentation(@"Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointZ
        {
            // Same caching rule; GetOffsetZeroPoint asks the service for the current offsets
            // instead of returning these fields.
            get { return _fieldOffsetZeroPointZ; }
        }

        #endregion

        #region Model true Collections properties

        /// <summary>
        /// Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.
        /// </summary>
        [Documentation(@"Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
        [CollectionType("Point3d", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, Point3d> DrawPoints
        {
            // Null for an instance made by the parameterless constructor, since only LoadData
            // creates the collection; each LoadData builds a new DictionaryProxy, so a reference
            // taken before a reload keeps pointing to the old collection.
            get { return _fieldDrawPoints; }
        }

        #endregion

        #region Model false properties

        /// <summary>
        /// Default value: Undefined
        /// <para/>
        /// Sub class of the Inspection System (e.g. Solder paste inspection machine)
        /// </summary>
        [DefaultValue(default(InspectionSystemSubclass))]
        [Documentation(@"Sub class of the Inspection System (e.g. Solder paste inspection machine)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public InspectionSystemSubclass Subclass
        {
            // Holds the enum cast from the data's integer Subclass_Int; an integer with no
            // matching member is kept as is, because C# enum casts do not check the value.
            get { return _fieldSubclass; }
        }

        #endregion

        #region Getter / Setter

        /// <summary>
        /// Returns a list with all software versions per InspectionSystemType.
        /// </summary>
        [Model(false)]
        public List<string> SupportedSoftwareVersions
        { 
            // Unlike the properties above, each read goes to the service and nothing is cached, so
            // two reads can return different lists and each one costs a round trip.
            get {
                // Stays null, and is returned as null, when there is no session or when the loop
                // ends without a successful call.
                List<string> supportedSoftwareVersions = null;
                // Shared with the helper calls, which take it by reference and may change it; the
                // loop ends only by break, by a rethrown exception, or once this reaches the
                // session's maximum.
                var retryAttempt = 0;

                // Without a session the getter returns null at once instead of throwing.
                if (SessionInstance != null)
                {
                    // Locking LockObject serializes this call with the object's other remote calls
                    // and with LoadData, which all lock the same object.
                    lock (LockObject)
                    {
                        // A maximum of zero or less skips the loop entirely, and the getter
                        // returns null.
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Check if in the meantime, the service got alive again!
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                else
                                {
                                    // Sends this object's OID_Long; the list from the channel is
                                    // returned to the caller as received.
                                    supportedSoftwareVersions = GetChannel().get_SupportedSoftwareVersions_Long(OID_Long);
                                    // Marks the service reachable after a success, so the next
                                    // call on this session takes the direct branch instead of
                                    // ForceCheckAlive.
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaving the loop here is the only way a service result
                                    // reaches the return statement.
                                    break;
                                }
                            }
                            catch (CommunicationException exp)
                            {
                                // Communication faults do not escape; the helper receives the
                                // retry counter by reference and the loop tries again while the
                                // counter stays below the maximum.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                            }
                            catch (SocketException exp)
                            {
                                // Socket errors get the same handling as communication faults.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                // Any other exception is not retried: it is logged with the
                                // property name and rethrown, and the lock statement releases
                                // LockObject on the way out.
                                Logger.DoLog("InspectionSystemType:" + "List<string> SupportedSoftwareVersions" + ": Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                }
                return supportedSoftwareVersions;
            }
        }

        /// <summary>
        /// Returns the default software version per InspectionSystemType.
        /// </summary>
        [Model(false)]
        public string DefaultSoftwareVersion
        {
            // Uses the same lock, alive check and retry loop as SupportedSoftwareVersions; only
            // the channel method and the result type differ.
            get
            {
                // Returned as null when the session is missing or every attempt failed, which a
                // caller sees the same way as a null sent by the service.
                string defaultSoftwareVersions = null;
                var retryAttempt = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Check if in the meantime, the service got alive again!
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                else
                                {
                                    // Each read makes a fresh remote call for this object's OID.
                                    defaultSoftwareVersions = GetChannel().get_DefaultSoftwareVersion_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                            }
                            catch (SocketException exp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                // The log text names the property, so the failing member can be
                                // found in the log.
                                Logger.DoLog("InspectionSystemType:" + "string DefaultSoftwareVersion" + ": Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                }
                return defaultSoftwareVersions;
            }
        }

        /// <summary>
        /// Returns the allowed conveyor lane counts per InspectionSystemType.
        /// </summary>
        [Model(false)]
        public List<int> AllowedConveyorLaneCountList
        {
            // Same retry pattern again; the allowed conveyor lane counts come from the service on
            // every read.
            get
            {
                // A null result means no session or an unsuccessful loop; an empty list can only
                // come from the service itself.
                List<int> allowedConveyorLaneCount = null;
                var retryAttempt = 0;

                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Check if in the meantime, the service got alive again!
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                else
                                {
                                    // The list from the channel is returned as received, keyed to
                                    // this object's OID.
                                    allowedConveyorLaneCount = GetChannel().get_AllowedConveyorLaneCountList_Long(OID_Long);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                            }
                            catch (SocketException exp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                            }
                            catch (Exception exp)
                            {
                                Logger.DoLog("InspectionSystemType:" + "List<int> AllowedConveyorLaneCountList" + ": Got exception!", Logger.LogLevel.Error, exp);
                                throw;
                            }
                        }
                    }
                }
                return allowedConveyorLaneCount;
            }
        }
        #endregion

        #endregion get set properties

        #region Methods

        #region Model false methods

        /// <summary>
        /// Returns x/y/z size of Inspection System Type
        /// </summary>
        public void GetSize(out double pdX, out double pdY, out double pdZ)
        {
            // The outer try only logs and rethrows; communication and socket errors are handled
            // inside the loop, and every other exception thrown here reaches this catch.
            try
            {
                // The locals receive the channel's out values; starting them at 0 means the method
                // reports 0, 0, 0 when the loop ends without a successful call.
                double pnX = 0;
                double pnY = 0;
                double pnZ = 0;

                pdX = 0;
                pdY = 0;
                pdZ = 0;

                var retryAttempt = 0;
                
                lock (LockObject)
                {
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            //Check if in the meantime, the service got alive again!
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            else
                            {
                                // The channel fills the locals rather than the out parameters, so
                                // the out parameters are set only after the loop has finished.
                                GetChannel().GetSize_Long(OID_Long, out pnX, out pnY, out pnZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exp)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                        }
                        catch (SocketException exp)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                        }
                    }
                }

                // Copied after the lock is released; if the loop gave up, the zeros from the start
                // are returned with no error raised.
                pdX = pnX;
                pdY = pnY;
                pdZ = pnZ;
            }
            catch (Exception exp)
            {
                // GetType().Name always yields InspectionSystemType here, since the class is
                // sealed.
                Logger.DoLog(GetType().Name + ".GetSize(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Set x/y/z size of Inspection System Type
        /// </summary>
        public void SetSize(double dX, double dY, double dZ)
        {
            try
            {
                var datumX = (double)dX;
                var datumY = (double)dY;
                var datumZ = (double)dZ;
                // The remote write runs inside a TransactionScope bound to the session; Commit is
                // called only when the loop finishes without an escaping exception, and an
                // exception leaves the using block through Dispose with no Commit.
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var retryAttempt = 0;

                    // The lock is taken inside the scope, so the scope opens before and closes
                    // after the locked region.
                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Check if in the meantime, the service got alive again!
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                else
                                {
                                    // Only the service is updated; the cached _fieldSizeX/Y/Z keep
                                    // their old values until LoadData runs again.
                                    GetChannel().SetSize_Long(OID_Long, datumX, datumY, datumZ);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exp)
                            {
                                // Unlike the getters there is no catch-all inside the loop, so
                                // other exceptions go straight to the outer catch, disposing the
                                // scope on the way.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                            }
                            catch (SocketException exp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                            }
                        }
                    }

                    // Runs whenever the loop ends normally, whether by break after a successful
                    // call or by the retry counter reaching the maximum.
                    transactionScope.Commit();
                }

                // The business-rule step runs after the scope has been disposed and gets the
                // original arguments, which it ignores before calling BusinessRuleReload.
                OnSetSizeBusinessRuleCheck(dX, dY, dZ);

            }
            catch (Exception exp)
            {
                Logger.DoLog(GetType().Name + ".SetSize(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Returns x/y/z offset of zero point for Inspection System Type
        /// </summary>
        public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                // Mirrors GetSize: the locals start at 0, so a loop that never succeeds yields a
                // zero offset rather than an exception.
                double pnX = 0;
                double pnY = 0;
                double pnZ = 0;

                pdX = 0;
                pdY = 0;
                pdZ = 0;

                var retryAttempt = 0;
                
                lock (LockObject)
                {
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            //Check if in the meantime, the service got alive again!
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            else
                            {
                                // The service answers with the current remote offset for this OID,
                                // not with the cached OffsetZeroPoint fields.
                                GetChannel().GetOffsetZeroPoint_Long(OID_Long, out pnX, out pnY, out pnZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException exp)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                        }
                        catch (SocketException exp)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                        }
                    }
                }

                pdX = pnX;
                pdY = pnY;
                pdZ = pnZ;
            }
            catch (Exception exp)
            {
                Logger.DoLog(GetType().Name + ".GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Set x/y/z offset of zero point for Inspection System Type
        /// </summary>
        public void SetOffsetZeroPoint(double dX, double dY, double dZ)
        {
            try
            {
                var datumX = (double)dX;
                var datumY = (double)dY;
                var datumZ = (double)dZ;
                // Same transaction and retry structure as SetSize: remote write, Commit when the
                // loop ends normally, then the business-rule reload outside the scope.
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                //Check if in the meantime, the service got alive again!
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                else
                                {
                                    // Leaves the cached offset fields unchanged.
                                    GetChannel().SetOffsetZeroPoint_Long(OID_Long, datumX, datumY, datumZ);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException exp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                            }
                            catch (SocketException exp)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                            }
                        }
                    }

                    transactionScope.Commit();
                }

                // Reached only when no exception escaped the scope, since an exception jumps to
                // the catch block first.
                OnSetOffsetZeroPointBusinessRuleCheck(dX, dY, dZ);

            }
            catch (Exception exp)
            {
                Logger.DoLog(GetType().Name + ".SetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        #endregion Model false methods

        #endregion Methods

        #region Internal methods

        #region Service Channel

        /// <summary>
        /// Asks SessionManager for the channel registered under the IInspectionSystemType name for
        /// this object's session; each instance call in the class fetches it anew through here,
        /// while the static LoadObjects asks SessionManager with the session it was given.
        /// </summary>
        private IInspectionSystemType GetChannel()
        {
            return SessionManager.GetChannel<IInspectionSystemType>("IInspectionSystemType", SessionInstance);
        }
        #endregion

        /// <summary>
        /// Exposes the same service channel through the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #region ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="InspectionSystemType" /> class.
        /// </summary>
        public InspectionSystemType()
        {
            // A parameterless instance is marked loaded without any data or session, so its fields
            // keep their defaults and DrawPoints stays null.
            IsLoaded = true;
        }

        /// <summary>
        /// The base constructor sets the session first; Load then fetches the data by OID through
        /// GetChannel, which needs that session.
        /// </summary>
        internal InspectionSystemType(long nOid, Session session) : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Loads by path through an overload whose retry loop has no alive check.
        /// </summary>
        internal InspectionSystemType(string strPath, Session session) : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Builds from data already at hand, with no service call.
        /// </summary>
        internal InspectionSystemType(DataObjects.InspectionSystemType data, Session session) : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The explicit cast raises InvalidCastException for data of another type, while
        /// LoadDataFromBase ignores such a mismatch silently.
        /// </summary>
        internal InspectionSystemType(DataBase.NamedObjectBase data, Session session) : base(session)
        {
            LoadData((DataObjects.InspectionSystemType)data);
        }

        #endregion ctors

        #region IDeserializationCallback Members

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Attaches the instance to the session marked for deserialization before the cache
            // registration below, which reads _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are placed in the static part of the object cache, keyed by
            // OID_Long; with no session the registration is skipped.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Runs last, once session and cache entry are in place.
            SetParentsAfterDeserialization();
        }

        #endregion IDeserializationCallback Members

        /// <summary>
        /// Returns one proxy per id, taking cached objects first and fetching the rest in a single
        /// LoadMultiple call; the caller's list loses the ids found in the cache. Example: ids [5,
        /// 7, 9] with 7 cached gives result {7} and list [5, 9]; if the service returns 5 with data
        /// and 9 with null, the result is {7, 5} and 9 is left out.
        /// </summary>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // Capacity is sized for the full request, cached and fetched ids together.
            var result = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);

            // Stays null if every id was cached or every attempt failed, and then only cached
            // objects are returned.
            var receivedDataOfServerObjects = default(Dictionary<long, DataObjects.InspectionSystemType>);

            var retryAttempt = 0;

            // A duplicate id that is found in the cache makes result.Add throw ArgumentException
            // on its second occurrence.
            foreach (var id in idsOfObjects.ToList())
            {
                // A cache entry of a different type counts as a miss, because the as cast gives
                // null.
                var serverObject = session.ObjectCache.GetServerObject(id) as InspectionSystemType;
                if (serverObject != null)
                {
                    result.Add(id, serverObject);
                }
            }

            // Each cached id is removed from the caller's list; Remove drops one occurrence per
            // call.
            foreach (var value in result)
            {
                idsOfObjects.Remove(value.Key);
            }
            // The loop is skipped when nothing is left to fetch; the method is static, so it works
            // with the passed session and takes no instance lock.
            while (idsOfObjects.Count != 0 && retryAttempt < session.MaxNumberOfRetryAttempts)
            {

                try
                {
                    //Check if in the meantime, the service got alive again!
                    if (!session.IsServiceAlive && !session.IsInitializing)
                        ReliableChannelHelper.ForceCheckAlive(session, ref retryAttempt);
                    else
                    {
                        // One round trip for all remaining ids; the returned dictionary is keyed
                        // by OID.
                        receivedDataOfServerObjects = SessionManager.GetChannel<IInspectionSystemType>("IInspectionSystemType", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, session);
                }
                catch (SocketException exp)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, session);
                }
                catch (Exception exp)
                {
                    Logger.DoLog(@"InspectionSystemType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
            }
            if (receivedDataOfServerObjects != null)
            {
                foreach (var dataOfServerObject in receivedDataOfServerObjects)
                {
                    // Ids the service answers with null get no entry in the result.
                    if (dataOfServerObject.Value != null)
                    {
                        // Each new proxy goes through LoadData, which also adds it to the
                        // session's object cache.
                        var serverObject = new InspectionSystemType(dataOfServerObject.Value, session);
                        result.Add(dataOfServerObject.Key, serverObject);
                    }
                }
            }
            return result;
        }

        #region Load

        /// <summary>
        /// Fetches by OID and fills the instance inside the retry loop; LoadData locks LockObject
        /// again while it is held, which works because C# locks are re-entrant on the same thread.
        /// </summary>
        private void Load(long nOid)
        {
            var retryAttempt = 0;

            lock (LockObject)
            {
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //Check if in the meantime, the service got alive again!
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        else
                        {
                            // If LoadData throws something other than a communication or socket
                            // error, the last catch logs and rethrows it.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                    }
                    catch (SocketException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                    }
                    catch (Exception exp)
                    {
                        Logger.DoLog(@"InspectionSystemType.Load(long nOid): Got exception!", Logger.LogLevel.Error, exp);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Path-based variant: every attempt calls the service directly, with no alive check, and
        /// recovery depends only on HandleCommunicationError.
        /// </summary>
        private void Load(string strPath)
        {
            var retryAttempt = 0;

            lock (LockObject)
            {
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // An exception from LoadData aborts the load through the general catch.
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                    }
                    catch (SocketException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                    }
                    catch (Exception exp)
                    {
                        Logger.DoLog(@"InspectionSystemType.Load(string strPath): Got exception!", Logger.LogLevel.Error, exp);
                        throw;
                    }
                }
            }
        }

        #endregion Load

        #region LoadData


        /// <summary>
        /// Entry for base-typed data; data of another type, or null, is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(DataBase.ObjectBase data)
        {
            var concreteData = data as DataObjects.InspectionSystemType;

            if (concreteData != null)
            {
                LoadData(concreteData);
            }
        }

        internal void LoadData(DataObjects.InspectionSystemType data)
        {
            lock (LockObject)
            {
                // The OID logged here is the one in the data before the mapping below.
                Logger.DoLog("Loading InspectionSystemType with OID: {0}", data.OID_Long);

                // A loaded resource object ignores later data; this guard returns before IsLoaded
                // is reset, so the instance stays loaded.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // IsLoaded is false while the fields are filled, and stays false if any step below
                // throws.
                IsLoaded = false;

                // A negative OID that the session has mapped is replaced in the data object
                // itself. Example: data.OID_Long -4 with MapOids[-4] = 1200 sets both the data and
                // this proxy to 1200; a negative OID with no mapping is used unchanged.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                SetOid(data.OID_Long);

                // Base fields are loaded after the OID is set and before the type-specific ones.
                base.LoadData(data);

                _fieldSizeX = data.SizeX;
                _fieldSizeY = data.SizeY;
                _fieldSizeZ = data.SizeZ;
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                _fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
                _fieldSubclass = (InspectionSystemSubclass)data.Subclass_Int;

                SetAsResourceObject();

                // Registered under OID_Long after the mapping above.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                var readOnly = new List<bool>();
                readOnly.Add(false);
 
                // A fresh collection on every load discards entries from the previous one.
                _fieldDrawPoints = new DictionaryProxy<int, Point3d>(SessionInstance, this, false, readOnly);


                // A null DrawPoints in the data leaves an empty collection, not a null one.
                if (data.DrawPoints != null)
                {
                    foreach (var item in data.DrawPoints)
                    {
                        var itemKey = item.Key;
                        var itemValue = item.Value;
                        // Each Point3d data item is turned into a proxy through
                        // ObjectInstanceHelper, with the new collection as owner.
                        var proxyValue = ObjectInstanceHelper.GetOrCreateNonserver<DataObjects.Point3d, Point3d>(SessionInstance, itemValue, _fieldDrawPoints, false);
                        // The proxy is added under the key taken from the data dictionary.
                        _fieldDrawPoints.AddInternal(itemKey, proxyValue, -1);
                    }
                }

                UpdateObjectType(ObjectType.InspectionSystemType);

				// The hook runs before IsLoaded turns true, so it still sees the instance as
				// loading.
				OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        #endregion LoadData

        /// <summary>
        /// Reloads this instance.
        /// </summary>
        public override void Reload()
        {
            // Reads the data for the current OID_Long again and passes it to LoadData under the
            // same lock; the guard at the top of LoadData decides whether the fields are
            // refreshed.
            var retryAttempt = 0;

            lock (LockObject)
            {
                while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        //Check if in the meantime, the service got alive again!
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                        else
                        {
                            var data = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                    }
                    catch (SocketException exp)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, exp, SessionInstance);
                    }
                    catch (Exception exp)
                    {
                        Logger.DoLog(GetType().Name + ".Reload(): Got exception!", Logger.LogLevel.Error, exp);
                        throw;
                    }
                }
            }
        }

        private void OnSetSizeBusinessRuleCheck(double dX, double dY, double dZ)
        {
            // Both the size arguments are ignored; only BusinessRuleReload runs.
            this.BusinessRuleReload();
        }

        private void OnSetOffsetZeroPointBusinessRuleCheck(double dX, double dY, double dZ)
        {
            // Same as the size check: the arguments are ignored and only BusinessRuleReload runs.
            this.BusinessRuleReload();
        }

        #region Finders

        #region obsolete with int as OID
        /// <summary>Returns a IObject for specified oid</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
           // Widens the int OID to long and delegates; each obsolete int overload in this class
           // does the same.
           return this.FindObject((long) nOid);
        }
        #endregion obsolete with int as OID

        #region new with long as OID
        /// <summary>Returns specified object</summary>
        public override IObject FindObject(long nOid)
        {
            // Wraps InternalFindObject with logging; the start message is written only with debug
            // logging on, while the result message in finally is always written.
            IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this);
            }

            try
            {
                 obj = this.InternalFindObject(nOid);
                return obj;
            }
            catch (Exception exp)
            {
                Logger.DoLog(GetType().Name + ".FindObject(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
            finally
            {
                // When the search throws, obj is still null here, so the log reports a miss before
                // the exception propagates.
                if (obj != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, this);
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this);
                }
            }
        }
        #endregion new with long as OID

        #region obsolete with int as OID
        /// <summary>Returns a IObject for specified oid (deep scan)</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }
        #endregion obsolete with int as OID

        #region new with long as OID
        /// <summary>Returns a IObject for specified oid (deep scan)</summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this);
            }

            try
            {
                // The deep variant also looks inside DrawPoints; see InternalFindObjectDeep for
                // the order.
                obj = this.InternalFindObjectDeep(nOid);

                return obj;
            }
            catch (Exception exp)
            {
                Logger.DoLog(GetType().Name + ".FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, this);
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this);
                }
            }
        }
        #endregion new with long as OID

        /// <summary>Returns a dictionary of all child server objects (recursive)</summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check runs outside the try, so this ArgumentNullException is not logged by
            // the catch below.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this);
            }

            try
            {
                // InternalGetChildServerObjects is empty in this class, so the dictionary comes
                // back unchanged and the final log reports its existing count.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exp)
            {
                Logger.DoLog(GetType().Name + ".GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
            }
        }

		/// <summary>Returns a list of all child sub objects (recursive) (will load all sub objects)</summary>
		public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				// InternalGetChildSubObjects is empty here too, so childObjects is left unchanged.
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exp)
			{
				Logger.DoLog(GetType().Name + ".GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exp);
				throw;
			}
		}

        #region obsolete with int as OID
        /// <summary>Returns a IServerObject for specified oid</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }
        #endregion obsolete with int as OID

        #region new with long as OID
        /// <summary>Returns a IServerObject for specified oid</summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);
            }

            try
            {
                // Checks this object, then what the DrawPoints collection returns, then the base
                // hook.
                obj = this.InternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch (Exception exp)
            {
                Logger.DoLog(GetType().Name + ".FindServerObject(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, this);
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
                }
            }
        }
        #endregion new with long as OID

        #region obsolete with int as OID
        /// <summary>Returns true, if the OID is referenced within the hierarchy</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }
        #endregion obsolete with int as OID

        #region new with long as OID
        /// <summary>Returns true, if the OID is referenced within the hierarchy</summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Stays false if the search throws, so the finally log shows false for an aborted
            // call.
            Boolean bResult = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
            }

            try
            {
                bResult= this.InternalIsReferencedInHierarchy(nOid);

                return bResult;
            }
            catch (Exception exp)
            {
                Logger.DoLog(GetType().Name + ".IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, this);
            }
        }
        #endregion new with long as OID

        #endregion Finders

        #region IUndo Members

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is handled: its value passes through
            // OnCustomUndo and the result is written back into that same undo property; other
            // entries are not read.
            var undoProperty = operation[0];
            var id = undoProperty.Id;
            var value = undoProperty.Value;

            value = OnCustomUndo(id, value);

            undoProperty.Value = value;
        }

        #endregion IUndo Members

        #region Internal ObjectFinderBase / ideal workflow

        #region internal Find implementation

        #region obsolete with int as OID
        /// <summary>Return's this instance, if OID matches - OR - an internal collection item or child item (if found)</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }
        #endregion obsolete with int as OID

        #region new with long as OID
        /// <summary>Return's this instance, if OID matches - OR - an internal collection item or child item (if found)</summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // A direct OID match returns this object; otherwise the lookup goes to
                // InternalFindSubObject, not to DrawPoints as in the deep variant.
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                return this.InternalFindSubObject(nOid);
            }
            catch (Exception exp)
            {
                Logger.DoLog(GetType().Name + ".InternalFindObject(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
        #endregion new with long as OID

        #region obsolete with int as OID
        /// <summary>Return's this instance, if OID matches - OR - an internal collection item or child item (deep scan, if found)</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }
        #endregion obsolete with int as OID

        #region new with long as OID
        /// <summary>Return's this instance, if OID matches - OR - an internal collection item or child item (deep scan, if found)</summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject obj = null;
                // Search order: this object, the DrawPoints collection itself, the items inside
                // it, then the OnInternalFindObjectDeep hook; the first hit wins.
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                // Null when no data has been loaded, in which case the search goes straight to the
                // hook.
                if (_fieldDrawPoints != null)
                {
                    if (_fieldDrawPoints.OID_Long == nOid)
                    {
                        return _fieldDrawPoints;
                    }
                    obj = ((InternalIObject)_fieldDrawPoints).InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                // trigger own contained miscellaneous collection(s) and subclasses recursively (if OID matches, return that instance)
                obj = this.OnInternalFindObjectDeep(nOid);

                return obj;
            }
            catch (Exception exp)
            {
                Logger.DoLog(GetType().Name + ".InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
        #endregion new with long as OID

        #endregion internal Find implementation

        #region internal FindServerObject implementation

        #region obsolete with int as OID
        /// <summary>Return's this instance as IProxyServerObject, if this instance is a persistent IProxyServerObject - OR - an internal collection item or child server object (if OID matches)</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }
        #endregion obsolete with int as OID

        #region new with long as OID
        /// <summary>Return's this instance as IProxyServerObject, if this instance is a persistent IProxyServerObject - OR - an internal collection item or child server object (if OID matches)</summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject obj = null;

                // Unlike the deep search, the DrawPoints collection's own OID is not compared
                // here; only what its InternalFindServerObject returns counts.
                if (this.OID_Long == nServerObjectId)
                {
                    return this;
                }

                if (_fieldDrawPoints != null)
                {
                    obj = ((InternalIObject)_fieldDrawPoints).InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                // trigger own contained miscellaneous collection(s) and subclasses recursively (if OID matches, return that instance)
                obj = this.OnInternalFindServerObject(nServerObjectId);

                return obj;
            }
            catch (Exception exp)
            {
                Logger.DoLog(GetType().Name + ".InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
        #endregion new with long as OID

        #endregion internal FindServerObject implementation

        #region internal GetChildServerObjects implementation

        /// <summary>Return's dictionary of child IServerObjects, if this instance is a persistent IServerObject - OR -  an internal collection item or IServerObjects</summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

		#endregion internal GetChildServerObjects implementation

		#region internal GetChildSubObjects implementation

		/// <summary>
		/// Return's list of child IObjects of contained collection items and child objects, if there are any
		/// </summary>
		public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
		{
		}

		#endregion internal GetChildSubObjects implementation

		#region internal IsReferencedInHierachy

		#region obsolete with int as OID
		/// <summary>Returns true of this instance or child / miscellaneous collection item / subclassed object (deep).</summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }
        #endregion obsolete with int as OID

        #region new with long as OID
        /// <summary>Returns true of this instance or child / miscellaneous collection item / subclassed object (deep).</summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Same order as InternalFindObjectDeep: this OID, the collection's OID, a deep
                // check of its items, then the OnInternalIsReferencedInHierarchy hook.
                if (this.OID_Long == nOid)
                {
                    return true;
                }

               if (_fieldDrawPoints != null)
                {
                    if (_fieldDrawPoints.OID_Long == nOid)
                    {
                        return true;
                    }

                    if (((InternalIObject)_fieldDrawPoints).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // trigger own contained miscellaneous collection(s) and subclasses recursively
                // (if OID matches, return true)
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exp)
            {
                Logger.DoLog(GetType().Name + ".InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
        #endregion new with long as OID

        #endregion internal IsReferencedInHierachy

        #endregion internal ObjectFinderBase / ideal workflow

        #endregion Internal methods

        #region Fields

        /// <summary>
        /// The size and offset fields are written only in LoadData and read by the matching
        /// properties; they stay 0 until data arrives.
        /// </summary>
        private double _fieldSizeX; // default value: 0
        private double _fieldSizeY; // default value: 0
        private double _fieldSizeZ; // default value: 0
        private double _fieldOffsetZeroPointX; // default value: 0
        private double _fieldOffsetZeroPointY; // default value: 0
        private double _fieldOffsetZeroPointZ; // default value: 0
        /// <summary>
        /// Created by LoadData and null before it runs, which is why every find method checks it.
        /// </summary>
        private DictionaryProxy<int, Point3d> _fieldDrawPoints;
        /// <summary>
        /// Holds the enum's zero value until LoadData casts the data value into it.
        /// </summary>
        private InspectionSystemSubclass _fieldSubclass; // default value: Undefined

		#endregion Fields
    }

    #endregion
}
