/*
 * Client-side proxy for a fiducial type object that lives on a remote service: it keeps local
 * copies of the object's properties and collections and sends each change to the service through a
 * channel. LoadData fills or refreshes the local state from a data contract; it runs from the
 * constructors, the Load overloads, Reload and the MCNumber business rule. Each setter and remote
 * method runs inside a TransactionScope and a retry loop governed by the session's alive flag and
 * attempt limit. A setter calls the service first, then records the old value with
 * RollbackManager, then updates the field; IUndo.Undo later swaps the recorded value back. Changes
 * made on the server arrive as create, delete and update notifications, which update the same
 * fields, while the Find and GetChild methods walk the sub-object tree of DIPF, comments and
 * external links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing.Design;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyBizObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyLog = Cyretix.As.Oib.Common.Proxy.Logging;
using ProxySvcBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyDataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using ProxyDataBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxySvcBiz = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBusinessTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyDataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ServiceModel = System.ServiceModel;
using System.Transactions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Sealed proxy type. IDeserializationCallback lets a deserialized copy attach itself to a
    /// session again, IProxy hands out the service channel, and IUndo lets the rollback machinery
    /// restore the fields that the setters record.
    /// </summary>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces", Justification = "Existing")]
    public sealed class FiducialType : ProxyArch.BaseClasses.ServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        /// <summary>
        /// Local copy of the base type id. LoadData, the setter after a successful service call,
        /// update notifications and Undo each write it; the getter never calls the service.
        /// </summary>
        private ProxyBusinessTypes.ResourceIDs _fieldBaseTypeID;
        /// <summary>
        /// Owned geometry sub-object. The setter, LoadData, the create and delete notifications and
        /// Undo all keep its parent link and its sub-object cache entry in step with this field.
        /// </summary>
        private FiducialDIPF _fieldFiducialDIPF;
        /// <summary>
        /// Comments keyed by int. LoadData creates it on the first load and only synchronises it
        /// afterwards, so it is null until the first LoadData call.
        /// </summary>
        private ProxyArch.Collections.DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Cached flag. It is sent to the service first and only stored here once that call
        /// succeeds.
        /// </summary>
        private bool _fieldSuppressLimitCheck;
        /// <summary>
        /// External link list. Like the comments it is created on the first LoadData call, and for
        /// objects that are not resources it is wired to the OnExternalLinks handlers.
        /// </summary>
        private ProxyArch.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
        /// <summary>
        /// Cached MC number. LoadData copies it from the data contract and the setter changes it.
        /// </summary>
        private int _fieldMCNumber;
        /// <summary>
        /// Cached DIPF type enum. The service exchanges it as an Int32, and it is cast back to the
        /// enum on load, update and undo.
        /// </summary>
        private ProxyBusinessTypes.FIDDIPFType _fieldFIDDIPFType;

        #region Properties

        /// <summary>
        /// The base type id is read from the cached field. Writes go to the service under a
        /// transaction and are recorded for rollback.
        /// </summary>
        [Documentation("BaseTypeID")]
        [DefaultValue(ProxyBusinessTypes.ResourceIDs.Undefined)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [Model(true)]
        public ProxyBusinessTypes.ResourceIDs BaseTypeID
        {
            get
            {
                return _fieldBaseTypeID;
            }
            set
            {
                // Resource objects are treated as read-only here. The setter logs a warning and
                // returns without throwing, so the caller sees no error and the value stays
                // unchanged.
                if (IsResourceObject)
                {
                    Logger.DoLog("FiducialType.BaseTypeID: Calling setter on a Resource object will just return. " +
                                 "Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }

                // An unchanged value returns before any transaction is opened. That avoids a
                // service call and keeps an empty rollback entry out of the undo history.
                if (_fieldBaseTypeID.Equals(value)) return;

                // The scope groups the remote call with the rollback record; Commit is called only
                // after the loop finishes. An exception rethrown inside the loop leaves the scope
                // without a commit.
                using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    // i counts attempts. The loop body never increments it itself, only
                    // ForceCheckAlive and HandleCommunicationError can change it by reference, so
                    // the loop ends either on a successful break or when those helpers raise i to
                    // MaxNumberOfRetryAttempts.
                    int i = 0;
                    while(i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            // When the session is marked dead and is not initializing, this pass
                            // only checks liveness and skips the call; the setter is retried on a
                            // later pass once the service counts as alive.
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                //Attention: Enum here!
                                GetChannel().set_BaseTypeID_Int_Long(OID_Long, (Int32)value);
                                // Recorded after the service accepted the value and before the
                                // field is overwritten, so RollbackManager receives the old enum
                                // value. If the service call throws, no rollback entry and no
                                // local change exist.
                                RollbackManager.Set(_fieldBaseTypeID, ProxyTypes.PropertyId.FiducialType_BaseTypeID, this);
                                _fieldBaseTypeID = value;
                                // A successful round trip marks the session alive again, so later
                                // calls skip the ForceCheckAlive branch.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (ServiceModel.CommunicationException ex)
                        {
                            // WCF communication faults go to the helper, which handles the attempt
                            // counter through ref i.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException ex)
                        {
                            // Socket failures are handled like communication faults, so a dropped
                            // connection is retried rather than surfaced right away.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown. The local field stays as
                            // it was, and the scope is disposed without Commit.
                            Logger.DoLog("FiducialType:ProxyBizTypes.ResourceIDs BaseTypeID: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }

                    }

					// The commit is reached whether the loop ended through break or through the
					// helpers using up the attempts.
					ts.Commit();
                }
            }
        }

        /// <summary>Geometrical definition of the fiducial.</summary>
        [Documentation("Geometrical definition of the fiducial.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Aggregate)]
        [Model(true)]
        public FiducialDIPF FiducialDIPF
        {
            // The getter returns the held sub-object instance, or null when the fiducial has none.
            get
            {
                return _fieldFiducialDIPF;
            }
            set
            {
                // Resource objects keep their geometry; the setter only logs a warning.
                if (IsResourceObject)
                {
                    Logger.DoLog("FiducialType.FiducialDIPF: Calling setter on a Resource object will just return. " +
                                 "Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }

                // Equality is checked through FiducialDIPF.Equals when a current value exists; two
                // nulls also count as equal. In either case no service call is made.
                if ((_fieldFiducialDIPF != null && _fieldFiducialDIPF.Equals(value)) || (_fieldFiducialDIPF == null && value == null)) return;

                // Checked before the transaction opens, so a value from another session is
                // rejected before anything is sent to the service.
                ValidateObjectSessionInstances(value);

                using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while(i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                if(value != null)
                                {
                                    // The service is given only the OID of the sub-object; the
                                    // proxy instance itself stays local.
                                    GetChannel().set_FiducialDIPF_Long(OID_Long, value.OID_Long);
                                    // The previous instance, possibly null, is stored for
                                    // rollback. Undo uses it to reattach the old sub-object.
                                    RollbackManager.Set(_fieldFiducialDIPF, ProxyTypes.PropertyId.FiducialType_FiducialDIPF, this);
                                    _fieldFiducialDIPF = value;
                                    // This object becomes the parent, and the sub-object is added
                                    // to the server object's cache, so the lookups below can reach
                                    // it through the field.
                                    _fieldFiducialDIPF.SetParent(this, false, true);
                                    _fieldFiducialDIPF.AddToServerObjectSubObjectCache(this);
                                }
                                else
                                {
                                    // Passing null tells the service to clear the association.
                                    GetChannel().set_FiducialDIPF_Long(OID_Long, null);
                                    RollbackManager.Set(_fieldFiducialDIPF, ProxyTypes.PropertyId.FiducialType_FiducialDIPF, this);
                                    // The old sub-object is handed to
                                    // ServerParentNamed.RemoveSubObject, when a parent is set,
                                    // before the field is cleared, so the parent does not keep
                                    // holding the detached object.
                                    if (ServerParentNamed != null) ServerParentNamed.RemoveSubObject(_fieldFiducialDIPF);
                                    _fieldFiducialDIPF = null;
                                }
                                // Both branches mark the session alive and leave the loop after a
                                // single successful call.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (ServiceModel.CommunicationException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Failures other than communication errors end the setter here.
                            // Because the scope is not committed, the earlier RollbackManager.Set
                            // has no effect once the field assignment is skipped.
                            Logger.DoLog("FiducialType:ProxyBiz.FiducialDIPF FiducialDIPF: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }

                    }

					ts.Commit();
                }
            }
        }

        /// <summary>Collection of comments for the FiducialType.</summary>
        [Documentation("Collection of comments for the FiducialType.")]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Int, ProxyTypes.PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.String, ProxyTypes.PropertyId.CommentCollection_Token2)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        [Model(true)]
        public ProxyArch.Collections.DictionaryProxy<int, string> Comments
        {
            get
            {
                // The collection has no setter; callers change it in place. For objects that are
                // not resources, its adding, removing and clearing events forward each change to
                // the service through the OnComments handlers.
                return _fieldComments;
            }
        }

                /// <summary>If activated, 603 stations and greater will suppress limit checks on the fiducial.</summary>
        [Documentation("If activated, 603 stations and greater will suppress limit checks on the fiducial.")]
        [DefaultValue(false)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        [Model(true)]
        public bool SuppressLimitCheck
        {
            get
            {
                // The flag is served from the cached field without a service call.
                return _fieldSuppressLimitCheck;
            }
            set
            {
                // The same read-only guard as the other setters applies, so resource objects
                // ignore the write.
                if (IsResourceObject)
                {
                    Logger.DoLog("FiducialType.SuppressLimitCheck: Calling setter on a Resource object will just return. " +
                                 "Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }

                // Setting the current value again is a no-op.
                if (_fieldSuppressLimitCheck.Equals(value)) return;

                using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while(i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // The bool is sent as is, and the cached field changes only after
                                // this call returns without an exception.
                                GetChannel().set_SuppressLimitCheck_Long(OID_Long, value);
                                // The old flag is captured for RollbackManager before the
                                // assignment below overwrites it.
                                RollbackManager.Set(_fieldSuppressLimitCheck, ProxyTypes.PropertyId.FiducialType_SuppressLimitCheck, this);
                                _fieldSuppressLimitCheck = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (ServiceModel.CommunicationException ex)
                        {
                            // Communication errors from the set call are retried through the
                            // shared helper.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // An unexpected exception is logged with the property name and
                            // rethrown to the caller.
                            Logger.DoLog("FiducialType:bool SuppressLimitCheck: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }

                    }

					// The transaction for the flag change is committed here.
					ts.Commit();
                }
            }
        }

        /// <summary>Collection which contains references to external documents.</summary>
        [Documentation("Collection which contains references to external documents.")]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.ExternalLinkCollection_Token1)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        [Model(true)]
        public ProxyArch.Collections.ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                // The getter returns the list created in LoadData. Add, remove, clear, swap and
                // move on it are forwarded by the OnExternalLinks handlers for objects that are
                // not resources.
                return _fieldExternalLinks;
            }
        }

        /// <summary>Returns only TRUE if this object is part of the SIPLACE Custom dll. </summary> 
        [Model(false)]
        public bool IsCustomObject 
        {
            get 
            {
                // The value is never cached: each read asks the service. If the loop ends without
                // a successful call, the default false is returned.
                Boolean retVal = default(Boolean);
                int i = 0;
                while(i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try 
                    {
                    // A dead session first gets a liveness check; the read is attempted on the
                    // next pass.
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                    // The value comes straight from the service for this OID.
                    retVal = GetChannel().get_IsCustomObject_Long(OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    }
                    catch (ServiceModel.CommunicationException ex)
                    {
                     ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException ex)
                    {
                     ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                    Logger.DoLog("FiducialType:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                    }
                }
                return retVal;
            }
        }

        /// <summary>For Dynamically created Objects.</summary> 
        [Model(false)]
        public ProxyBusinessTypes.ResourceIDs BaseResourceObjectId 
        {
            get 
            {
                // Like IsCustomObject, this is read fresh from the service on every access, with
                // no transaction because nothing is written. Without a successful call, the enum
                // default is returned.
                ProxyBusinessTypes.ResourceIDs retVal = default(ProxyBusinessTypes.ResourceIDs);
                int i = 0;
                while(i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try 
                    {
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                    // The service returns an Int32 that is cast to the enum. An int with no named
                    // member stays as its raw numeric value.
                    retVal = (ProxyBusinessTypes.ResourceIDs)GetChannel().get_BaseResourceObjectId_Int_Long(OID_Long);
                    SessionInstance.IsServiceAlive = true;
                    break;
                    }
                    }
                    catch (ServiceModel.CommunicationException ex)
                    {
                     ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException ex)
                    {
                     ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                    Logger.DoLog("FiducialType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                    }
                }
                return retVal;
            }
        }

        /// <summary>Assign the fiducial number/name (for MC-compatibility). Extended property which automatically creates the Alias as well.</summary>
        [Documentation("Assign the fiducial number/name (for MC-compatibility). Extended property which automatically creates the Alias as well.")]
        [DefaultValue(0)]
        [RangeValue(0, 255)]
        [Model(true)]
        public int MCNumber
        {
            // The getter returns the cached number without contacting the service.
            get
            {
                return _fieldMCNumber;
            }
            set
            {
                // The read-only guard for resource objects also skips the Identity reload below,
                // because it returns early.
                if (IsResourceObject)
                {
                    Logger.DoLog("FiducialType.MCNumber: Calling setter on a Resource object will just return. " +
                                 "Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }

                // Writing the same number again returns before the transaction and before the
                // business rule runs.
                if (_fieldMCNumber.Equals(value)) return;

                using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while(i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // The declared range of 0 to 255 comes from the RangeValue
                                // attribute only; the setter passes the value to the service as
                                // is.
                                GetChannel().set_MCNumber_Long(OID_Long, value);
                                // The rollback entry stores the previous number, for example 5
                                // when changing 5 to 7, so Undo can restore 5.
                                RollbackManager.Set(_fieldMCNumber, ProxyTypes.PropertyId.FiducialType_MCNumber, this);
                                _fieldMCNumber = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (ServiceModel.CommunicationException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialType:int MCNumber: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }

                    }

					// The commit comes before the business rule, so the Identity reload reads
					// committed state.
					ts.Commit();
                }

                // This runs only when the value actually changed and the transaction block has
                // completed; it re-reads Identity.
                OnBusinessRuleCheckSetMCNumber();
            }
        }

        /// <summary>Enumeration that defines a DIPFType used by the SIPLACE Vision System.</summary>
        [Documentation("Enumeration that defines a DIPFType used by the SIPLACE Vision System.")]
        [DefaultValue(ProxyBusinessTypes.FIDDIPFType.Undefined)]
        [Model(true)]
        public ProxyBusinessTypes.FIDDIPFType FIDDIPFType
        {
            get
            {
                // The getter returns the cached enum.
                return _fieldFIDDIPFType;
            }
            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog("FiducialType.FIDDIPFType: Calling setter on a Resource object will just return. " +
                                 "Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }

                // Enum equality short-circuits unchanged writes.
                if (_fieldFIDDIPFType.Equals(value)) return;

                using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while(i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                //Attention: Enum here!
                                GetChannel().set_FIDDIPFType_Int_Long(OID_Long, (Int32)value);
                                // The old enum value is stored for rollback after the service
                                // accepted the Int32 form of the new one.
                                RollbackManager.Set(_fieldFIDDIPFType, ProxyTypes.PropertyId.FiducialType_FIDDIPFType, this);
                                // The local field takes the new value only after the remote set
                                // succeeded.
                                _fieldFIDDIPFType = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (ServiceModel.CommunicationException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FiducialType:ProxyBizTypes.FIDDIPFType FIDDIPFType: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }

                    }

					// The DIPF type change is committed together with its rollback record.
					ts.Commit();
                }
            }
        }

        /// <summary>Gets the comment to this object</summary> 
        public String Comment 
        {
            get 
            {
                // The comment is kept in Identity.UserText rather than in the Comments collection,
                // and there is no service call or transaction here.
                return Identity.UserText;
            }
            set 
            {
                // The write goes straight to Identity; any server round trip happens inside
                // Identity, not in this class.
                Identity.UserText = value;
            }
        }

        /// <summary>Retrieves the CameraTypes for a FiducialType.</summary>  
		public Dictionary<KeyValuePair<CameraType, ProxyBusinessTypes.BlobVisionType>, CameraBlob> GetCameraTypesAndBlobs() 
		{
            // The key pairs a camera type proxy with the vision type, and the value is the blob
            // proxy for that pair. The method builds a new dictionary on each call.
            Dictionary<KeyValuePair<CameraType, ProxyBusinessTypes.BlobVisionType>, CameraBlob> retVal = new Dictionary<KeyValuePair<CameraType, ProxyBusinessTypes.BlobVisionType>, CameraBlob>();

            // A single service call returns every entry for this OID; the call has no retry loop
            // or transaction.
            foreach (KeyValuePair<KeyValuePair<ProxyDataBizObjects.CameraType, Int32>, ProxyDataBizObjects.CameraBlob> a in GetChannel().GetCameraTypesAndBlobs_Int_Long(OID_Long))
            {
                // Camera types are resolved as static objects shared in the session, so the same
                // data yields the same proxy instance.
                CameraType pCameraType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStatic<ProxyDataBizObjects.CameraType, CameraType>(SessionInstance, a.Key.Key);
                // The vision type travels as an int and is cast back to the enum.
                ProxyBusinessTypes.BlobVisionType pType = (ProxyBusinessTypes.BlobVisionType)a.Key.Value;
                // Blobs are created as non-server objects with this fiducial type as their parent.
                CameraBlob pCameraBlob = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyDataBizObjects.CameraBlob, CameraBlob>(SessionInstance, a.Value, this);

                // An entry whose camera type or blob cannot be resolved is skipped instead of
                // adding a null key or value. Dictionary.Add throws if two entries resolve to the
                // same camera type and vision type.
                if (pCameraType != null && pCameraBlob != null)
                {
                    retVal.Add(new KeyValuePair<CameraType, ProxyBusinessTypes.BlobVisionType>(pCameraType, pType), pCameraBlob);
                }
            }

            return retVal;
		}

		/// <summary>
		/// Hook with an empty body, called by PutCameraBlob after the transaction commits.
		/// </summary>
		private void OnPutCameraBlob_IntBusinessRuleCheck(CameraBlob pCameraBlob, CameraType pCameraType, ProxyBusinessTypes.BlobVisionType nType)
		{
		}

		/// <summary>
		/// Hook with an empty body, called by RemoveCameraBlob after its commit.
		/// </summary>
		private void OnRemoveCameraBlob_IntBusinessRuleCheck(CameraType pCameraType, ProxyBusinessTypes.BlobVisionType nType)
		{
		}

		/// <summary>
		/// Called from the MCNumber setter after a committed change. Reloading Identity refreshes
		/// the locally held identity data after the number changes.
		/// </summary>
		private void OnBusinessRuleCheckSetMCNumber()
		{
			Identity.Reload();
		}

        /// <summary>
        /// After deserialization, the object is bound to the session the framework marks as
        /// initializing for deserialization. A resource object is registered as a static cache
        /// entry under its OID, and parent links are rebuilt last, once the session is set.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // The null check on _session covers the case where no deserialization session was set,
            // in which nothing is cached.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Contructors
        /// <summary>Standard constructor for implicit creation and starting of a new service instance using default binding</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialType()
        {
            // No session is passed in, so every obsolete overload relies on the SessionInstance
            // available without one. Creation runs in a transaction and under the same retry loop
            // as the setters.
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while(i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try 
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // With no folder given, the object is created in the session's
                            // temporary folder for fiducial types.
                            Int64 folderOid = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.FiducialType).OID_Long;
                            // The service creates the object and returns its data; LoadData then
                            // assigns the OID and fills every field and collection.
                            LoadData(GetChannel().CreateFromFolder_Long(folderOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (ServiceModel.CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FiducialType(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }

                }

                // The creation is committed only after the loop ends.
                ts.Commit();
            }
        }

        /// <summary>Standard constructor for explicit creation and starting of a new service instance using default binding.</summary>
        /// <param name="folder"><see cref="ProxyBiz.Folder"/>FiducialType object</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialType(Folder folder)
        {
            // The same flow, but the object is created in the caller's folder. A null folder fails
            // at folder.OID_Long with a NullReferenceException, which the general catch logs and
            // rethrows.
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while(i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try 
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // The folder OID tells the service where to place the new object.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (ServiceModel.CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FiducialType(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }

                }

                ts.Commit();
            }
        }

        /// <summary>Standard constructor for explicit creation and starting of a new service instance using default binding.</summary>
        /// <param name="strName">Name of the new object</param>
        /// <param name="strUserText">UserText of the new object</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialType(String strName, String strUserText)
        {
            // Creates the object with a name and user text in the temporary folder, using the
            // implicit session.
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while(i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try 
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            Int64 folderOid = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.FiducialType).OID_Long;
                            // Name and user text are passed in the create call, so they are
                            // already set when LoadData reads the result.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (ServiceModel.CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FiducialType(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }

                }

                ts.Commit();
            }
        }

        /// <summary>Standard constructor for explicit creation and starting of a new service instance using default binding.</summary>
        /// <param name="folder"><see cref="ProxyBiz.Folder"/>FiducialType object</param>
        /// <param name="strName">Name of the new object</param>
        /// <param name="strUserText">UserText of the new object</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialType(Folder folder, String strName, String strUserText)
        {
            // Combines an explicit folder with a name and user text; the rest matches the other
            // creation constructors.
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while(i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try 
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // Created in the given folder, with the name and user text set by the
                            // service.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (ServiceModel.CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FiducialType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }

                }

                ts.Commit();
            }
        }

        /// <summary>Standard constructor for explicit creation and starting of a new service instance using default binding.</summary>
        /// <param name="folder"><see cref="ProxyBiz.Folder"/>FiducialType object</param>
        /// <param name="strName">Name of the new object</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialType(Folder folder, String strName)
        {
            // Creates the object in the given folder with a name only.
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while(i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try 
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // Only the name is sent. The user text is whatever the service returns
                            // in the data.
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (ServiceModel.CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FiducialType(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }

                }

                ts.Commit();
            }
        }

        #region new Ctors
        /// <summary>Standard constructor for implicit creation and starting of a new service instance using default binding</summary>
        public FiducialType(ProxyArch.Objects.Session session) : base(session)
        {
            // The base receives the session explicitly, so SessionInstance refers to it throughout
            // creation. This is the constructor to use when several sessions coexist.
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while(i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try 
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // With no folder, the temporary folder of the given session is used.
                            Int64 folderOid = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.FiducialType).OID_Long;
                            LoadData(GetChannel().CreateFromFolder_Long(folderOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (ServiceModel.CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FiducialType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }

                }

                ts.Commit();
            }
        }

        /// <summary>
        /// Explicit session and folder. The object is created in that folder, and its data is
        /// loaded into this instance.
        /// </summary>
        public FiducialType(Folder folder, ProxyArch.Objects.Session session) : base(session)
        {
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while(i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try 
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            // The created object's data contract goes directly into LoadData,
                            // which also registers the proxy in the session cache.
                            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (ServiceModel.CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FiducialType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }

                }

                ts.Commit();
            }
        }

        /// <summary>
        /// Explicit session, with name and user text, in the session's temporary folder.
        /// </summary>
        public FiducialType(String strName, String strUserText, ProxyArch.Objects.Session session) : base(session)
        {
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while(i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try 
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            Int64 folderOid = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.FiducialType).OID_Long;
                            // The new object is created from the temporary folder OID with the
                            // given name and user text.
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (ServiceModel.CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FiducialType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }

                }

                ts.Commit();
            }
        }

        /// <summary>
        /// Explicit session, folder, name and user text together.
        /// </summary>
        public FiducialType(Folder folder, String strName, String strUserText, ProxyArch.Objects.Session session) : base(session)
        {
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while(i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try 
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (ServiceModel.CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FiducialType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }

                }

                ts.Commit();
            }
        }

        /// <summary>
        /// Explicit session, folder and name.
        /// </summary>
        public FiducialType(Folder folder, String strName, ProxyArch.Objects.Session session) : base(session)
        {
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while(i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try 
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (ServiceModel.CommunicationException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch(System.Net.Sockets.SocketException ex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FiducialType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }

                }

                ts.Commit();
            }
        }
        #endregion

        /// <summary>Internal constructor for explicit creation of server object instances.</summary>
        internal FiducialType(Int64 nOid, ProxyArch.Objects.Session session) : base(session)
        {
            // Wraps an existing server object by loading its data through the retry-protected Load
            // overload; nothing new is created.
            Load(nOid);
        }

        /// <summary>Internal constructor for explicit creation of server object instances.</summary>
        internal FiducialType(string strPath, ProxyArch.Objects.Session session) : base(session)
        {
            // Wraps an existing server object located by path rather than by OID.
            Load(strPath);
        }

        /// <summary>Internal constructor for explicit creation of server object instances.</summary>
        internal FiducialType(ProxyDataBizObjects.FiducialType data, ProxyArch.Objects.Session session) : base(session)
        {
            // Wraps data already fetched by the caller, so no service call is made here.
            LoadData(data);
        }

        /// <summary>Internal constructor for explicit creation of server object instances.</summary>
        internal FiducialType(ProxyDataArch.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session) : base(session)
        {
            // Accepts the base data type, and the direct cast throws InvalidCastException when the
            // data is not a fiducial type.
            LoadData((ProxyDataBizObjects.FiducialType)data);
        }
        #endregion

        #region Methods
        #region Private
        #region Load-Methods
        /// <summary>
        /// Fetches the object's data by OID and feeds it into LoadData, with the same liveness
        /// check and retries as the setters but without a transaction, because nothing is written.
        /// </summary>
        private void Load(Int64 nOid)
        {
            int i = 0;
            while(i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try 
                {
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        // Both the fetch and the load happen inside the try, so a failure in
                        // LoadData other than a communication error is logged and rethrown too.
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (ServiceModel.CommunicationException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch(System.Net.Sockets.SocketException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FiducialType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }

            }
        }

        /// <summary>
        /// Same as the OID overload, but the service resolves the object from a path string.
        /// </summary>
        private void Load(String strPath)
        {
            int i = 0;
            while(i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try 
                {
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        // The service looks the object up by path and returns its data contract.
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (ServiceModel.CommunicationException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch(System.Net.Sockets.SocketException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FiducialType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }

            }
        }

        /// <summary>
        /// Unlike the casting constructor, this ignores data of another type instead of throwing,
        /// because 'as' yields null.
        /// </summary>
        internal override void LoadDataFromBase(ProxyDataArch.BaseClasses.ObjectBase data)
        {
            ProxyDataBizObjects.FiducialType objData = data as ProxyDataBizObjects.FiducialType;        
            if (objData != null) LoadData(objData);
        }

        /// <summary>
        /// Synchronises the local state with a data contract under LockObject, so concurrent loads
        /// and reloads do not interleave. The order matters: the OID is fixed first, then the base
        /// data, cache registration, scalar fields, the DIPF sub-object, the two collections, and
        /// finally the object type and IsLoaded.
        /// </summary>
        internal void LoadData(ProxyDataBizObjects.FiducialType data)
        {
            lock (LockObject)
            {
                // The log call dereferences data before any check, so null data throws
                // NullReferenceException here.
                Logger.DoLog("Loading FiducialType with OID: {0}", data.OID_Long);
                // An already loaded resource object is never refreshed, so later LoadData calls
                // leave it unchanged.
                if (IsLoaded && IsResourceObject) return;
                // IsLoaded stays false while the fields are rewritten, and is set back to true
                // only at the end.
                IsLoaded = false;
                //check for invalid oids (created within cache)
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // A negative OID is one that was mapped in MapOids; the mapped OID replaces it
                    // in the data before it is used, so the proxy is keyed by the mapped id.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // The OID is set before base.LoadData and before the cache entry, because
                // AddNamedObject below keys the cache by OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // The proxy is registered under its OID.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                // Enum properties arrive as ints and are cast back without range checks.
                _fieldBaseTypeID = (ProxyBusinessTypes.ResourceIDs)data.BaseTypeID_Int;
                _fieldSuppressLimitCheck = data.SuppressLimitCheck;
                _fieldMCNumber = data.MCNumber;
                _fieldFIDDIPFType = (ProxyBusinessTypes.FIDDIPFType)data.FIDDIPFType_Int;
                // When the data has no DIPF, the field is cleared further down without detaching
                // anything from a parent.
                if (data.FiducialDIPF != null)
                {
                    // The existing proxy is reused only when both the OID and the object type
                    // match, so references held by callers stay valid and are refreshed in place.
                    if (_fieldFiducialDIPF != null && _fieldFiducialDIPF.OID_Long == data.FiducialDIPF.OID_Long && ((Int32)_fieldFiducialDIPF.ObjectType) == (data.FiducialDIPF.ObjectType_Int))
                    {
                        _fieldFiducialDIPF.LoadData(data.FiducialDIPF);
                    }
                    else
                    {
                        // A different or new DIPF gets a proxy from the helper, tied to this
                        // parent and to the DIPF association id.
                        _fieldFiducialDIPF = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyDataBizObjects.FiducialDIPF, FiducialDIPF>(SessionInstance, data.FiducialDIPF, this, ProxyTypes.AssociationId.FiducialType_m_spFiducialDIPF);
                    }
                }
                else
                {
                    _fieldFiducialDIPF = null;
                }
                #region Collection CommentCollection
                // First load: the comments dictionary is created. Later loads take the else branch
                // and diff against the data instead of rebuilding.
                if (_fieldComments == null)
                {
                    List<bool> tokenVector = new List<bool>();
                    tokenVector.Add(false);//Token1 isNull
                    if (IsResourceObject)
                    {
                        // The resource variant gets no association id and no event handlers, so
                        // edits to it are never forwarded to the service.
                        _fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(SessionInstance, this, false, tokenVector);
                    }
                    else
                    {
                        _fieldComments = new ProxyArch.Collections.DictionaryProxy<int, string>(SessionInstance, this, ProxyTypes.AssociationId.FiducialType_m_spComments, false, tokenVector);
                        // Handlers are attached once, at creation; later loads reuse the same
                        // collection and never attach them twice.
                        _fieldComments.DictionaryAdding += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new ProxyArch.Collections.DictionaryChangeEvent(OnCommentsClearing);
                    }
                    // Each record carries the int key, a record id of type Int64 and the text.
                    // AddInternal takes key, text and record id, and bypasses the change events,
                    // so loading does not echo back to the service.
                    if (data.Comments_CR_Long != null)
                    {
                        foreach (KeyValuePair<int, KeyValuePair<Int64, string>> a in data.Comments_CR_Long)
                        {
                            _fieldComments.AddInternal(a.Key, a.Value.Value, a.Value.Key);
                        }
                    }
                }
                else
                {
                    if (data.Comments_CR_Long != null)
                    {
                        // The keys to remove start as the list this helper returns. Keys handled
                        // in the loop below are dropped from it, and whatever remains is removed
                        // afterwards.
                        List<int> itemsToBeRemoved = ProxyArch.Collections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);

                        foreach (KeyValuePair<int, KeyValuePair<Int64, string>> a in data.Comments_CR_Long)
                        {
                            // A record counts as unchanged only when both the key and the record
                            // id match. For example, local key 2 with record 11 against incoming
                            // key 2 with record 12 is replaced.
                            if (!_fieldComments.ContainsCollectionRecord(a.Key, a.Value.Key))
                            {
                                if (_fieldComments.ContainsKey(a.Key))
                                {
                                    // A key present with a different record id is removed first,
                                    // because the dictionary cannot hold the key twice. It also
                                    // leaves the removal list, since the fresh record replaces it.
                                    _fieldComments.RemoveInternal(a.Key);
                                    itemsToBeRemoved.Remove(a.Key);
                                }
                                _fieldComments.AddInternal(a.Key, a.Value.Value, a.Value.Key);
                            }
                        }
                        // The keys still listed are removed internally.
                        foreach (int a in itemsToBeRemoved)
                        {
                            _fieldComments.RemoveInternal(a);
                        }
                    }
                    else
                    {
                        // A null comments list in the data means the service holds none, so the
                        // local dictionary is emptied without firing the clearing event.
                        _fieldComments.ClearInternal();
                    }
                }
                #endregion
                #region Collection ExternalLinkCollection
                // The external links go through the same creation-or-sync split as the comments.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        // The resource variant has no association id and no event handlers, so it
                        // is only a local mirror.
                        _fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ProxyArch.Collections.ListProxy<ExternalLink>(SessionInstance, this, ProxyTypes.AssociationId.FiducialType_m_spExternalLinks, false, false);
                        // For objects that are not resources, five list events are wired to
                        // handlers that send each change to the service.
                        _fieldExternalLinks.ListAdding += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ProxyArch.Collections.ListChangeEvent(OnExternalLinksMoving);
                    }
                    if (data.ExternalLinks != null)
                    {
                        foreach (ProxyDataBizObjects.ExternalLink a in data.ExternalLinks)
                        {
                            // Each link proxy is parented to the list rather than to this object,
                            // and AddInternal with -1 adds it without firing ListAdding.
                            ExternalLink obj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyDataBizObjects.ExternalLink, ExternalLink>(SessionInstance, a, _fieldExternalLinks, ProxyTypes.AssociationId.FiducialType_m_spExternalLinks);
                            _fieldExternalLinks.AddInternal(obj, -1);
                        }
                    }
                }
                else if (data.ExternalLinks != null)
                {
                    // Maps list positions to existing link proxies from the helper, so links
                    // already known are refreshed instead of recreated.
                    Dictionary<long, ExternalLink> newItemsIndexes = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<ProxyDataBizObjects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);

                    // Builds the complete new ordered list, which SyncInternal then applies in one
                    // step.
                    List<ExternalLink> syncObjects = new List<ExternalLink>(data.ExternalLinks.Count);
                    int i = 0;
                    foreach (ProxyDataBizObjects.ExternalLink a in data.ExternalLinks)
                    {
                        ExternalLink tmpObj = null;
                        // The dictionary key is long and i is an int; the int converts implicitly,
                        // so position 0 matches key 0.
                        if(newItemsIndexes.ContainsKey(i))
                        {
                            tmpObj = newItemsIndexes[i];
                            // An existing proxy at this position gets the new data in place,
                            // keeping its identity.
                            tmpObj.LoadData(a);
                        }
                        else
                        {
                            // A position without a known proxy gets a new one, parented to the
                            // list as during the first load.
                            tmpObj = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyDataBizObjects.ExternalLink, ExternalLink>(SessionInstance, a, _fieldExternalLinks, ProxyTypes.AssociationId.FiducialType_m_spExternalLinks);
                        }
                        syncObjects.Add(tmpObj);
                        i++;
                    }
                    // SyncInternal receives the list in service order, one proxy for each incoming
                    // link.
                    _fieldExternalLinks.SyncInternal(syncObjects);
                }
                else
                {
                    // Null links in the data empty the local list without notifying the service.
                    _fieldExternalLinks.ClearInternal();
                }

                #endregion

                // The object type is set only after every field is filled, and IsLoaded is set
                // last, after the completion hook has seen the data.
                UpdateObjectType(ProxyTypes.ObjectType.FiducialType);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion

        /// <summary>
        /// A single fetch and load with no retry loop and no liveness check. Any exception,
        /// including communication errors, is logged and rethrown at once.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                // Reloads by the current OID, so LoadData refreshes this same instance.
                ProxyDataBizObjects.FiducialType data = GetChannel().LoadNi_Long(OID_Long);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialType.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Re-reads the object by its OID with the standard retry loop, then refreshes fields and
        /// collections in place through LoadData.
        /// </summary>
        public override void Reload()
        {
            int i = 0;
            while(i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        // LoadNi_Long fetches the current data for this OID; the returned contract
                        // goes straight into LoadData below.
                        ProxyDataBizObjects.FiducialType data = GetChannel().LoadNi_Long(OID_Long);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (ServiceModel.CommunicationException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch(System.Net.Sockets.SocketException ex)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FiducialType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #region Property-Methods
        #region m_spComments
        /// <summary>
        /// Handler for DictionaryAdding. The service adds the comment, and its returned Int64 goes
        /// back to the collection as the handler's result.
        /// </summary>
        private Int64 OnCommentsAdding(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            Int64 retVal = -1;
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                    // The key and value from the event args are cast to the dictionary's int and
                    // string types; each call is a single attempt with no retry loop.
                    retVal = GetChannel().CommentsAdd2_Long(OID_Long, (Int32)args.Key, (String)args.Value);
                
					ts.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// Handler for DictionaryRemoving; the service removes by key, and the handler always
        /// returns -1.
        /// </summary>
        private Int64 OnCommentsRemoving(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            Int64 retVal = -1;
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                    GetChannel().CommentsRemove_Long(OID_Long, (Int32)args.Key);
                
					ts.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// Handler for DictionaryClearing. One service call clears every comment of this object,
        /// and -1 is returned.
        /// </summary>
        private Int64 OnCommentsClearing(object sender, ProxyArch.Collections.DictionaryChangeArgs args)
        {
            Int64 retVal = -1;
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                    GetChannel().CommentsClear_Long(OID_Long);
                
					ts.Commit();
            }
            return retVal;
        }
        #endregion
        #region m_spExternalLinks
        /// <summary>
        /// Handler for ListAdding. The item's session is validated before the service links it by
        /// OID, and -1 is returned.
        /// </summary>
        private Int64 OnExternalLinksAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            long retVal = -1;
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                // Validation happens inside the scope, so a link from another session throws
                // before the service call and nothing is committed.
                ValidateObjectSessionInstances((ExternalLink)args.Item);
                GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);

                ts.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// Handler for ListRemoving. The service removes by position, so the index is looked up in
        /// the current list when the event fires.
        /// </summary>
        private Int64 OnExternalLinksRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            long retVal = -1;
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    
				ts.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// Handler for ListClearing; it clears every link on the service in one call.
        /// </summary>
        private Int64 OnExternalLinksClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            long retVal = -1;
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksClear_Long(OID_Long);
                    
				ts.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// Handler for ListSwapping. Value1 and Value2 from the event args are passed through to
        /// the service unchanged.
        /// </summary>
        private Int64 OnExternalLinksSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            long retVal = -1;
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    
				ts.Commit();
            }
            return retVal;
        }

        /// <summary>
        /// Handler for ListMoving, with the same pass-through of Value1 and Value2 as the swap
        /// handler.
        /// </summary>
        private Int64 OnExternalLinksMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
        {
            long retVal = -1;
            using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    
				ts.Commit();
            }
            return retVal;
        }
        #endregion
        #endregion

        #region Method-Methods
        /// <summary>
        /// Stores a camera blob for a camera type and vision type on the service. After the commit,
        /// the PutCameraBlob hook runs; errors from the whole sequence are logged and rethrown by
        /// the outer catch.
        /// </summary>
        public void PutCameraBlob(CameraBlob pCameraBlob, CameraType pCameraType, ProxyBusinessTypes.BlobVisionType nType)
        {
            try
            {
                // A null blob or camera type is sent as a null OID rather than rejected here.
                Int64? cameraBlobOid = null;
                if (pCameraBlob != null) cameraBlobOid = pCameraBlob.OID_Long;
                Int64? cameraTypeOid = null;
                if (pCameraType != null) cameraTypeOid = pCameraType.OID_Long;
                // The enum goes to the service as Int32.
                Int32 pType = (Int32)nType;
                using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while(i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // The inner loop catches only communication and socket errors.
                                // Anything else propagates out of the scope, so the commit is
                                // skipped.
                                GetChannel().PutCameraBlob_Int_Long(OID_Long, cameraBlobOid, cameraTypeOid, pType);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (ServiceModel.CommunicationException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }

                    }

					ts.Commit();
                }

                // The hook runs only after a committed call, never when an exception is rethrown.
                OnPutCameraBlob_IntBusinessRuleCheck(pCameraBlob, pCameraType, nType);
            }
            catch (Exception ex)
            {
                // Any failure in the conversion, the call, the commit or the hook is logged and
                // rethrown.
                Logger.DoLog("FiducialType.PutCameraBlob_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Removes the blob stored for a camera type and vision type, following the same steps as
        /// PutCameraBlob without a blob argument.
        /// </summary>
        public void RemoveCameraBlob(CameraType pCameraType, ProxyBusinessTypes.BlobVisionType nType)
        {
            try
            {
                Int64? cameraTypeOid = null;
                // A null camera type is sent as a null OID.
                if (pCameraType != null) cameraTypeOid = pCameraType.OID_Long;
                Int32 pType = (Int32)nType;
                using (ProxyArch.Objects.TransactionScope ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while(i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try 
                        {
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // The service call identifies the blob only by this object's OID,
                                // the camera type OID and the vision type.
                                GetChannel().RemoveCameraBlob_Int_Long(OID_Long, cameraTypeOid, pType);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (ServiceModel.CommunicationException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch(System.Net.Sockets.SocketException ex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }

                    }

					ts.Commit();
                }

                // The hook runs after the removal is committed.
                OnRemoveCameraBlob_IntBusinessRuleCheck(pCameraType, nType);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialType.RemoveCameraBlob_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Gets the Business Object Service Interface.</summary>  
        private ProxySvcBizObjects.IFiducialType GetChannel()
        {
            // Every service call in the class goes through this. The SessionManager resolves the
            // IFiducialType channel for this object's own session, so objects from different
            // sessions reach their own endpoints.
            return ProxyArch.Objects.SessionManager.GetChannel<ProxySvcBizObjects.IFiducialType>("IFiducialType", SessionInstance);
        }
        #region IBaseObject Member
        Object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            // The explicit IProxy implementation exposes the same channel object that the class
            // uses internally.
            return GetChannel();
        }
        #endregion
        #endregion
        #endregion //Private

        #region Protected
        #endregion //Protected

        #region Internal
        #region Process Methods
        #region Notification Methods
        /// <summary>
        /// Routes a server-side create notification by its association id to the owning member;
        /// unknown ids go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(ProxyDataArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((ProxyTypes.AssociationId)notificationCreate.AID_Int)
            {
                case ProxyTypes.AssociationId.FiducialType_m_spFiducialDIPF:
                    // A DIPF already present with a real OID is kept; only a missing one, or one
                    // with OID 0, is replaced by the proxy built from the notification.
                    if (_fieldFiducialDIPF == null || _fieldFiducialDIPF.OID_Long == 0)
                    {
                        _fieldFiducialDIPF = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialDIPF>(SessionInstance, notificationCreate, this);
                    }
                    break;
                case ProxyTypes.AssociationId.FiducialType_m_spComments:
                    // The collections apply the notification themselves.
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                case ProxyTypes.AssociationId.FiducialType_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Returns true as soon as one member claims the deleted OID, checking DIPF first, then
        /// comments, then links, then the custom hook.
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            if (_fieldFiducialDIPF != null && _fieldFiducialDIPF.OID_Long == nDeleteSubObjectOid)
            {
                // The deleted DIPF is detached from the parent's sub-objects before the field is
                // cleared, matching the setter's null branch.
                if (ServerParentNamed != null) { ServerParentNamed.RemoveSubObject(_fieldFiducialDIPF); };
                _fieldFiducialDIPF = null;
                return true;
            }
            // The comments and links fields are dereferenced without null checks, so this assumes
            // LoadData has already created them.
            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(ProxyDataArch.Notifications.NotificationUpdate notificationUpdate)
        {
            // A notification can carry several packets, and each one is applied on its own.
            foreach (ProxyDataArch.Notifications.NotificationUpdatePacket updEntry in notificationUpdate.Packets)
            {
                Int32 version = updEntry.Version;
                switch ((ProxyTypes.PropertyId)updEntry.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.FiducialType_BaseTypeID:
                        // SetVersionAndUpdate receives the packet's version along with the field
                        // by reference, so the field is written through that call rather than
                        // here.
                        SetVersionAndUpdate<ProxyBusinessTypes.ResourceIDs>(ProxyTypes.PropertyId.FiducialType_BaseTypeID, version, ref _fieldBaseTypeID, (ProxyBusinessTypes.ResourceIDs)updEntry.NewValue);
                        break;
                    case ProxyTypes.PropertyId.FiducialType_FiducialDIPF:
                        // The packet value is cast to the proxy type; no parent link or cache
                        // update is done here, unlike in the setter.
                        SetVersionAndUpdate<FiducialDIPF>(ProxyTypes.PropertyId.FiducialType_FiducialDIPF, version, ref _fieldFiducialDIPF, (FiducialDIPF)updEntry.NewValue);
                        break;
                    case ProxyTypes.PropertyId.FiducialType_SuppressLimitCheck:
                        SetVersionAndUpdate<Boolean>(ProxyTypes.PropertyId.FiducialType_SuppressLimitCheck, version, ref _fieldSuppressLimitCheck, (Boolean)updEntry.NewValue);
                        break;
                    case ProxyTypes.PropertyId.FiducialType_MCNumber:
                        SetVersionAndUpdate<Int32>(ProxyTypes.PropertyId.FiducialType_MCNumber, version, ref _fieldMCNumber, (Int32)updEntry.NewValue);
                        break;
                    case ProxyTypes.PropertyId.FiducialType_FIDDIPFType:
                        //Enum
                        SetVersionAndUpdate<ProxyBusinessTypes.FIDDIPFType>(ProxyTypes.PropertyId.FiducialType_FIDDIPFType, version, ref _fieldFIDDIPFType, (ProxyBusinessTypes.FIDDIPFType)updEntry.NewValue);
                        break;
                    default:
                        // Packets for property ids not handled in this class are passed to the
                        // custom hook.
                        OnCustomProcessUpdateNotification(updEntry);
                        break;
                }
            }
        }
        #endregion
        #endregion

        #region IServerObjectBase Member
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int32 nOid)
        {
            // Obsolete Int32 overload; it widens to Int64 and delegates, so both overloads behave
            // the same.
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Wraps InternalFindObject with debug logging. The finally block logs a found or not-found
        /// result every time, even when an exception was rethrown, in which case it reports not
        /// found.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int64 nOid)
        {
            IObject retVal = default(IObject);

            // The start message is formatted only at debug level, but the result messages in
            // finally are logged at every level.
            if (Logger.IsDebugEnabled) Logger.DoLog(String.Format("Starting {1}:FindObject({0})", nOid, ToString()));
            try
            {
                retVal = InternalFindObject(nOid);
                return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FiducialType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Logger.DoLog(String.Format("{2}.FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString()));
                }
                else
                {
                    Logger.DoLog(String.Format("{1}.FindObject({0}) did not find Object", nOid, ToString()));
                }
            }
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int32 nOid)
		{
			// Widens the Int32 OID and forwards to the Int64 deep search.
			return FindObjectDeep((Int64)nOid);
		}

		/// <summary>
		/// Wraps InternalFindObjectDeep with the same logging pattern as FindObject.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid)
		{
			IObject retVal = default(IObject);

			if (Logger.IsDebugEnabled) Logger.DoLog(String.Format("Starting {1}:FindObjectDeep({0})", nOid, ToString()));
			try
			{
				retVal = InternalFindObjectDeep(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog(String.Format("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString()));
				}
				else
				{
					Logger.DoLog(String.Format("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString()));
				}
			}
		}

		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			// A null dictionary is rejected before any logging or traversal.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled) Logger.DoLog(String.Format("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString()));
			try
			{
				// Results accumulate in the caller's dictionary; this method adds entries and
				// returns nothing.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count logged in finally is the dictionary's total size, including entries
				// the caller passed in.
				Logger.DoLog(String.Format("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count));
			}
		}

		public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
			{
				// A null list is rejected up front; the list is filled in place.
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
		{
			// Widens and forwards to the Int64 server object search.
			return FindServerObject((Int64)nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject with the same found or not-found
		/// reporting.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject retVal = default(IObject);

			if (Logger.IsDebugEnabled) Logger.DoLog(String.Format("Starting {1}:FindServerObject({0})", nServerObjectId, ToString()));
			try
			{
				retVal = InternalFindServerObject(nServerObjectId);
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog(String.Format("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, ToString()));
				}
				else
				{
					Logger.DoLog(String.Format("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString()));
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
			// Int32 overload that forwards to the Int64 version.
			return IsReferencedInHierarchy((Int64)nOid);
		}

		public override Boolean IsReferencedInHierarchy(Int64 nOid)
		{
			// Starts as false, so the value logged in finally is false when the internal check
			// throws.
			Boolean retVal = false;
			if (Logger.IsDebugEnabled) Logger.DoLog(String.Format("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString()));

			try
			{
				retVal = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog(String.Format("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, ToString()));
			}

			// The result is returned after the finally block has logged it.
			return retVal;
		}
        #endregion

        #region IUndo member
        /// <summary>
        /// Swaps the stored value with the current field value. The entry then holds the value just
        /// replaced, so applying the same operation again restores it. For example, MCNumber 7 with
        /// a stored 5 becomes 5, and the entry becomes 7.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is handled here.
            UndoProperty up = operation[0];
            ProxyTypes.PropertyId propId = up.Id;
            Object val = up.Value;

            switch (propId)
            {
                case ProxyTypes.PropertyId.FiducialType_BaseTypeID:
                    // The log line records both the current value and the value being restored.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldBaseTypeID + "] Orig Value = [" + val + "].", "Undo");
                    // The current enum value is kept aside, boxed, before the field is
                    // overwritten.
                    Object temp_BaseTypeID = _fieldBaseTypeID;
                    _fieldBaseTypeID = (ProxyBusinessTypes.ResourceIDs)val;
                    val = temp_BaseTypeID;
                    break;
                case ProxyTypes.PropertyId.FiducialType_FiducialDIPF:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldFiducialDIPF + "] Orig Value = [" + val + "].", "Undo");
                    // The current DIPF leaves the cache and loses its parent only when it differs
                    // by reference from the value being restored; restoring the same instance
                    // keeps its registration.
                    if (_fieldFiducialDIPF != null && !ReferenceEquals(_fieldFiducialDIPF, (FiducialDIPF)val))
                    {
                        //delete current object from cache
                        _fieldFiducialDIPF.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    FiducialDIPF temp_FiducialDIPF = _fieldFiducialDIPF;
                    _fieldFiducialDIPF = (FiducialDIPF)val;
                    // A restored DIPF gets its parent link and cache entry back, just as when it
                    // is assigned through the setter.
                    if (_fieldFiducialDIPF != null)
                    {
                        _fieldFiducialDIPF.SetParent(this, false, true);
                        _fieldFiducialDIPF.AddToServerObjectSubObjectCache(this);
                    }
                    // The replaced instance, possibly null, goes into the entry for a later swap
                    // back.
                    val = temp_FiducialDIPF;
                    break;
                case ProxyTypes.PropertyId.FiducialType_SuppressLimitCheck:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldSuppressLimitCheck + "] Orig Value = [" + val + "].", "Undo");
                    Object temp_SuppressLimitCheck = _fieldSuppressLimitCheck;
                    // The stored object is unboxed to bool, so it must hold a Boolean for this
                    // property id.
                    _fieldSuppressLimitCheck = (Boolean)val;
                    val = temp_SuppressLimitCheck;
                    break;
                case ProxyTypes.PropertyId.FiducialType_MCNumber:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldMCNumber + "] Orig Value = [" + val + "].", "Undo");
                    Object temp_MCNumber = _fieldMCNumber;
                    // The stored value unboxes to Int32, which matches what the MCNumber setter
                    // recorded.
                    _fieldMCNumber = (Int32)val;
                    val = temp_MCNumber;
                    break;
                case ProxyTypes.PropertyId.FiducialType_FIDDIPFType:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldFIDDIPFType + "] Orig Value = [" + val + "].", "Undo");
                    Object temp_FIDDIPFType = _fieldFIDDIPFType;
                    // Restores the enum from the boxed value the setter recorded.
                    _fieldFIDDIPFType = (ProxyBusinessTypes.FIDDIPFType)val;
                    val = temp_FIDDIPFType;
                    break;
                default:
                    // Property ids not handled here are passed to the custom hook, whose return
                    // value becomes the entry's new value.
                    val = OnCustomUndo(propId, val);
                    break;
            }

            // The value written back is the one that was current before this undo, which keeps the
            // entry swappable.
            up.Value = val;
        }

        #endregion

        #region PrivateInternal
        #region Find In Child Objects
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int32 nOid)
		{
			// Forwards the Int32 OID to the Int64 version.
			return InternalFindObject((Int64)nOid);
		}

		/// <summary>
		/// Returns this object on a direct OID match; otherwise the search is passed to
		/// InternalFindSubObject.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((Int64)nOid);
		}

		/// <summary>
		/// Depth-first search that returns the first match: first this object, then the DIPF and
		/// its tree, then the comments collection and its items, then the links, and finally the
		/// custom hook.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
				if (OID_Long == nOid)
				{
					return this;
				}
				if (_fieldFiducialDIPF != null)
				{
					// A direct OID check on the child comes before recursing into it.
					if (_fieldFiducialDIPF.OID_Long == nOid) { return _fieldFiducialDIPF; }
					retVal = ((ProxyArch.Interfaces.InternalIObject)_fieldFiducialDIPF).InternalFindObjectDeep(nOid);
					if (retVal != null) return retVal;
				}
				if (_fieldComments != null)
				{
					// The collection object itself has an OID and can be the match.
					if (_fieldComments.OID_Long == nOid) { return _fieldComments; }
					retVal = ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
					if (retVal != null) return retVal;
				}
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid) { return _fieldExternalLinks; }
					retVal = ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
					if (retVal != null) return retVal;
				}
				// When no built-in member matches, the custom hook decides, and null means not
				// found.
				retVal = OnInternalFindObjectDeep(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((Int64)nServerObjectId);
		}

		/// <summary>
		/// Like the deep search, but children are asked only through their own
		/// InternalFindServerObject, with no direct OID comparison on the child here.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
				if (OID_Long == nServerObjectId)
				{
					return this;
				}
				if (_fieldFiducialDIPF != null)
				{
					retVal = ((ProxyArch.Interfaces.InternalIObject)_fieldFiducialDIPF).InternalFindServerObject(nServerObjectId);
					if (retVal != null) return retVal;
				}
				if (_fieldComments != null)
				{
					retVal = ((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (retVal != null) return retVal;
				}
				if (_fieldExternalLinks != null)
				{
					retVal = ((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (retVal != null) return retVal;
				}
				// The custom hook is the last fallback, and its result is returned as is.
				retVal = OnInternalFindServerObject(nServerObjectId);
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// The level is raised once before visiting children, so all three receive the same
				// value; a call with level 0 passes 1 to each child.
				nHierarchyLevel++;
				// Resource children are skipped, so their server objects never enter the
				// dictionary.
				if (_fieldFiducialDIPF != null && !_fieldFiducialDIPF.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldFiducialDIPF).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldComments != null && !_fieldComments.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The hook sees the incremented level as well.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// Only children that are neither resources nor named objects are asked to add
				// their sub-objects.
				if (_fieldFiducialDIPF != null && !_fieldFiducialDIPF.IsResourceObject && !_fieldFiducialDIPF.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldFiducialDIPF).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
				{
					((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}
				// The custom hook can add further sub-objects to the same list.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
		{
			// Forwards the Int32 OID to the Int64 version.
			return InternalIsReferencedInHierarchy((Int64)nOid);
		}

		/// <summary>
		/// Returns true when the OID is this object, a direct child, or anything in a child's
		/// hierarchy, checking DIPF, comments and links in turn. Otherwise the custom hook decides.
		/// </summary>
		public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				if (_fieldFiducialDIPF != null)
				{
					// The direct child match is tested before the recursive check into that child.
					if (_fieldFiducialDIPF.OID_Long == nOid) { return true; }
					if (((ProxyArch.Interfaces.InternalIObject)_fieldFiducialDIPF).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid) { return true; }
					if (((ProxyArch.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid) { return true; }
					if (((ProxyArch.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				// No built-in member matched, so the custom hook gives the final answer.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FiducialType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion Child Objects

        #endregion
        #endregion //Internal
        #endregion
    }
}
