/*
 * Client-side proxy for a fiducial type object held by a remote service. Each property setter
 * sends the new value over a channel fetched from SessionManager, records the previous value with
 * RollbackManager, and only then updates its local field. The typed properties read local fields
 * filled by LoadData, and every constructor and Reload pass server data through LoadData;
 * IsCustomObject and BaseResourceObjectId ask the server on every read instead. Server pushes
 * arrive through the Process*Notification methods, and IUndo.Undo swaps cached values without
 * contacting the server. Remote calls follow one pattern: a TransactionScope for writes, a lock on
 * LockObject, and a retry loop bounded by the session's MaxNumberOfRetryAttempts that checks
 * service liveness first.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using FiducialTypeData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType;
    using FiducialDIPFData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialDIPF;
    using ExternalLinkData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink;
    using CameraTypeData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType;
    using CameraBlobData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob;
    using NamedObjectBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase;
    using ObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
    using PropertyType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType;

    
    /// <summary>
    /// Serializable proxy that rebinds itself to a session after deserialization, exposes its
    /// service channel through IProxy and accepts undo operations through IUndo. Resource objects
    /// are treated as read-only: every value setter logs a warning and returns when
    /// IsResourceObject is true. The constructors without a Session argument call the base class's
    /// parameterless constructor; the others pass the given session to it.
    /// </summary>
    [Serializable]
    [SPIEditorAttribute("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed class FiducialType : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields
        /// <summary>
        /// Local copy of the base type id. LoadData, the setter after a successful server call,
        /// update notifications and Undo write it; the getter only reads it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs _fieldBaseTypeID;
        /// <summary>
        /// Aggregated child that holds the geometry. Assigning it sets this object as its parent
        /// and adds it to the sub-object cache; clearing it through the setter removes it from the
        /// named parent.
        /// </summary>
        private FiducialDIPF _fieldFiducialDIPF;
        /// <summary>
        /// Null until the first LoadData. It is created only once, and later loads merge records
        /// into the same instance, so a reference obtained from Comments stays valid across
        /// reloads.
        /// </summary>
        private DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Cached flag. It changes only through the setter, LoadData, update notifications or Undo.
        /// </summary>
        private bool _fieldSuppressLimitCheck;
        /// <summary>
        /// Null until the first LoadData. Like the comments dictionary, it is created once and then
        /// synchronised in place on later loads.
        /// </summary>
        private ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// Cached number. The 0 to 255 range appears only as metadata on the property.
        /// </summary>
        private int _fieldMCNumber;
        /// <summary>
        /// Cached vision type, written on the same paths as the other primitive fields.
        /// </summary>
        private FIDDIPFType _fieldFIDDIPFType;
        #endregion

        #region Property methods
        /// <summary>Returns or sets the value of the attribute/aggregation</summary>
        public String Comment
        {
            // The comment lives on the Identity object, not in a field of this proxy, so the
            // null-conditional access makes the getter yield null when there is no Identity.
            get { return Identity?.UserText; }
            // Writes straight to Identity.UserText. This proxy makes no channel call and records
            // no rollback entry for it.
            set { Identity.UserText = value; }
        }

        /// <summary>Returns or sets the base type id.</summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined)]
        [Documentation("BaseTypeID")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID
        {
            get { return _fieldBaseTypeID; }
            set
            {
                // A resource object cannot be modified here. The setter logs a warning and returns
                // without throwing, so a caller that ignores the log sees the old value unchanged.
                if (IsResourceObject)
                {
                    Logger.DoLog("FiducialType.BaseTypeID: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Assigning the current value does nothing: no transaction, no server call and no
                // rollback entry are created.
                if (_fieldBaseTypeID.Equals(value))
                {
                    return;
                }
                // The transaction scope wraps the whole retry loop. An exception that escapes the
                // loop leaves the using block before Commit, so the scope is disposed without
                // being committed.
                using (var l = new TransactionScope(SessionInstance))
                {
                    int nRetryCounter = 0;
                    // Taking LockObject serialises this write with LoadData, Reload and the other
                    // remote calls on the same proxy, which take the same lock.
                    lock (LockObject)
                    {
                        // This retry loop is shared by every remote call in the class. It ends by
                        // break after a successful call, by rethrowing a non-communication
                        // exception, or when the counter, passed by reference to the helper
                        // methods, reaches MaxNumberOfRetryAttempts.
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // If the session is marked dead and is not initialising, the
                                // liveness check is forced and the loop starts over without
                                // touching the server. The helper receives the counter by
                                // reference, so it can move it toward the limit.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    //Retry try section.
                                    continue;
                                }
                                // The enum crosses the channel as its int value. The server is
                                // updated before anything local, so a failing call leaves both the
                                // rollback log and the field untouched.
                                GetChannel().set_BaseTypeID_Int_Long(OID_Long, (int) value);
                                // The previous value is boxed and stored under this property's id.
                                // IUndo.Undo later gets it back in an operation and swaps it into
                                // the field.
                                RollbackManager.Set((object) _fieldBaseTypeID, PropertyId.FiducialType_BaseTypeID, this);
                                _fieldBaseTypeID = value;
                                // A successful call marks the service alive again, so the next
                                // remote call skips the forced liveness check.
                                SessionInstance.IsServiceAlive = true;
                                break; //Breaks the retry loop (while loop)
                            }
                            catch (CommunicationException cex)
                            {
                                // Communication and socket failures go to the helper together with
                                // the counter, and the loop runs again unless the counter has
                                // reached the limit.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception ends the setter at once: it is logged and
                                // rethrown unchanged, so neither the field nor the rollback log
                                // has been touched.
                                Logger.DoLog("FiducialType:ProxyBizTypes.ResourceIDs BaseTypeID: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    l.Commit();
                }
            }
        }

        /// <summary>Returns or sets the geometrical definition of the fiducial.</summary>
        [Documentation("Geometrical definition of the fiducial.")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]
        public FiducialDIPF FiducialDIPF
        {
            get { return _fieldFiducialDIPF; }
            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog("FiducialType.FiducialDIPF: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Values count as equal when the current child's Equals says so, or when both
                // sides are null. In either case nothing is sent to the server.
                if (((_fieldFiducialDIPF != null) && _fieldFiducialDIPF.Equals(value)) || ((_fieldFiducialDIPF == null) && (value == null)))
                {
                    return;
                }
                // The session check on the new child runs before the transaction scope and the
                // lock are taken.
                ValidateObjectSessionInstances(value);
                using (var l = new TransactionScope(SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    //Retry try section.
                                    continue;
                                }
                                // A non-null child is linked by its OID. After the rollback entry
                                // is recorded, the child gets this object as its parent and is
                                // added to the sub-object cache, the same steps Undo uses when it
                                // restores a child.
                                if (value != null)
                                {
                                    GetChannel().set_FiducialDIPF_Long(OID_Long, value.OID_Long);
                                    RollbackManager.Set(_fieldFiducialDIPF, PropertyId.FiducialType_FiducialDIPF, this);
                                    _fieldFiducialDIPF = value;
                                    _fieldFiducialDIPF.SetParent(this, false, true);
                                    _fieldFiducialDIPF.AddToServerObjectSubObjectCache(this);
                                }
                                else
                                {
                                    // Clearing sends a null OID. The old child is recorded for
                                    // rollback before it is removed from the named parent and the
                                    // field is set to null.
                                    GetChannel().set_FiducialDIPF_Long(OID_Long, null);
                                    RollbackManager.Set(_fieldFiducialDIPF, PropertyId.FiducialType_FiducialDIPF, this);
                                    // When there is no named server parent, the old child is
                                    // simply dropped from the field without being removed from any
                                    // parent.
                                    if (ServerParentNamed != null)
                                    {
                                        ServerParentNamed.RemoveSubObject(_fieldFiducialDIPF);
                                    }
                                    _fieldFiducialDIPF = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break; //Breaks the retry loop (while loop)
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FiducialType:ProxyBiz.FiducialDIPF FiducialDIPF: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    l.Commit();
                }
            }
        }

        /// <summary>Returns the collection of comments.</summary>
        [Documentation("Collection of comments for the FiducialType.")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, string> Comments
        {
            // Read-only property. The dictionary instance is never replaced after its creation;
            // for non-resource objects, changes made through it reach the server through the add,
            // remove and clear callbacks attached in LoadData.
            get { return _fieldComments; }
        }

        /// <summary>Returns or sets whether limit checks are suppressed.</summary>
        [DefaultValue(false)]
        [Documentation("If activated, 603 stations and greater will suppress limit checks on the fiducial.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool SuppressLimitCheck
        {
            get { return _fieldSuppressLimitCheck; }
            set
            {
                // Same guard, transaction and retry sequence as BaseTypeID.
                if (IsResourceObject)
                {
                    Logger.DoLog("FiducialType.SuppressLimitCheck: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                if (_fieldSuppressLimitCheck.Equals(value))
                {
                    return;
                }
                using (var l = new TransactionScope(SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    //Retry try section.
                                    continue;
                                }
                                // The bool is sent as is, then boxed for the rollback entry before
                                // the field changes.
                                GetChannel().set_SuppressLimitCheck_Long(OID_Long, value);
                                RollbackManager.Set((object) _fieldSuppressLimitCheck, PropertyId.FiducialType_SuppressLimitCheck, this);
                                _fieldSuppressLimitCheck = value;
                                SessionInstance.IsServiceAlive = true;
                                break; //Breaks the retry loop (while loop)
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FiducialType:bool SuppressLimitCheck: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    l.Commit();
                }
            }
        }

        /// <summary>Returns the collection of references to external documents.</summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ExternalLink> ExternalLinks
        {
            // Null before the first LoadData. Callers edit the list itself, and the five list
            // callbacks send those edits to the server for non-resource objects.
            get { return _fieldExternalLinks; }
        }

        /// <summary>Returns whether the object is a custom object.</summary>
        [Model(false)]
        public bool IsCustomObject
        {
            get
            {
                // Not cached: every read asks the server. Without a session, or when every attempt
                // fails with a communication error, the result stays false.
                bool retValue = false;
                int nRetryCounter = 0;
                if (SessionInstance != null)
                {
                    // The read takes the lock but opens no TransactionScope, since it writes
                    // nothing.
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    //Retry try section.
                                    continue;
                                }
                                // A successful read marks the service alive in the same way the
                                // setters do.
                                retValue = GetChannel().get_IsCustomObject_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break; //Breaks the retry loop (while loop)
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FiducialType:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return retValue;
            }
        }

        /// <summary>Returns the id of the base resource object.</summary>
        [Model(false)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseResourceObjectId
        {
            get
            {
                // Undefined is the starting value, so callers also get Undefined when there is no
                // session or every attempt fails.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs retValue = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined;
                int nRetryCounter = 0;
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    //Retry try section.
                                    continue;
                                }
                                // The server returns an int that is cast straight to the enum. An
                                // int with no named member still becomes an enum value without an
                                // error.
                                retValue = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs) GetChannel().get_BaseResourceObjectId_Int_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break; //Breaks the retry loop (while loop)
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FiducialType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return retValue;
            }
        }

        /// <summary>Returns or sets the fiducial number.</summary>
        [RangeValue(0, 255)]
        [DefaultValue(0)]
        [Documentation("Assign the fiducial number/name (for MC-compatibility). Extended property which automatically creates the Alias as well.")]
        [Model(true)]
        public int MCNumber
        {
            get { return _fieldMCNumber; }
            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog("FiducialType.MCNumber: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // An unchanged number returns early and so also skips the Identity reload below.
                if (_fieldMCNumber.Equals(value))
                {
                    return;
                }
                using (var l = new TransactionScope(SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    //Retry try section.
                                    continue;
                                }
                                // The 0 to 255 bound is declared by RangeValue metadata; this
                                // setter passes the int to the server without checking it.
                                GetChannel().set_MCNumber_Long(OID_Long, value);
                                RollbackManager.Set((object) _fieldMCNumber, PropertyId.FiducialType_MCNumber, this);
                                _fieldMCNumber = value;
                                SessionInstance.IsServiceAlive = true;
                                break; //Breaks the retry loop (while loop)
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FiducialType:int MCNumber: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    l.Commit();
                }
                // Reached only after a real change has gone through the transaction and the lock
                // has been released. Resource objects and unchanged values return before this
                // point, and an exception from the loop skips it.
                OnBusinessRuleCheckSetMCNumber();
            }
        }

        /// <summary>Returns or sets the DIPF type.</summary>
        [DefaultValue(FIDDIPFType.Undefined)]
        [Documentation("Enumeration that defines a DIPFType used by the SIPLACE Vision System.")]
        [Model(true)]
        public FIDDIPFType FIDDIPFType
        {
            get { return _fieldFIDDIPFType; }
            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog("FiducialType.FIDDIPFType: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                if (_fieldFIDDIPFType.Equals(value))
                {
                    return;
                }
                using (var l = new TransactionScope(SessionInstance))
                {
                    int nRetryCounter = 0;
                    lock (LockObject)
                    {
                        while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    //Retry try section.
                                    continue;
                                }
                                // As with BaseTypeID, the enum goes to the server as an int and is
                                // stored boxed, as the enum, in the rollback entry.
                                GetChannel().set_FIDDIPFType_Int_Long(OID_Long, (int) value);
                                RollbackManager.Set((object) _fieldFIDDIPFType, PropertyId.FiducialType_FIDDIPFType, this);
                                _fieldFIDDIPFType = value;
                                SessionInstance.IsServiceAlive = true;
                                break; //Breaks the retry loop (while loop)
                            }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FiducialType:ProxyBizTypes.FIDDIPFType FIDDIPFType: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    l.Commit();
                }
            }
        }

        /// <summary>
        /// Returns a list of all Camera Types and Blobs
        /// Custom code tag is here to allow for adjusting of the 
        /// signature.
        /// </summary>
        /// <returns>List of all Camera Types and associated Blobs</returns>
        public Dictionary<KeyValuePair<CameraType, BlobVisionType>, CameraBlob> GetCameraTypesAndBlobs()
        {
            // A new dictionary is built on every call from a single server query. Unlike the
            // setters, this method has no retry loop, no liveness check and no transaction, so a
            // communication error reaches the caller directly.
            var listCameraTypesAndBlobss = new Dictionary<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>();

            lock (LockObject)
            {
                // Each server entry is keyed by a pair of camera type data and an int blob type,
                // and its value is the blob data.
                foreach (var kvp in GetChannel().GetCameraTypesAndBlobs_Int_Long(OID_Long))
                {
                    // The camera type is resolved as a shared static object by its data, while the
                    // blob is fetched or created as a non-server object with this fiducial type as
                    // its owner.
                    CameraType myKeyCameraType = ObjectInstanceHelper.GetOrCreateStatic<CameraTypeData, CameraType>(this.SessionInstance, kvp.Key.Key);
                    BlobVisionType myKeyBlobVisionType = (BlobVisionType)kvp.Key.Value;
                    CameraBlob myValueCameraBlob = ObjectInstanceHelper.GetOrCreateNonserver<CameraBlobData, CameraBlob>(this.SessionInstance, kvp.Value, this, false);
                    // An entry whose camera type or blob cannot be resolved is dropped without
                    // notice rather than stored with a null part.
                    if (myKeyCameraType != null && myValueCameraBlob != null)
                    {
                        // Dictionary.Add throws ArgumentException if two server entries resolve to
                        // the same camera type and blob type pair.
                        listCameraTypesAndBlobss.Add(new KeyValuePair<CameraType, BlobVisionType>(myKeyCameraType, myKeyBlobVisionType), myValueCameraBlob);
                    }
                }
            }

            return listCameraTypesAndBlobss;
        }
	    /// <summary>
	    /// Attaches a blob to this fiducial type on the server for one camera type and blob vision
	    /// type. Only communication and socket errors are retried inside the loop. Any other
	    /// exception leaves the loop, skips Commit, and is logged and rethrown by the outer catch,
	    /// which also covers the hook that runs after Commit.
	    /// </summary>
	    public void PutCameraBlob(CameraBlob pCameraBlob, CameraType pCameraType, BlobVisionType nType)
	    {
	        try
	        {
	            // Null arguments become null OIDs. The OIDs and the int type are computed once,
	            // before the retry loop, so every attempt sends the same values.
	            long? nOidCameraBlob = pCameraBlob != null ? (long?) pCameraBlob.OID_Long : null;
	            long? nOidCameraType = pCameraType != null ? (long?) pCameraType.OID_Long : null;
	            int nTypeInt = (int) nType;
	            using (var l = new TransactionScope(SessionInstance))
	            {
	                int nRetryCounter = 0;
	                lock (LockObject) 
	                {
	                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
	                    {
                            try 
	                        {
	                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
	                            {
	                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                    //Retry try section.
	                                continue;
	                            }
                                // Only the server changes: no local field or rollback entry is
                                // written. GetCameraTypesAndBlobs, which queries the server, shows
                                // the result.
                                GetChannel().PutCameraBlob_Int_Long(OID_Long, nOidCameraBlob, nOidCameraType, nTypeInt); 
                                SessionInstance.IsServiceAlive = true;
                                break; //Breaks the retry loop (while loop)
                           }
                            catch (CommunicationException cex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                            }
                            catch (SocketException sex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                            }
                        }
	                }
	                l.Commit();
                }
                // The hook runs after Commit with the original arguments; its body is empty.
                OnPutCameraBlob_IntBusinessRuleCheck(pCameraBlob, pCameraType, nType);
	        }
	        catch(Exception ex)
	        {
	            Logger.DoLog("FiducialType.PutCameraBlob_Int(): Got exception!", Logger.LogLevel.Error, ex);
	            throw;
	        }
	    }
	
	    /// <summary>
	    /// Removes, on the server, the blob stored for the given camera type and blob vision type.
	    /// A null camera type is sent as a null OID. Retries, Commit and the outer logging work the
	    /// same way as in PutCameraBlob.
	    /// </summary>
	    public void RemoveCameraBlob(CameraType pCameraType, BlobVisionType nType)
	    {
	        try
	        {
	            long? nOidCameraType = pCameraType != null ? (long?) pCameraType.OID_Long : null;
	            int nTypeInt = (int) nType;
	            using (var l = new TransactionScope(SessionInstance))
	            {
	                int nRetryCounter = 0;
	                lock (LockObject) 
	                {
	                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
	                    {
	                        try 
	                        {
	                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
	                            {
	                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
	                                //Retry try section.
	                                continue;
	                            }
                                // Nothing local changes here either; the blob data is held only on
                                // the server.
                                GetChannel().RemoveCameraBlob_Int_Long(OID_Long, nOidCameraType, nTypeInt); 
                                SessionInstance.IsServiceAlive = true;
                                break; //Breaks the retry loop (while loop)
                            }
	                        catch (CommunicationException cex)
	                        {
	                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
	                        }
	                        catch (SocketException sex)
	                        {
	                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
	                        }
	                    }
	                }
	                l.Commit();
	            }
                // The empty post hook is called after Commit with the same arguments as the
                // removal.
                OnRemoveCameraBlob_IntBusinessRuleCheck(pCameraType, nType);
	        }
	        catch(Exception ex)
	        {
	            Logger.DoLog("FiducialType.RemoveCameraBlob_Int(): Got exception!", Logger.LogLevel.Error, ex);
	            throw;
	        }
	    }

        /// <summary>
        /// Internal Method: This method should not be called from outside the framework.<br/>
        /// Custom code: The method by default does nothing.
        /// </summary>
        private void OnPutCameraBlob_IntBusinessRuleCheck(CameraBlob pCameraBlob, CameraType pCameraType, BlobVisionType nType)
        {
        }

        /// <summary>
        /// Internal Method: This method should not be called from outside the framework.<br/>
        /// Custom code: This method contains the post business process for method 'RemoveCameraBlob_Int'.
        /// </summary>
        private void OnRemoveCameraBlob_IntBusinessRuleCheck(CameraType pCameraType, BlobVisionType nType)
        {            
        }

        #endregion

        #region Busines rule methods
          /// <summary>
        /// Called from business rule SetMCNumber.
        /// </summary>
        private void OnBusinessRuleCheckSetMCNumber()
        {
            // Runs after every committed MCNumber change. The property's documentation says that
            // setting the number also creates the alias, and the Identity is reloaded right after.
            Identity.Reload();
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Internal Method: This method should not be called from outside the framework:<br/>
        /// IDeserializationCallback, part of the .Net serialization infrastructure.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The deserialized proxy is bound to the deserialization session first, so the cache
            // registration and parent fixing below work against that session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);	
            // Only resource objects are added to the session's static object cache, keyed by OID.
            // The null check covers the case where no session was assigned.
            if ((_session != null) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Parent links of the children are restored after every field has been deserialized.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Customer maintained code

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use FiducialType(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialType()
        {
            // Obsolete parameterless form. It runs on the session chosen by the base class's
            // default constructor and creates the server object in that session's temporary folder
            // for fiducial types.
            using (var l = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                //Retry try section.
                                continue;
                            }
                            //Default construction via the Simulator SPI own Folder.
                            long ltFolderOid = SessionInstance.GetTempFolder(ObjectServerType.FiducialType).OID_Long;
                            // LoadData sets the OID, adds the proxy to the object cache and builds
                            // the child collections from the newly created server object.
                            LoadData(GetChannel().CreateFromFolder_Long(ltFolderOid));
                            SessionInstance.IsServiceAlive = true;
                            break; //Breaks the retry loop (while loop)
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialType(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                l.Commit();
            }
        }
        /// <summary>
        /// Please use FiducialTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialType(Folder folder)
		{
            // Same as the parameterless form, but the server object is created in the given
            // folder.
            using (var l = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                //Retry try section.
                                continue;
                            }
                            // A null folder raises NullReferenceException inside the try block;
                            // the general catch logs it and rethrows it, so there is no retry.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break; //Breaks the retry loop (while loop)
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                l.Commit();
            }
		}

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use FiducialType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialType(string strName,string strUserText)
		{
            // Obsolete form that hands the name and user text to the server at creation, in the
            // temporary folder.
            using (var l = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                //Retry try section.
                                continue;
                            }
                            //Default construction via the Simulator SPI own Folder.
                            long ltFolderOid = SessionInstance.GetTempFolder(ObjectServerType.FiducialType).OID_Long;
                            // The temporary folder is looked up inside the retry loop, so each
                            // attempt asks the session for it again.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(ltFolderOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break; //Breaks the retry loop (while loop)
                        }
                      catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                l.Commit();
            }
		}
        /// <summary>
        /// Please use FiducialType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialType(Folder folder,string strName,string strUserText)
		{
            // Obsolete form taking a folder, a name and a user text; the server creates the object
            // with those values.
            using (var l = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                //Retry try section.
                                continue;
                            }
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break; //Breaks the retry loop (while loop)
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                l.Commit();
            }
		}

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use FiducialType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialType(Folder folder,string strName)
		{
            // Obsolete form that gives the server a folder and a name but no user text.
            using (var l = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                //Retry try section.
                                continue;
                            }
                            // Uses the name-only creation call on the channel; the user text is
                            // left to the server.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break; //Breaks the retry loop (while loop)
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                l.Commit();
            }
		}

		/// <summary>
		/// Create a new FiducialType instance with a new, empty FiducialTypeData server object.
		/// </summary>
		public FiducialType(Session session) : base(session)
		{
            // Session-aware form of the parameterless constructor. base(session) binds the proxy
            // first, so SessionInstance, the lock and the channel all belong to that session.
            using (var l = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                //Retry try section.
                                continue;
                            }
                            //Default construction via the Simulator SPI own Folder.
                            long ltFolderOid = SessionInstance.GetTempFolder(ObjectServerType.FiducialType).OID_Long;
                            // Same temporary-folder creation as the obsolete form, but through
                            // this session's channel.
                            LoadData(GetChannel().CreateFromFolder_Long(ltFolderOid));
                            SessionInstance.IsServiceAlive = true;
                            break; //Breaks the retry loop (while loop)
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                l.Commit();
            }
		}

        /// <summary>
        /// Create a new FiducialType instance with a new, empty FiducialTypeData server object which must be added
        /// to a folder to be persistent.
        /// </summary>
        public FiducialType(Folder folder, Session session) : base(session)
        {
            // Creates the object on the server in the given folder for the given session.
            using (var l = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                //Retry try section.
                                continue;
                            }
                            // The folder OID is sent as is; a null folder fails here with the same
                            // log-and-rethrow path as the obsolete folder forms.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break; //Breaks the retry loop (while loop)
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                l.Commit();
            }
        }

        /// <summary>Create a new FiducialTypeProxy instance with a new, empty FiducialType server
        /// object.</summary>
        ///
        /// <param name="strName">Name of the object</param>
        /// <param name="strUserText">Comment for the object</param>
		public FiducialType(String strName, String strUserText, Session session) : base(session)
		{
            // Session-aware creation with a name and user text in the session's temporary folder
            // for fiducial types.
            using (var l = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                //Retry try section.
                                continue;
                            }
                            //Default construction via the Simulator SPI own Folder.
                            long ltFolderOid = SessionInstance.GetTempFolder(ObjectServerType.FiducialType).OID_Long;
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(ltFolderOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break; //Breaks the retry loop (while loop)
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                l.Commit();
            }
        }

        /// <summary>Create a new FiducialTypeProxy instance with a new, empty FiducialType server
        /// object which must be added to a folder to be persistent.</summary>
        ///
        /// <param name="strName">Name of the object</param>
        /// <param name="strUserText">Comment for the object</param>
        public FiducialType(Folder folder, String strName, String strUserText, Session session) : base(session)
        {
            // Session-aware creation with a folder, name and user text.
            using (var l = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                //Retry try section.
                                continue;
                            }
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break; //Breaks the retry loop (while loop)
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                l.Commit();
            }
        }

        /// <summary>Create a new FiducialTypeProxy instance with a new, empty FiducialType server
        /// object which must be added to a folder to be persistent.</summary>
        ///
        /// <param name="strName">Name of the object</param>
        public FiducialType(Folder folder, String strName, Session session) : base(session)
        {
            // Session-aware creation with a folder and a name only.
            using (var l = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                lock (LockObject)
                {
                    while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                                //Retry try section.
                                continue;
                            }
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break; //Breaks the retry loop (while loop)
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                        }
                        catch (SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                l.Commit();
            }
        }

        /// <summary>
        /// Public Method: Creates a FiducialTypeProxy instance using an existing FiducialType Oid.
        /// Exceptions handled inside.
        /// </summary>
        internal FiducialType(long nOid, Session session) : base(session)
        {
            // Nothing is created here: the object must already exist on the server, and Load reads
            // it by OID with retries.
            Load(nOid);
        }

        /// <summary>
        /// Public Method: Creates a FiducialTypeProxy instance using an existing FiducialType path.
        /// Exceptions handled inside.
        /// </summary>
        internal FiducialType(String strPath, Session session) : base(session)
        {
            // Loads an existing object by its path instead of its OID.
            Load(strPath);
        }

		/// <summary>
		/// Internal Method: Constructs a FiducialTypeProxy instance from an existing FiducialType data proxy object.
        /// This is used by the framework and may not be called from outside.
		/// </summary>
		internal FiducialType(FiducialTypeData data, Session session) : base(session)
		{
			// Wraps data that has already been fetched, as LoadObjects does, without another
			// server round trip.
			LoadData(data);
		}

		/// <summary>
		/// Internal Method: Constructs a FiducialTypeProxy instance from an existing FiducialType data proxy object.
        /// This is used by the framework and may not be called from outside.
		/// </summary>
		internal FiducialType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
		{
			// The cast throws InvalidCastException when the named object data is not fiducial type
			// data.
			LoadData((FiducialTypeData)data);
		}

        /// <summary>
        /// Bulk loader. Proxies already in the session cache are reused, and the remaining OIDs are
        /// fetched in one LoadMultiple call. The caller's list is changed in place. Example: ids
        /// [5, 7, 9] with 7 cached returns 7 from the cache, leaves the list as [5, 9] and asks the
        /// server only for those two. A cached id that appears twice in the input makes the first
        /// loop's Add throw ArgumentException.
        /// </summary>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            Dictionary<long, NamedObjectBase> returnValue = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, FiducialTypeData> dataList = null;

            // Use local objects if existing
            foreach (long loadId in idsOfObjects)
            {
                // The as-cast treats a cached object of another type as a miss, so that id stays
                // in the list and is requested from the server.
                FiducialType obj = session.ObjectCache.GetServerObject(loadId) as FiducialType;
                if (obj != null)
                {
                    returnValue.Add(loadId, obj);
                }
            }

            // Remove local objects loaded local
            foreach (KeyValuePair<long, NamedObjectBase> pair in returnValue)
            {
                // Removes each cached id once from the caller's list, so it is not sent to the
                // server.
                idsOfObjects.Remove(pair.Key);
            }

            // If every id was cached, the method returns without opening a channel.
            if (idsOfObjects.Count == 0)
            {
                return returnValue;
            }

            // The method is static, so there is no instance lock and no TransactionScope; the
            // retry loop works on the session argument directly.
            int nRetryCounter = 0;
            while (nRetryCounter < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref nRetryCounter);
                        //Retry try section.
                        continue;
                    }
                    // The channel is looked up for the given session, the same way GetChannel does
                    // for an instance.
                    IFiducialType channel = SessionManager.GetChannel<IFiducialType>("IFiducialType", session);
                    dataList = channel.LoadMultiple(idsOfObjects);
                    session.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, session);
                }
                catch (SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, session);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FiducialType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }


            // dataList stays null when every attempt fails with a communication error; the result
            // then holds only the cached proxies.
            if (dataList != null)
            {

                foreach (KeyValuePair<long, FiducialTypeData> pair in dataList)
                {
                    // Ids the server returned with null data are left out of the result.
                    if (pair.Value != null)
                    {
                        // Each new proxy is built from the bulk data, and the LoadData call in its
                        // constructor adds it to the session's object cache.
                        FiducialType retFiducialType = new FiducialType(pair.Value, session);
                        returnValue.Add(pair.Key, retFiducialType);
                    }
                }
            }
            return returnValue;

        }

		/// <summary>
		/// Internal Method: Constructs a FiducialTypeProxy instance from an existing FiducialType server object given its Oid.
		/// </summary>
		private void Load(long nOid)
		{
            // Reads with LoadNi_Long under the lock and the usual retry loop. No TransactionScope
            // is opened, since nothing is written.
            int nRetryCounter = 0;
            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            //Retry try section.
                            continue;
                        }
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break; //Breaks the retry loop (while loop)
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("FiducialType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

		/// <summary>
		/// Internal Method: Constructs a FiducialTypeProxy instance from an existing FiducialType server object
        /// given its path.
		/// </summary>
		private void Load(String strPath)
		{
            // Path-based counterpart of the OID loader, with the same lock and retry handling.
            int nRetryCounter = 0;
            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            //Retry try section.
                            continue;
                        }
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break; //Breaks the retry loop (while loop)
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                    }
                    catch(Exception ex)
                    {
                        Logger.DoLog("FiducialType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Data of any other type is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            FiducialTypeData tempData = data as FiducialTypeData;
            if (tempData != null)
            {
                LoadData(tempData);
            }
        }

        /// <summary>
        /// Internal Method: Constructs a FiducialTypeProxy instance from an existing FiducialType data proxy object.
        /// This is used by the framework and may not be called from outside.
        /// </summary>
		internal void LoadData(FiducialTypeData data)
		{
            // Holding the lock for the whole rebuild keeps setters and remote calls on this proxy
            // from seeing a half-loaded state.
            lock (LockObject)
            {
                // This is logged for every call, including calls that return early for resource
                // objects.
                Logger.DoLog("Loading FiducialType with OID: {0}", data.OID_Long);
                // A resource object is loaded only once. Later calls, Reload included, return here
                // and leave it unchanged.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // IsLoaded stays false while the fields are rebuilt and becomes true only at the
                // end, so an exception midway leaves it false.
                IsLoaded = false;
                // A negative OID that the session has mapped is replaced by its mapped value in
                // the data object itself. Example: data OID -3 with MapOids[-3] = 1200 makes both
                // the data and this proxy use 1200.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                
                // The OID is set before the cache registration, which is keyed by OID_Long.
                SetOid(data.OID_Long);

                base.LoadData(data);

                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // Primitive fields are overwritten directly: unlike the setters, there is no
                // server call and no rollback entry.
                _fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs) data.BaseTypeID_Int;

                _fieldSuppressLimitCheck = data.SuppressLimitCheck;

                _fieldMCNumber = data.MCNumber;

                _fieldFIDDIPFType = (FIDDIPFType) data.FIDDIPFType_Int;

                #region FiducialDIPF
                // The existing child is reloaded in place only when both its OID and its object
                // type match the data. Otherwise a child is fetched or created for this
                // association.
                if (data.FiducialDIPF != null)
                {
                    // Same child existing as the one passed in the data.
                    if ((_fieldFiducialDIPF != null) && (_fieldFiducialDIPF.OID_Long == data.FiducialDIPF.OID_Long) && ((int) _fieldFiducialDIPF.ObjectType == data.FiducialDIPF.ObjectType_Int))
                    {
                        _fieldFiducialDIPF.LoadData(data.FiducialDIPF);
                    }
                    // New child from data
                    else
                    {
                        _fieldFiducialDIPF = ObjectInstanceHelper.GetOrCreateNonserver<FiducialDIPFData, FiducialDIPF>(SessionInstance, data.FiducialDIPF, this, AssociationId.FiducialType_m_spFiducialDIPF, false);
                    }
                }
                else
                {
                    // No child from data
                    _fieldFiducialDIPF = null; //Delete is done in Proxy
                }
                #endregion FiducialDIPF

                #region Comments
                // The dictionary is created on the first load only; later loads take the merge
                // branch below.
                if (_fieldComments == null)
                {
                    // The sort and filter list passed to the dictionary has a single false entry.
                    List<bool> listSortFilterAttributes = new List<bool>();
                    listSortFilterAttributes.Add(false);
                    if (IsResourceObject)
                    {

                        // A resource object gets a dictionary with no association id and no change
                        // callbacks, so this class sends none of its edits to the server.
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, listSortFilterAttributes);
                    }
                    else
                    {
                        // A non-resource object binds the dictionary to the comments association
                        // and routes add, remove and clear through the callbacks that call the
                        // channel.
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.FiducialType_m_spComments, false, listSortFilterAttributes);
                        _fieldComments.DictionaryAdding += OnCommentsAdding;
                        _fieldComments.DictionaryRemoving += OnCommentsRemoving;
                        _fieldComments.DictionaryClearing += OnCommentsClearing;
                    }
                    // Length suppresses Gendarme warning.
                    if (data.Comments_CR_Long != null) 
                    {
                        // _fieldComments is empty, just add all children.
                        foreach (KeyValuePair<Int32, KeyValuePair<Int64,String>> pair in data.Comments_CR_Long)
                        {
                            // Each incoming record holds a key and, in its value, a record id
                            // together with the text.
                            int TKey = (int)pair.Key;
                            string TValue = pair.Value.Value;
                            // The record id is kept with the key and text so that later merges can
                            // match records by key and record id.
                            _fieldComments.AddInternal(TKey, TValue,  pair.Value.Key);
                        }
                    }
                }
                else
                {
                    // Length suppresses Gendarme warning.
                    if (data.Comments_CR_Long != null)
                    {
                        // Merge path. The helper returns the keys to remove after the incoming
                        // records have been applied; records whose key and record id are already
                        // present are left alone.
                        List<int> removeKeyList = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
                        foreach (KeyValuePair<Int32, KeyValuePair<Int64,String>> pair in data.Comments_CR_Long)
                        {
                            int tkey = (int)pair.Key;
                            string tvalue = pair.Value.Value;
                            // Only records that are not already present, by both key and record
                            // id, are added.
                            if ( ! _fieldComments.ContainsCollectionRecord(tkey, pair.Value.Key))
                            {
                                // If records with the same key exist then KeyAlreadyExistsException will be thrown. Remove this item from the list of items to be removed to preserve it.
                                if (_fieldComments.ContainsKey(tkey))
                                {
                                    // A key that exists with a different record id is replaced,
                                    // and the key is taken off the removal list so the removal
                                    // pass below does not delete the new record. Example: local
                                    // key 4 with record 20 and incoming key 4 with record 31 gives
                                    // key 4 removed, dropped from the list and re-added with
                                    // record 31.
                                    _fieldComments.RemoveInternal(tkey);
                                    removeKeyList.Remove(tkey);
                                }

                                _fieldComments.AddInternal(tkey, tvalue, pair.Value.Key);
                            }
                        }

                        // Removes the remaining keys from the helper's list that were not re-added
                        // above.
                        foreach (int keyToBeRemoved in removeKeyList)
                        {
                            _fieldComments.RemoveInternal(keyToBeRemoved);
                        }
                    }
                    else
                    {
                        // A null comment collection in the data empties the dictionary.
                        _fieldComments.ClearInternal();
                    }
                }
                #endregion Comments

                #region ExternalLinks
                // Like the dictionary, the list is created on the first load only.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        // A resource object gets a list without an association id or change
                        // callbacks.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        // Adding, removing, clearing, swapping and moving each go to a callback
                        // that calls the channel.
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.FiducialType_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
                        _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
                        _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
                        _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
                        _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
                    }
                    // ListLength suppresses Gendarme warning.
                    if (data.ExternalLinks != null)
                    {
                        // No elements to update/create, just add
                        foreach (ExternalLinkData dataExternalLinks in data.ExternalLinks)
                        {
                            // Each link is fetched or created as a non-server object owned by the
                            // list, in the order the server sent them.
                            ExternalLink newExternalLinks = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, dataExternalLinks, _fieldExternalLinks, AssociationId.FiducialType_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(newExternalLinks, -1);
                        }
                    }
                }
                else
                {
                    // ListLength suppresses Gendarme warning.
                    if (data.ExternalLinks != null)
                    {
                        // Merge path. The helper maps positions in the incoming data to existing
                        // proxies that can be reused; those are reloaded in place, and every other
                        // position gets a fetched or new proxy.
                        Dictionary<long, ExternalLink> newIndexes = CollectionHelper.GetNewIndexesAndObjects<ExternalLinkData, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
                        List<ExternalLink> newList = new List<ExternalLink>(data.ExternalLinks.Count);
                        // tindex is the position in the incoming data and is looked up among the
                        // helper's keys. Example: if position 2 maps to an existing link, that
                        // proxy is reloaded with the third data item and kept.
                        int tindex = 0;
                        foreach (ExternalLinkData iData in data.ExternalLinks)
                        {
                            ExternalLink tempExternalLinks = null;
                            if (newIndexes.ContainsKey(tindex))
                            {
                                tempExternalLinks = newIndexes[tindex];
                                tempExternalLinks.LoadData(iData);
                            }
                            else
                            {
                                tempExternalLinks = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, iData, _fieldExternalLinks, AssociationId.FiducialType_m_spExternalLinks, false);
                            }
                            newList.Add(tempExternalLinks);
                            tindex++;
                        }
                        // The list is replaced by newList in a single sync, so its final order
                        // follows the server data.
                        _fieldExternalLinks.SyncInternal(newList);
                    }
                    else
                    {
                        // A null link collection in the data clears the list.
                        _fieldExternalLinks.ClearInternal();
                    }
                }
                #endregion ExternalLinks

                // The object type is set after the children are loaded. OnLoadDataComplete then
                // runs before IsLoaded becomes true, so it still sees IsLoaded as false.
                UpdateObjectType(ObjectType.FiducialType);

                OnLoadDataComplete(data);

                IsLoaded = true;
            }
		}
  
        /// <summary>
        /// Internal Method: Loads all members from the server.
        /// </summary>
        internal override void ReloadInitialize()
        {
            // A single attempt: no liveness check, no retry and no TransactionScope. Any failure,
            // communication errors included, is logged and rethrown.
            try
            {
                lock (LockObject)
                {
                    // Fetches the current server data for this OID and rebuilds the proxy from it
                    // under the lock.
                    FiducialTypeData data = GetChannel().LoadNi_Long(OID_Long);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Do not use this method in simulation classes because the object will immediately
        /// be restored before any changes are visible.
        /// </summary>
        public override void Reload()
        {
            // Retry-wrapped reload under the lock. For a loaded resource object, LoadData returns
            // at once, so reloading it changes nothing.
            int nRetryCounter = 0;
            lock (LockObject)
            {
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                            //Retry try section.
                            continue;
                        }
                        // The full object data is fetched again and merged into the existing
                        // fields and collections.
                        FiducialTypeData TmpData = GetChannel().LoadNi_Long(OID_Long);
                        LoadData(TmpData);
                        SessionInstance.IsServiceAlive = true;
                        break; //Breaks the retry loop (while loop)
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, cex, SessionInstance);
                    }
                    catch (SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FiducialType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
		
		/// <summary>
		/// Callback called if a new element is added to the Comments
		/// </summary>
		private Int64 OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			// Returns the record id the server gives the new comment; the key and value are cast
			// from the event args. Like the other collection callbacks, it has no retry loop, so a
			// communication error reaches the dictionary operation that raised it.
			long oid = -1;
			using(TransactionScope l = new TransactionScope(SessionInstance))
			{
			    lock(LockObject)
			    {
                    // The channel call runs inside both the transaction scope and the proxy lock,
                    // as the setters do.
                    oid = GetChannel().CommentsAdd2_Long(OID_Long, (int) args.Key, (string) args.Value);		
			    }
			    l.Commit();
			}
			return oid;
		}

		/// <summary>
		/// Callback called if a element is removed from Comments
		/// </summary>
		private Int64 OnCommentsRemoving(object sender, DictionaryChangeArgs args)
        {
			// The remove and clear callbacks create no record and always return -1.
			long oid = -1;
			using(TransactionScope l = new TransactionScope(SessionInstance))
			{
			    lock(LockObject)
			    {
                    // The server removes the comment by key alone.
                    GetChannel().CommentsRemove_Long(OID_Long, (int) args.Key);
	
			    }
			    l.Commit();
			}
			return oid;
		}

		/// <summary>
		/// Callback called if all element are removed from Comments
		/// </summary>
		private Int64 OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			long oid = -1;
			using(TransactionScope l = new TransactionScope(SessionInstance))
			{
			    lock(LockObject)
			    {
                    // Clears every comment of this object on the server in one call.
                    GetChannel().CommentsClear_Long(OID_Long);
			    }
			    l.Commit();
			}
			return oid;
		}

		/// <summary>
		/// Callback called if a new element is added to the ExternalLinks
		/// </summary>
		private Int64 OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			// The item's session is checked inside the transaction but before the lock is taken.
			long oid = -1;
			using(TransactionScope l = new TransactionScope(SessionInstance))
			{
			    ValidateObjectSessionInstances(args.Item);
			    lock(LockObject)
			    {
                    // The link is attached on the server by its OID_Long.
                    GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
			    }
			    l.Commit();
			}
			return oid;
		}

		/// <summary>
		/// Callback called if a element is removed from ExternalLinks
		/// </summary>
		private Int64 OnExternalLinksRemoving(object sender, ListChangeArgs args)
        {
			long oid = -1;
			using(TransactionScope l = new TransactionScope(SessionInstance))
			{
			    lock(LockObject)
			    {
                    // The server removes by position, so the item's index is looked up in the
                    // current list while the callback runs.
                    GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
			    }
			    l.Commit();
			}
			return oid;
		}

		/// <summary>
		/// Callback called if all element are removed from ExternalLinks
		/// </summary>
		private Int64 OnExternalLinksClearing(object sender, ListChangeArgs args)
        {
			long oid = -1;
			using(TransactionScope l = new TransactionScope(SessionInstance))
			{
			    lock(LockObject)
			    {
                    // Clears every link of this object on the server in one call.
                    GetChannel().ExternalLinksClear_Long(OID_Long);
			    }
			    l.Commit();
			}
			return oid;
		}

		/// <summary>
		/// Callback called if elements are swapped within ExternalLinks
		/// </summary>
		private Int64 OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			long oid = -1;
			using(TransactionScope l = new TransactionScope(SessionInstance))
			{
			    lock(LockObject)
			    {
                    // Value1 and Value2 are the two positions, passed straight to the server.
                    GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
			    }
			    l.Commit();
			}
			return oid;
		}

		/// <summary>
		/// Callback called if an element in ExternalLinks is moved from one place to another
		/// </summary>
		private Int64 OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			long oid = -1;
			using(TransactionScope l = new TransactionScope(SessionInstance))
			{
			    lock(LockObject)
			    {
                    // Value1 and Value2 are passed unchanged as the move's two positions.
                    GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
			    }
			    l.Commit();
			}
			return oid;
		}

        /// <summary>
		/// Internal Method: Returns the interface required to call methods of the FiducialType.
		/// </summary>
		private IFiducialType GetChannel()
        {
            // No channel is kept in a field; each call asks SessionManager for the IFiducialType
            // channel of this proxy's session.
            return SessionManager.GetChannel<IFiducialType>("IFiducialType", SessionInstance);
        }

        /// <summary>
        /// Explicit Interface Implementation: Returns the interface required to call methods of the FiducialType.
        /// </summary>
        Object IProxy.GetProxy()
        { 
            // IProxy callers get the service channel itself, not this proxy.
            return GetChannel();
        } 

		/// <summary>
		/// Internal Method: This method should not be called from outside the framework.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
            // The association id selects what to create. The DIPF child is created only when none
            // exists or its OID is still 0, the two collections handle their own notifications,
            // and unknown associations go to the custom hook.
            AssociationId id = (AssociationId) notificationCreate.AID_Int;
            switch (id)
            {
                case AssociationId.FiducialType_m_spFiducialDIPF:
                    if ((_fieldFiducialDIPF == null) || (_fieldFiducialDIPF.OID_Long == 0)) // Only set in the constructor of Parent!
                    {
                        _fieldFiducialDIPF = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialDIPF>(SessionInstance, notificationCreate, this);
                    }
                    break;

                case AssociationId.FiducialType_m_spComments:
                    // The collections exist only after LoadData has run, which these two branches
                    // require.
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;

                case AssociationId.FiducialType_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;

                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
		}
  
		/// <summary>
		/// Internal Method: This method should not be called from outside the framework.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
            // Children are checked in a fixed order: the DIPF child, then the comments, then the
            // external links. The first one that claims the OID ends the search with true;
            // otherwise the custom hook decides.
            if ((_fieldFiducialDIPF != null) && (_fieldFiducialDIPF.OID_Long == nDeleteSubObjectOid))
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldFiducialDIPF);
                }
                _fieldFiducialDIPF = null;
                return true;
            }
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
 
		/// <summary>
		/// Internal Method: This method should not be called from outside the framework.
        /// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
            // Each packet updates one property through SetVersionAndUpdate, with the packet's
            // version and the field passed by reference. NewValue is cast to the field's type, so
            // a packet with a mismatched value type throws InvalidCastException, and unknown
            // property ids go to the custom hook.
            foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                PropertyId id = (PropertyId) notificationUpdatePacket.PropertyId_Int;
                int version = notificationUpdatePacket.Version;

                switch(id)
                {
                    case PropertyId.FiducialType_BaseTypeID:
                        SetVersionAndUpdate(id, version, ref _fieldBaseTypeID, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.FiducialType_FiducialDIPF:
                        SetVersionAndUpdate(id, version, ref _fieldFiducialDIPF, (FiducialDIPF)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.FiducialType_SuppressLimitCheck:
                        SetVersionAndUpdate(id, version, ref _fieldSuppressLimitCheck, (bool)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.FiducialType_MCNumber:
                        SetVersionAndUpdate(id, version, ref _fieldMCNumber, (int)notificationUpdatePacket.NewValue);
                        break;

                    case PropertyId.FiducialType_FIDDIPFType:
                        SetVersionAndUpdate(id, version, ref _fieldFIDDIPFType, (FIDDIPFType)notificationUpdatePacket.NewValue);
                        break;

                    default:
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }
 
        /// <summary>
        /// Navigation interface method: Returns the object itself or a sub object given by Oid.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long, which maps every int OID to the same value.
            return FindObject((long) nOid);
        }
        /// <summary>
        /// Navigation interface method: Returns the object itself or a sub object given by Oid.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject retObject = null;
            // Only the start message is guarded by IsDebugEnabled; the result message in finally
            // is written without that check.
            if (Logger.IsDebugEnabled)
            {
                // Suppress string warning from Gendarme as this is only for debug build.
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try
            {
                retObject = InternalFindObject(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("FiducialType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // finally also runs when an exception is thrown, while retObject is still null, so
                // a failed search logs the not-found message before the exception propagates.
                if (retObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
            return retObject;
        }

        /// <summary>
        /// Navigation interface method: Returns the object itself or a sub object given by Oid.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens to long and calls the deep search.
            return FindObjectDeep((long) nOid);
        }
        /// <summary>
        /// Navigation interface method: Returns the object itself or a sub object given by Oid.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject retObject = null;
            if (Logger.IsDebugEnabled)
            {
                // Suppress string warning from Gendarme as this is only for debug build.
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            try
            {
                // The deep search visits the children recursively; see InternalFindObjectDeep for
                // the order.
                retObject = InternalFindObjectDeep(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("FiducialType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retObject != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
            return retObject;
        }
  
        /// <summary>
        /// Internal navigation interface method: Returns all server objects in the parent hierarchy.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes first and throws before any logging or traversal.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                // Suppress string warning from Gendarme as this is only for debug build.
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("FiducialType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The logged count is the dictionary's total size, including entries that were
                // already in it before this call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Internal navigation interface method: Returns all child sub objects.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The null check throws before the traversal begins.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("FiducialType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal navigation interface method: Returns the server object given by the Oid.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens to long and calls the server object search.
            return FindServerObject((long) nServerObjectId);
        }
        /// <summary>
        /// Internal navigation interface method: Returns the server object given by the Oid.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject retObject = null;
            if (Logger.IsDebugEnabled)
            {
                // Suppress string warning from Gendarme as this is only for debug build.
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try
            {
                retObject = InternalFindServerObject(nServerObjectId);
            }
            catch(Exception ex)
            {
                Logger.DoLog("FiducialType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            // Returns null when neither this object nor any child's server search matches.
            return retObject;
        }

        /// <summary>
        /// Internal navigation interface method: Returns if an object is referenced (= is an ancestor) in the hierarchy of _this_ object.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens to long and calls the hierarchy check.
            return IsReferencedInHierarchy((long) nOid);
        }
        /// <summary>
        /// Internal navigation interface method: Returns if an object is referenced (= is an ancestor) in the hierarchy of _this_ object.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool retValue = false;
            if (Logger.IsDebugEnabled)
            {
                // Suppress string warning from Gendarme as this is only for debug build.
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            try
            {
                retValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("FiducialType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // On an exception retValue is still false, so the finally block logs false before
                // the exception propagates.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, ToString());
            }
            return retValue;
        }

        void IUndo.Undo(UndoOperation operation)
		{
            // Only the first property of the operation is applied. Each case swaps values: the
            // stored value becomes the field, and the field's previous value is written back into
            // the operation, so applying it twice restores the start. Example: MCNumber 5 with a
            // stored value of 3 becomes 3, and the operation then holds 5.
            UndoProperty UndoProp = operation[0];
            PropertyId AttributeId = UndoProp.Id;
            Object UndoValue = UndoProp.Value;


            switch(AttributeId)
            {
                case PropertyId.FiducialType_BaseTypeID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + AttributeId.ToString() + "] Value ] [" + _fieldBaseTypeID + "] Orig Value = [" + UndoValue + "].", "Undo");
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs _origBaseTypeIDFiducialType = _fieldBaseTypeID;
                    // The boxed value is unboxed to the enum; it came from the boxed field that
                    // the setter recorded.
                    _fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs) UndoValue;
                    UndoValue = _origBaseTypeIDFiducialType;
                    break;

                case PropertyId.FiducialType_FiducialDIPF:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + AttributeId.ToString() + "] Value ] [" + _fieldFiducialDIPF + "] Orig Value = [" + UndoValue + "].", "Undo");
                    // The current child is detached only when it is a different instance from the
                    // one being restored. The object casts make this a reference comparison rather
                    // than a call to the child's Equals.
                    if ((_fieldFiducialDIPF != null) && ((object) _fieldFiducialDIPF != (object) (FiducialDIPF) UndoValue))
                    {
                        _fieldFiducialDIPF.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    FiducialDIPF _origFiducialDIPF = _fieldFiducialDIPF;
                    _fieldFiducialDIPF = (FiducialDIPF) UndoValue;
                    // A restored non-null child gets its parent and cache entry back in the same
                    // way the setter sets them up.
                    if (_fieldFiducialDIPF != null)
                    {
                        _fieldFiducialDIPF.SetParent(this, false, true);
                        _fieldFiducialDIPF.AddToServerObjectSubObjectCache(this);
                    }
                    UndoValue = _origFiducialDIPF;
                    break;

                case PropertyId.FiducialType_SuppressLimitCheck:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + AttributeId.ToString() + "] Value ] [" + _fieldSuppressLimitCheck + "] Orig Value = [" + UndoValue + "].", "Undo");
                    bool _origSuppressLimitCheckFiducialType = _fieldSuppressLimitCheck;
                    _fieldSuppressLimitCheck = (bool) UndoValue;
                    UndoValue = _origSuppressLimitCheckFiducialType;
                    break;

                case PropertyId.FiducialType_MCNumber:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + AttributeId.ToString() + "] Value ] [" + _fieldMCNumber + "] Orig Value = [" + UndoValue + "].", "Undo");
                    int _origMCNumberFiducialType = _fieldMCNumber;
                    // The rollback entry recorded a boxed int, so the unbox to int matches it.
                    _fieldMCNumber = (int) UndoValue;
                    UndoValue = _origMCNumberFiducialType;
                    break;

                case PropertyId.FiducialType_FIDDIPFType:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + AttributeId.ToString() + "] Value ] [" + _fieldFIDDIPFType + "] Orig Value = [" + UndoValue + "].", "Undo");
                    FIDDIPFType _origFIDDIPFTypeFiducialType = _fieldFIDDIPFType;
                    _fieldFIDDIPFType = (FIDDIPFType) UndoValue;
                    UndoValue = _origFIDDIPFTypeFiducialType;
                    break;

                default:
                // Unknown property ids go to the custom undo hook, and its return value is stored
                // back just as in the built-in cases.
                UndoValue = OnCustomUndo(AttributeId, UndoValue);
                break;
            }
            // No channel call is made here; only the cached fields and the operation's stored
            // value change.
            UndoProp.Value = UndoValue;
		}

        /// <summary>
        /// Internal navigation interface method: Returns the object itself or a sub object given by Oid.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens to long and calls the shallow search.
            return InternalFindObject((long) nOid);
        }
        /// <summary>
        /// Internal navigation interface method: Returns the object itself or a sub object given by Oid.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Matches this object itself; any other OID goes to InternalFindSubObject.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("FiducialType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal navigation interface method: Returns the object itself or a sub object given by Oid.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens to long and calls the internal deep search.
            return InternalFindObjectDeep((long) nOid);
        }
        /// <summary>
        /// Internal navigation interface method: Returns the object itself or a sub object given by Oid.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject retObject = null;
                // Search order: this object, the DIPF child, the comments dictionary, then the
                // external links list. Each is checked first by its own OID and then recursively,
                // and the custom hook runs only if none of them matches.
                if (OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldFiducialDIPF != null)
                {
                    if (_fieldFiducialDIPF.OID_Long == nOid)
                    {
                        return _fieldFiducialDIPF;
                    }
                    retObject = ((InternalIObject)_fieldFiducialDIPF).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return _fieldComments;
                    }
                    retObject = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return _fieldExternalLinks;
                    }
                    retObject = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                retObject = OnInternalFindObjectDeep(nOid);
                return retObject;
            }
            catch(Exception ex)
            {
                Logger.DoLog("FiducialType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal navigation interface method: Returns the server object itself or a server object given by Oid.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens to long and calls the internal server object search.
            return InternalFindServerObject((long) nServerObjectId);
        }
        /// <summary>
        /// Internal navigation interface method: Returns the server object itself or a server object given by Oid.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject retObject = null;
                // Unlike the deep search, the children are not compared by OID here; each child's
                // own InternalFindServerObject decides.
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                if (_fieldFiducialDIPF != null)
                {
                    retObject = ((InternalIObject)_fieldFiducialDIPF).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                if (_fieldComments != null)
                {
                    retObject = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    retObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                retObject = OnInternalFindServerObject(nServerObjectId);
                return retObject;
            }
            catch(Exception ex)
            {
                Logger.DoLog("FiducialType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal navigation interface method: Returns all server objects in the parent hierarchy
        /// or only the ones that are loaded.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before any child is visited, so all three children
                // receive the same value. Example: called with 0, each child sees 1. Children that
                // are resource objects are skipped.
                nHierarchyLevel++;
                // FreeMind Aggregate _fieldFiducialDIPF
                if ((_fieldFiducialDIPF != null) && (! _fieldFiducialDIPF.IsResourceObject))
                {
                    ((InternalIObject)_fieldFiducialDIPF).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // FreeMind Association related to m_spComments: FiducialType - Comment_CR_Int_String
                if ((_fieldComments != null) && (! _fieldComments.IsResourceObject))
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // FreeMind Association related to m_spExternalLinks: FiducialType -> ExternalLink
                if ((_fieldExternalLinks != null) && (! _fieldExternalLinks.IsResourceObject))
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The custom hook receives the raised level, the same value the children received.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("FiducialType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal navigation interface method: Returns all child sub objects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // Children that are resource objects or named objects are not descended into; the
            // custom hook always runs last.
            try
            {
                // FreeMind Aggregate _fieldFiducialDIPF
                if ((_fieldFiducialDIPF != null) && (! _fieldFiducialDIPF.IsResourceObject) && (! _fieldFiducialDIPF.IsNamedObject))
                {
                    ((InternalIObject)_fieldFiducialDIPF).InternalGetChildSubObjects(childObjects);
                }
                // FreeMind Association related to m_spComments: FiducialType - Comment_CR_Int_String
                if ((_fieldComments != null) && (! _fieldComments.IsResourceObject) && (! _fieldComments.IsNamedObject))
                {
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
                }
                // FreeMind Association related to m_spExternalLinks: FiducialType -> ExternalLink
                if ((_fieldExternalLinks != null) && (! _fieldExternalLinks.IsResourceObject) && (! _fieldExternalLinks.IsNamedObject))
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
                }
                // The custom hook adds any further sub-objects to the same list.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Logger.DoLog("FiducialType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal navigation interface method: Returns if an object is referenced (= is an ancestor) in the hierarchy of _this_ object.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens to long and calls the internal hierarchy check.
            return InternalIsReferencedInHierarchy((long) nOid);
        }
        /// <summary>
        /// Internal navigation interface method: Returns if an object is referenced (= is an ancestor) in the hierarchy of _this_ object.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Returns true for this object's own OID as well as for any child or descendant,
                // checked in the same order as the deep search.
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldFiducialDIPF != null)
                {
                    if (_fieldFiducialDIPF.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldFiducialDIPF).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldComments != null)
                {
                    if (_fieldComments.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldExternalLinks != null)
                {
                    if (_fieldExternalLinks.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // The custom hook decides only after no built-in child has matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("FiducialType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
