/*
 * Holds the tape settings of a fixed reserve as a client-side proxy whose values are read-only
 * copies filled from a business data object. Each constructor sets the parent, loads data (except
 * the association-only one) and then registers with the parent's cache. The plain properties
 * return cached fields, TypeRef resolves its linked type lazily from a coupler, and `type` and
 * GetOffset ask the remote service directly through a channel using the session's retry loop. The
 * public hierarchy searches wrap the Internal* versions with logging. Those visit this object,
 * then Fiducials, DefaultPickupOffset and TypeRef, then the On* hooks. Undo swaps a field with the
 * stored value so the same operation can be applied again.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Serialize;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Common;
    using Cyretix.As.Oib.SiplacePro.Proxy.Event;
    using Cyretix.As.Oib.SiplacePro.Contracts.Common;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

    using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyData = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Data;
    using BusinessData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using ContractData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;



    /// <summary>
    /// Specifies tape settings for a fixed reserve
    /// </summary>
    [Serializable]
    public sealed partial class TapeFixedReserve : NonServerObjectBase, 
               System.Runtime.Serialization.IDeserializationCallback,
               IProxy,
               Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region Properties
        
        /// <summary>
        /// ID has no setter; its value changes only through LoadData or Undo, and stays 0 on an
        /// object built from an association alone.
        /// </summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Identifies type equipment for download purposes.  For internal use.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int ID { get { return _fieldID; } }

        /// <summary>
        /// Backing field for ID, written by LoadData from the business data and swapped by Undo.
        /// </summary>
        private int _fieldID = 0;
        
        
        /// <summary>
        /// Read-only flag copied from the business data on each LoadData; false until the first
        /// load.
        /// </summary>
        [DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool ComponentIsFixed { get { return _fieldComponentIsFixed; } }

        /// <summary>
        /// Backing field for ComponentIsFixed, also swapped by Undo with a value that must be a
        /// boxed bool.
        /// </summary>
        private bool _fieldComponentIsFixed = false;
        
        
        /// <summary>
        /// The RangeValue attribute only declares 0 to 360000; the getter returns the field as
        /// loaded, and LoadData and Undo copy values in without checking that range.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 360000)]
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int CycleTime { get { return _fieldCycleTime; } }

        /// <summary>
        /// Backing field for CycleTime; Undo casts the stored value with (int), so it must be a
        /// boxed int.
        /// </summary>
        private int _fieldCycleTime = 0;
        
        
        /// <summary>
        /// Read-only copy of the service value, refreshed only when LoadData runs again.
        /// </summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int HeadWaitTime { get { return _fieldHeadWaitTime; } }

        /// <summary>
        /// Backing field for HeadWaitTime, swapped by Undo like the other primitive fields.
        /// </summary>
        private int _fieldHeadWaitTime = 0;
        
        
        /// <summary>
        /// Returns the OffsetX copied at the last LoadData; GetOffset fetches fresh X, Y and Z from
        /// the service but does not write them into these fields.
        /// </summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetX { get { return _fieldOffsetX; } }

        /// <summary>
        /// Backing field for OffsetX; Undo casts its stored value with (double).
        /// </summary>
        private double _fieldOffsetX = 0.0;
        
        
        /// <summary>
        /// Cached Y offset from the last load, independent of the values returned by GetOffset.
        /// </summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetY { get { return _fieldOffsetY; } }

        /// <summary>
        /// Backing field for OffsetY, swapped by Undo as a double.
        /// </summary>
        private double _fieldOffsetY = 0.0;
        
        
        /// <summary>
        /// Cached Z offset from the last load, independent of the values returned by GetOffset.
        /// </summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetZ { get { return _fieldOffsetZ; } }

        /// <summary>
        /// Backing field for OffsetZ, swapped by Undo as a double.
        /// </summary>
        private double _fieldOffsetZ = 0.0;
        
        
        /// <summary>
        /// Fiducials is null until LoadData runs; the constructor that takes only an association
        /// never loads data, so there it stays null.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Fiducial", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        public ListProxy<Fiducial> Fiducials
        {
            // Returns the list built by the most recent LoadData; a later load swaps in a new
            // list, so references held by callers keep the old one.
            get { return _fieldFiducials; }
        }
        
        /// <summary>
        /// Replaced, not cleared, on every LoadData.
        /// </summary>
        private ListProxy<Fiducial> _fieldFiducials;

        
        /// <summary>
        ///  Pickup Offset
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Pickup Offset")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public PickupOffset DefaultPickupOffset
        {
            // Null when the last loaded data carried no DefaultPickupOffset.
            get { return _fieldDefaultPickupOffset; }
        }

        /// <summary>
        /// Kept across loads when the incoming offset has the same OID and object type, so it can
        /// be reloaded in place.
        /// </summary>
        private PickupOffset _fieldDefaultPickupOffset;
        
        
        /// <summary>
        /// Use Type object property to maintain a connection to a 'type' 
        /// object, which generally defined physical attributes of 
        /// an object (e.g., IFiducialType for Fiducial) 
        /// as it exists at the time the link is established (e.g., static copy).
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined physical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public TapeFixedReserveType TypeRef
        {
            // Resolves the linked type lazily: nothing is fetched until the first read, and the
            // result is cached in _fieldTypeRef.
            get
            {
                // Once resolved, the same instance is returned until LoadData clears the cache.
                if (_fieldTypeRef != null)
                    return _fieldTypeRef;

                // Only a loaded coupler is resolved; with an unloaded coupler the getter returns
                // null and tries again on the next read.
                if (_fieldTypeRefId.IsLoaded)
                    _fieldTypeRef = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<TapeFixedReserveType>(SessionInstance, _fieldTypeRefId);

                // May be null when the coupler is not loaded or resolution yields nothing.
                return _fieldTypeRef;
            }
        }
        
        /// <summary>
        /// Cache for TypeRef; LoadData resets it to null so a changed coupler is resolved afresh.
        /// </summary>
        private TapeFixedReserveType _fieldTypeRef;
        /// <summary>
        /// Holds the identity of the linked type; the instance itself is cached in _fieldTypeRef.
        /// </summary>
        private readonly Coupler _fieldTypeRefId = new Coupler();

        /// <summary>
        /// Gets the value of the TL_BISIPS:TAPEFIXEDRESERVE.TYPE property from the service.
        /// Use Type object property to maintain a connection to a 'type' 
        ///  object, which generally defined physical attributes of 
        ///  an object (e.g., IFiducialType for Fiducial) 
        ///  as it exists at the time the link is established (e.g., static copy).
        /// </summary>
        /// <returns>Return a valid <see cref="TapeFixedReserveType"/> object.</returns>
        [Model(false)]
        public TapeFixedReserveType type
        {
            // Unlike TypeRef, this getter goes to the service on every read and keeps no cache.
            get
            {
                // Stays null unless the service returns an object.
                TapeFixedReserveType rval = null;

                // Raw contract object from the service, converted to a proxy after the loop.
                BusinessData.TapeFixedReserveType channelReturn = null;
                // Passed by ref to the helpers below so they can change the count; the loop ends
                // on success, on a rethrown exception, or when retry reaches
                // MaxNumberOfRetryAttempts.
                int retry = 0;
                // If the attempts run out, channelReturn remains null and the getter returns null
                // instead of throwing.
                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the service is marked dead and the session is not initializing,
                        // this pass checks liveness instead of calling the service.
                        if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                        {
                            // The liveness check may change retry, which is how this branch counts
                            // toward the retry limit.
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        }
                        else
                        {
                            // The object is identified to the service by OID, ParentId and
                            // ServerObjectId together.
                            channelReturn = GetChannel().get_typeNi(OID, ParentId, ServerObjectId);
                            // A successful call marks the service alive, so later calls skip the
                            // liveness check.
                            SessionInstance.IsServiceAlive = true;
                            // Leaves the retry loop on the first successful reply.
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Communication failures are handed to the helper with the retry counter
                        // instead of propagating, so the loop can try again.
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        // Socket failures are handled the same way as communication failures.
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged and rethrown, which ends the loop at once.
                        Logger.DoLog("TapeFixedReserve:ProxyBiz.TapeFixedReserveType type: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                
                // Converts the contract object into a session proxy; GetOrCreateServer is given
                // the session, so an instance already known to it may be returned.
                if (channelReturn != null)
                    rval = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServer<BusinessData.TapeFixedReserveType, TapeFixedReserveType>(SessionInstance, channelReturn);


                return rval;
            }
        }

        #endregion Properties

        #region Serialization

        /// <summary>
        /// Runs after the runtime has deserialized the object: binds it to the session used for
        /// deserialization, registers it in that session's cache, then restores parent links.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set first, because the cache registration below reads _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are put into the static non-server cache, and only when a
            // session is available.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent links are restored last, after the session binding.
            SetParentsAfterDeserialization();
        }

        #endregion Serialization

        #region Methods

        /// <summary>
        /// Retrieves the Offset x, y and z properties that represent the
        ///  distance between the part and fiducial teach locations at once,
        ///  instead of retrieving each one of them individually.
        /// </summary>
        /// <param name="pdX">Parameter out type is <see cref="double"/>
        /// </param>
        /// <param name="pdY">Parameter out type is <see cref="double"/>
        /// </param>
        /// <param name="pdZ">Parameter out type is <see cref="double"/>
        /// </param>
        public void GetOffset(out double pdX, out double pdY, out double pdZ)
        {
            // The outer try logs and rethrows anything that escapes, including errors thrown by
            // TransactionScope or Commit.
            try
            {
                // Service results are received into locals and copied to the out parameters after
                // the loop.
                double x = 0;
                double y = 0;
                double z = 0;
                // Out parameters get zero first, so if every attempt fails with a handled
                // communication error the caller receives 0, 0, 0 rather than an exception.
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                // The scope is bound to the session; Commit is reached only if the loop ends
                // without an unhandled exception, otherwise the scope is disposed without it.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    // Same retry pattern as the `type` getter: the counter is passed by ref to the
                    // helpers and the loop stops at MaxNumberOfRetryAttempts.
                    int retry = 0;
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // A dead service outside initialization leads to a liveness check
                            // instead of the remote call.
                            if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else
                            {
                                // One remote call returns all three offsets instead of three
                                // separate property reads.
                                this.GetChannel().GetOffset(OID, ParentId, ServerObjectId, out x, out y, out z);
                                // Marks the service alive after a successful call.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Handled communication errors stay in the loop; unlike the `type`
                            // getter, other exceptions here go straight to the outer catch.
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, ex, SessionInstance);
                        }
                    }
                    // Runs even when no attempt succeeded, in which case the values are the zeros
                    // set above.
                    pdX = x;
                    pdY = y;
                    pdZ = z;
                    // The scope is committed whether or not the service call succeeded, as long as
                    // no exception escaped the loop.
                    scope.Commit();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserve.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Fetches a channel for the ITapeFixedReserve contract from the session manager on each
        /// call; nothing is cached in this object.
        /// </summary>
        private ITapeFixedReserve GetChannel()
        {
            return SessionManager.GetChannel<ITapeFixedReserve>("ITapeFixedReserve", SessionInstance);
        }

        /// <summary>
        /// Exposes the service channel, not this object, to callers that use the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        #endregion Methods

        #region Identity and Hierarchy Implementation
   
        /// <summary>
        /// Returns TapeFixedReserve for the associate OID.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>IObject with the object having the specified OID</returns>
        public override IObject FindObject(int nOid)
        {
            // Stays null if InternalFindObject throws, so the finally block logs "did not find"
            // right after the error is logged.
            IObject returnObject = null;

            // The start message is written only at debug level, while the outcome in the finally
            // block is logged on every call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TapeFixedReserve[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                // InternalFindObject matches this object's OID and then asks the hook; child
                // objects are not searched.
                returnObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserve.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    // Logs the runtime type name of the object that was found.
                    Logger.DoLog("TapeFixedReserve[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("TapeFixedReserve[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return returnObject;
        }

        /// <summary>
        /// Returns TapeFixedReserve contained within object.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>IObject with the object having the specified OID</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            // Stays null if the deep search throws, so the finally block then logs "did not find".
            IObject returnObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TapeFixedReserve[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                // Unlike FindObject, this also searches Fiducials, DefaultPickupOffset and
                // TypeRef.
                returnObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserve.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("TapeFixedReserve[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("TapeFixedReserve[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return returnObject;
        }
        /// <summary>
        /// Checks the dictionary for null before anything else, so no logging happens for a null
        /// argument.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new System.ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TapeFixedReserve[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                // InternalGetChildServerObjects below has an empty body, so the dictionary is
                // returned unchanged.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserve.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count is the size of the caller's dictionary, which this object does
                // not add to.
                Logger.DoLog("TapeFixedReserve[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                    bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        /// <summary>
        /// A null list is rejected with ArgumentNullException before delegating.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
                throw new System.ArgumentNullException("childObjects");

            try
            {
                // InternalGetChildSubObjects below is empty, so no child objects are added to the
                // list.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserve.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns TapeFixedReserve for the associate server hierarchy ID.
        /// </summary>
        /// <param name="nServerObjectId">Hierarchical ID of the object to find.</param>
        /// <returns>IObject with the object having the specified hierarchical ID</returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Stays null when nothing matches or the search throws.
            IObject returnObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TapeFixedReserve[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                // Matches by server hierarchy ID, not OID; this object's own IDs are not compared.
                returnObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserve.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("TapeFixedReserve[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("TapeFixedReserve[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return returnObject;
        }

        /// <summary>
        /// Searches the hierarchy for an object with the given OID.
        /// </summary>
        /// <param name="nOid">OID of the object to search.</param>
        /// <returns>bool indicating whether the OID was found in the hierarchy.</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Stays false if the search throws, so the finally block logs false right after the
            // error.
            bool returnVal = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TapeFixedReserve[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                // Checks this object, the Fiducials list, DefaultPickupOffset and an already
                // resolved TypeRef, then the hook.
                returnVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserve.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result is logged on every call, not just at debug level.
                Logger.DoLog("TapeFixedReserve[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnVal, OID);
            }

            return returnVal;
        }

        #endregion Identity and Hierarchy Implementation

        #region  Constructors

        // Proxy default constructor
        internal TapeFixedReserve() { }
        
        /// <summary>
        /// Creation of Proxy from Business Object (if one does not already exist)
        /// </summary>
        /// <param name="data">Business Object used to create initial proxy values</param>
        /// <param name="parent">Parent Object</param>
        /// <param name="session">Associated SiplaceProSession</param>
        internal TapeFixedReserve(BusinessData.TapeFixedReserve data, Architecture.Interfaces.IObject parent, Session session)
            : base(session)
        {
            // The parent is set first, then fields are filled from the data, and only then is the
            // object added to the parent's cache.
            this.SetParent(parent, false, true);
            
            // LoadData also registers the object in the session's static cache under its OID.
            this.LoadData(data);

            // Registration with the parent comes last, after the object has its OID.
            this.AddToServerObjectSubObjectCache(parent);
            
        }
        /// <summary>
        /// Creation of Proxy from Association
        /// </summary>
        /// <param name="parent">Parent Object</param>
        /// <param name="aid">Association Id describing association to parent object</param>
        /// <param name="session">Associated SiplaceProSession</param>
        internal TapeFixedReserve(IObject parent, Types.AssociationId aid, Session session)
            : base(session)
        {
            // Builds a proxy from an association only: no data is loaded, so every field keeps its
            // default and Fiducials stays null.
            this.SetParent(parent, false, true);
            // Stores the association ID describing how this object hangs under its parent.
            this._aid = aid;
            // Marked loaded even though no values came from the service.
            this.IsLoaded = true;


            // Registers with the parent's cache, as the other constructors do.
            this.AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Creation of Proxy from Business Object and related association (if one does not already exist)
        /// </summary>
        /// <param name="data">Business Object used to create initial proxy values</param>
        /// <param name="parent">Parent Object</param>
        /// <param name="aid">Association Id describing association to parent object</param>
        /// <param name="session">Associated SiplaceProSession</param>
        internal TapeFixedReserve(BusinessData.TapeFixedReserve data, Architecture.Interfaces.IObject parent, Types.AssociationId aid, Session session)
            : base(session)
        {
            // Same sequence as the data-only constructor, with the association ID recorded after
            // loading.
            this.SetParent(parent, false, true);

            this.LoadData(data);
            // Set after LoadData.
            this._aid = aid;

            // Registration with the parent comes last, after the object has its OID and
            // association ID.
            this.AddToServerObjectSubObjectCache(parent);
        }

        // Proxy LoadData(BusinessData)
        internal override void LoadDataFromBase(ContractData.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is ignored without error, leaving the object
            // unchanged.
            BusinessData.TapeFixedReserve derivedData = data as BusinessData.TapeFixedReserve;
            if (derivedData != null)
            {
                // Delegates to the typed overload below, which does the actual copy.
                this.LoadData(derivedData);
            }
        }
         
        internal void LoadData(BusinessData.TapeFixedReserve data)
        {
            // All field updates happen under LockObject, so two loads on the same object cannot
            // interleave.
            lock (this.LockObject)
            {
                // data is dereferenced here, so null data throws before any state changes.
                Logger.DoLog("Loading TapeFixedReserve with OID: {0}", data.OID);

                // An object that is already loaded and flagged as a resource object returns here
                // with nothing changed.
                if (this.IsLoaded && this.IsResourceObject)
                    return;

                // Cleared while fields are being replaced and set again at the end; if an
                // exception escapes midway it stays false.
                this.IsLoaded = false;

                // A negative OID that the session's MapOids contains is replaced by its mapped
                // value, and the change is written into data itself. For example, if -5 maps to
                // 1234, both data.OID and this object's OID become 1234. A negative OID with no
                // mapping is kept as it is.
                if (data.OID < 0)
                {
                    if (this.SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = this.SessionInstance.MapOids[data.OID];
                    }
                }
                            
                // The possibly remapped OID is applied before the cache registration below, which
                // keys on OID.
                this.SetOid(data.OID);
                _fieldID = data.ID;
                _fieldComponentIsFixed = data.ComponentIsFixed;
                _fieldCycleTime = data.CycleTime;
                _fieldHeadWaitTime = data.HeadWaitTime;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                // The base class loads its own part of the data after the fields of this class
                // have been copied.
                base.LoadData(data);

                // After this, the object counts as a resource object for the early return above
                // and for OnDeserialization.
                this.SetAsResourceObject();
                // Registers this instance in the session cache under its current OID.
                SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);

                // A fresh list is created on every load, so fiducials from an earlier load are
                // dropped rather than merged.
                _fieldFiducials = new ListProxy<Fiducial>(SessionInstance, this, false, false);
                if (data.Fiducials != null)
                { 
                    foreach(BusinessData.Fiducial element in data.Fiducials)
                    {
                        // The helper may hand back an existing instance from the session instead
                        // of a new one.
                        Fiducial proxyFiducial = ObjectInstanceHelper.GetOrCreateStaticNonserver<BusinessData.Fiducial, Fiducial>(SessionInstance, element, _fieldFiducials);
                        // Add all objects even those that are null.
                        _fieldFiducials.AddInternal(proxyFiducial, -1);
                    }
                
                }

                // Without incoming data the offset is cleared; with data, the existing instance is
                // reused when possible.
                if (data.DefaultPickupOffset != null)
                { 
                    // Reuse needs both the same OID and the same object type. For example, an
                    // existing offset with OID 7 and data with OID 7 of the same type is reloaded
                    // in place, while OID 8 or a different type gets a new or cached instance from
                    // the helper.
                    if (_fieldDefaultPickupOffset != null && _fieldDefaultPickupOffset.OID == data.DefaultPickupOffset.OID && (int)_fieldDefaultPickupOffset.ObjectType == data.DefaultPickupOffset.ObjectType_Int)
                    {
                        // Reloading in place keeps the same PickupOffset instance, so references
                        // held elsewhere see the new values.
                        _fieldDefaultPickupOffset.LoadData(data.DefaultPickupOffset);
                    }
                    else
                    {
                        // The last argument is passed as false; the helper creates or returns the
                        // instance with this object as parent.
                        _fieldDefaultPickupOffset = ObjectInstanceHelper.GetOrCreateNonserver<BusinessData.PickupOffset, PickupOffset>(SessionInstance, data.DefaultPickupOffset, this, false);
                    }
                }
                else
                {
                    // Clears any offset kept from an earlier load.
                    _fieldDefaultPickupOffset = null;
                }

                // Only the coupler ID is stored here; the linked type is not fetched during the
                // load.
                _fieldTypeRefId.SetOID(data.TypeRef, SessionInstance);
                // Dropping the cache makes the next TypeRef read or deep search resolve the new
                // coupler.
                _fieldTypeRef = null;

                // Marks the load complete; only reached when every step above has succeeded.
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Intentionally empty override: calling Reload on this object has no effect.
        /// </summary>
        public override void Reload()
        {
        }
        #endregion Constructors
       
        #region Undo Operations
        /// <summary>
        /// Applies only the first property of the operation. The current field value is swapped
        /// with the stored one and written back into the operation. For example, with CycleTime 200
        /// and a stored value of 100, the field becomes 100 and the operation then holds 200, so
        /// applying it again restores 200.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Indexing at 0 assumes the operation holds at least one property.
            UndoProperty prop = operation[0];
            Types.PropertyId propId = prop.Id;
            // Boxed value to restore; its runtime type must match the target field or the cast in
            // the matching case throws.
            object value = prop.Value;
            switch (propId)
            {
                case Types.PropertyId.TapeFixedReserve_ID:
                    // Logs the current field value before the swap, followed by the value about to
                    // be restored.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldID + "] Orig Value = [" + value + "].", "Undo");
                    // Keeps the old value boxed so it can be handed back to the operation after
                    // the swap.
                    object tempID = _fieldID;
                    _fieldID = (int)value;
                    value = tempID;
                    break;
                case Types.PropertyId.TapeFixedReserve_ComponentIsFixed:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldComponentIsFixed.ToString() + "] Orig Value = [" + value + "].", "Undo");
                    object tempComponentIsFixed = _fieldComponentIsFixed;
                    _fieldComponentIsFixed = (bool)value;
                    value = tempComponentIsFixed;
                    break;
                case Types.PropertyId.TapeFixedReserve_CycleTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldCycleTime + "] Orig Value = [" + value + "].", "Undo");
                    object tempCycleTime = _fieldCycleTime;
                    _fieldCycleTime = (int)value;
                    value = tempCycleTime;
                    break;
                case Types.PropertyId.TapeFixedReserve_HeadWaitTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldHeadWaitTime + "] Orig Value = [" + value + "].", "Undo");
                    object tempHeadWaitTime = _fieldHeadWaitTime;
                    _fieldHeadWaitTime = (int)value;
                    value = tempHeadWaitTime;
                    break;
                case Types.PropertyId.TapeFixedReserve_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldOffsetX + "] Orig Value = [" + value + "].", "Undo");
                    object tempOffsetX = _fieldOffsetX;
                    _fieldOffsetX = (double)value;
                    value = tempOffsetX;
                    break;
                case Types.PropertyId.TapeFixedReserve_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldOffsetY + "] Orig Value = [" + value + "].", "Undo");
                    object tempOffsetY = _fieldOffsetY;
                    _fieldOffsetY = (double)value;
                    value = tempOffsetY;
                    break;
                case Types.PropertyId.TapeFixedReserve_OffsetZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldOffsetZ + "] Orig Value = [" + value + "].", "Undo");
                    object tempOffsetZ = _fieldOffsetZ;
                    _fieldOffsetZ = (double)value;
                    value = tempOffsetZ;
                    break;
                // Any other property ID is passed to OnCustomUndo, and whatever it returns becomes
                // the value stored back in the operation.
                default:
                    value = OnCustomUndo(propId, value);
                    break; 
            }
            // Writing the swapped value back is what lets the same operation reverse this undo.
            prop.Value = value;
        }

        #endregion

        #region Implementation of Abstract Methods derived from BaseClasses

        /// <summary>
        /// Shallow search: matches only this object's OID, then defers to the hook; contained
        /// objects are never visited.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                if (this.OID == nOid)
                {
                    return this;
                }

                IObject returnObject = null;
                // Whatever the hook returns, including null, is the result.
                returnObject = OnInternalFindObject(nOid);
                return returnObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserve.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches this object, then Fiducials, DefaultPickupOffset and TypeRef in that order,
        /// then the hook; the first match wins. Inside each child, its contents are searched before
        /// its own OID is compared.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject returnObject = null;
                if (this.OID == nOid)
                {
                    return this;
                }
                if (_fieldFiducials != null)
                {
                    // The list is searched through its internal interface before its own OID is
                    // compared.
                    returnObject = ((InternalIObject)_fieldFiducials).InternalFindObjectDeep(nOid);
                    if (returnObject != null) { return returnObject; }

                    if (((IObject)_fieldFiducials).OID == nOid)
                    {
                        return _fieldFiducials;
                    }
                }
                if (_fieldDefaultPickupOffset != null)
                {
                    // The pickup offset's contents are searched before its own OID.
                    returnObject = ((InternalIObject)_fieldDefaultPickupOffset).InternalFindObjectDeep(nOid);
                    if (returnObject != null) { return returnObject; }

                    if (((IObject)_fieldDefaultPickupOffset).OID == nOid)
                    {
                        return _fieldDefaultPickupOffset;
                    }
                }
                // Resolves TypeRef lazily as the getter does, so the deep search can reach a type
                // not read yet; the resolved instance stays cached afterwards.
                if (_fieldTypeRef == null && _fieldTypeRefId.IsLoaded)
                    _fieldTypeRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TapeFixedReserveType>(SessionInstance, _fieldTypeRefId);
                if (_fieldTypeRef != null)
                {
                    returnObject = ((InternalIObject)_fieldTypeRef).InternalFindObjectDeep(nOid);
                    if (returnObject != null) { return returnObject; }

                    if (((IObject)_fieldTypeRef).OID == nOid)
                    {
                        return _fieldTypeRef;
                    }
                }

                // Only reached when none of the built-in members matched.
                returnObject = OnInternalFindObjectDeep(nOid);
                return returnObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserve.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
   
        /// <summary>
        /// Looks for a server hierarchy ID among the contained objects; this object's own IDs are
        /// not compared.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject returnObject = null;
                if (_fieldFiducials != null)
                {
                    returnObject = ((InternalIObject)_fieldFiducials).InternalFindServerObject(nServerObjectId);
                    if (returnObject != null) { return returnObject; }
                }
                if (_fieldDefaultPickupOffset != null)
                {
                    returnObject = ((InternalIObject)_fieldDefaultPickupOffset).InternalFindServerObject(nServerObjectId);
                    if (returnObject != null) { return returnObject; }
                }
                // The linked type is matched by the coupler's OID compared against the server
                // object ID, without fetching anything unless it matches.
                if (_fieldTypeRefId.IsLoaded 
                    && _fieldTypeRefId.OID == nServerObjectId)
                {
                    // Resolves the type only on a match and caches it for TypeRef.
                    if (_fieldTypeRef == null)
                        _fieldTypeRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TapeFixedReserveType>(SessionInstance, _fieldTypeRefId);
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldTypeRef.ObjectType);
                    return _fieldTypeRef;
                }

                // Only reached when no contained object and no coupler matched.
                returnObject = OnInternalFindServerObject(nServerObjectId);
                return returnObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserve.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Intentionally empty: this object contributes no child server objects.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }
        /// <summary>
        /// Intentionally empty: this object contributes no child sub-objects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
        }
        /// <summary>
        /// Visits the same members in the same order as the deep search, but TypeRef counts only
        /// when it is already cached, since this method does not resolve the coupler.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (this.OID == nOid)
                {
                    return true;
                }
                if (_fieldFiducials != null)
                {
                    // Each member's contents are checked before its own OID.
                    if (((InternalIObject)_fieldFiducials).InternalIsReferencedInHierarchy(nOid)){ return true; }

                    if (((IObject)_fieldFiducials).OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldDefaultPickupOffset != null)
                {
                    if (((InternalIObject)_fieldDefaultPickupOffset).InternalIsReferencedInHierarchy(nOid)){ return true; }

                    if (((IObject)_fieldDefaultPickupOffset).OID == nOid)
                    {
                        return true;
                    }
                }
                // A coupler that has not been resolved yet is skipped here and left to the hook.
                if (_fieldTypeRef != null)
                {
                    if (((InternalIObject)_fieldTypeRef).InternalIsReferencedInHierarchy(nOid)){ return true; }

                    if (((IObject)_fieldTypeRef).OID == nOid)
                    {
                        return true;
                    }
                }

                // Falls back to the hook once none of the built-in members match.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserve.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion Implementation of Abstract Methods derived from BaseClasses
    }
}
