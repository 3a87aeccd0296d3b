/*
 * Proxies a tray reserve type's properties over a server channel: each getter returns a locally
 * cached field, and each setter sends the new value to the server before updating that cache. All
 * setters follow one pattern. They skip resource objects and unchanged values, open a
 * TransactionScope on the session and take LockObject. They then loop until the session's retry
 * limit, recording the previous value with RollbackManager once the server call succeeds.
 * Communication and socket errors go to ReliableChannelHelper along with the retry counter, and
 * any other error is logged and rethrown. IsCustomObject and BaseResourceObjectId are not cached
 * and ask the server on every read.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   ///<summary>
   ///TrayReserveType.
   ///</summary>
    public sealed partial class TrayReserveType: ServerObjectBase, ITrayReserveType
    {
        #region public properties
        ///<summary>
        ///Returns 'True' if all margins of a waffle pack are not consistent.  Default: False.Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.
        ///</summary>
        [DefaultValue(false)]
        [Documentation("Returns 'True' if all margins of a waffle pack are not consistent.  Default: False.Note: A margin is the portion of a waffle pack tray that measures from the outside edge of the tray to the outside edge of a receptacle; there are four types of margins: top, bottom, left, and right.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]  
        public bool AsymmetricMargins
        {
            // Returns the cached field without a server round trip; setters change it only after
            // the server call for the new value has returned without error.
            get
            {
                return _fieldAsymmetricMargins;
            }

            set
            {
                // For a resource object the setter logs a warning and returns without throwing, so
                // the caller gets no signal that the value was not applied.
                if (IsResourceObject)
                {
                    Logger.DoLog("TrayReserveType.AsymmetricMargins: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // An unchanged value ends the setter here, with no transaction, lock or server
                // call; for example, assigning true while the field already holds true does
                // nothing.
                if (_fieldAsymmetricMargins.Equals(value))
                {
                    return;
                }
                
                // The transaction scope is opened before the lock is taken and committed only at
                // the end of this block; an exception that leaves the block skips the Commit call.
                using (var tr = new TransactionScope(SessionInstance))
                {
                    // The loop and the ReliableChannelHelper calls share this counter through ref,
                    // so the helpers can advance it; the loop stops on break after a successful
                    // write, on a rethrow, or when the counter reaches MaxNumberOfRetryAttempts.
                    int retryAttempt = 0;

                    // Holding LockObject keeps the server call, the rollback record and the field
                    // write of this object together, so two threads setting properties on the same
                    // object cannot interleave those steps.
                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is marked not alive and is not initializing,
                                // this pass makes no write and only calls ForceCheckAlive; during
                                // initialization the write is attempted even if the service is not
                                // marked alive.
                                if (! SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
                                    // The server call comes first, so if it throws, neither the
                                    // rollback record nor the cached field changes and the cache
                                    // never holds a value the call did not accept.
                                    GetChannel().set_AsymmetricMargins_Long(OID_Long, value);  //Communication
                                    // The field has not been overwritten yet, so RollbackManager
                                    // receives the previous value under this property id;
                                    // reversing this line and the next would record the new value
                                    // instead.
                                    RollbackManager.Set(_fieldAsymmetricMargins, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_AsymmetricMargins, this);
                                    _fieldAsymmetricMargins = value;
                                    // A successful call marks the service alive again, so later
                                    // calls go straight to the write branch instead of
                                    // ForceCheckAlive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                // After the helper handles the error, the loop repeats the whole
                                // step, including the aliveness check, until the counter reaches
                                // the limit.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, comEx, SessionInstance);
                            }
                            catch (SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Errors other than communication or socket errors are logged and
                                // rethrown, leaving both the loop and the using block before
                                // Commit.
                                Logger.DoLog("TrayReserveType:bool AsymmetricMargins: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        } // while
                    }

                    // Commit also runs when the loop ended because the counter reached the limit
                    // without a successful write; in that case the cached field still holds the
                    // old value.
                    tr.Commit();
                }
            }
        }

        ///<summary>
        ///Rules required to pickup and place components based on their width (X dimensions).
        ///</summary>
        [DefaultValue(ProxyBizTypes.PickUpPlaceX.Normal)]
        [Documentation("Rules required to pickup and place components based on their width (X dimensions).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]  
        public ProxyBizTypes.PickUpPlaceX PickUpPlaceX
        {
            get
            {
                // Like the other primitive getters, this reads only the cached enum value and
                // makes no server call.
                return _fieldPickUpPlaceX;
            }

            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog("TrayReserveType.PickUpPlaceX: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Enum equality compares underlying values, so assigning the current member
                // returns before any transaction is created.
                if (_fieldPickUpPlaceX.Equals(value))
                {
                    return;
                }
                
                using (var tr = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (! SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
                                    // The channel takes the enum as its int value, so the server
                                    // receives the underlying number of the chosen PickUpPlaceX
                                    // member.
                                    GetChannel().set_PickUpPlaceX_Int_Long(OID_Long, (int)value);  //Communication
                                    RollbackManager.Set(_fieldPickUpPlaceX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_PickUpPlaceX, this);
                                    // The cache holds the enum itself, while the server holds the
                                    // int that was sent.
                                    _fieldPickUpPlaceX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                // Socket and communication failures share one handler; both pass
                                // the same counter, so mixed failures count toward the same limit.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, comEx, SessionInstance);
                            }
                            catch (SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:ProxyBizTypes.PickUpPlaceX PickUpPlaceX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        } // while
                    }

                    tr.Commit();
                }
            }
        }

        ///<summary>
        ///Comments
        ///</summary>
        [Documentation("Comments")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]  
        public DictionaryProxy<int, string> Comments
        {
            get
            {
                // Getter only: callers always receive the same dictionary proxy instance and
                // change comments through it, not by replacing the property.
                return _fieldComments;
            }
        }

        ///<summary>
        ///BaseTypeID
        ///</summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined)]
        [Documentation("BaseTypeID")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]  
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID
        {
            get
            {
                // Returns the cached ResourceIDs value, which starts from whatever the field was
                // initialized with.
                return _fieldBaseTypeID;
            }

            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog("TrayReserveType.BaseTypeID: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Equals on the enum means that setting the same ResourceIDs member twice sends
                // only one server call.
                if (_fieldBaseTypeID.Equals(value))
                {
                    return;
                }
                
                using (var tr = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (! SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
                                    // The ResourceIDs value is sent to the server as an int,
                                    // matching the int-returning read used by BaseResourceObjectId
                                    // further down.
                                    GetChannel().set_BaseTypeID_Int_Long(OID_Long, (int)value);  //Communication
                                    RollbackManager.Set(_fieldBaseTypeID, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_BaseTypeID, this);
                                    _fieldBaseTypeID = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, comEx, SessionInstance);
                            }
                            catch (SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:ProxyBizTypes.ResourceIDs BaseTypeID: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        } // while
                    }

                    // The transaction is committed whether the write succeeded or the retries ran
                    // out; only an exception other than a communication or socket error prevents
                    // Commit.
                    tr.Commit();
                }
            }
        }

        ///<summary>
        ///Reference to the default feeder type.
        ///</summary>
        [Documentation("Reference to the default feeder type.")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Reference)]  
        public IFeederType DefaultFeederType
        {
            get
            {
                // Returns the cached reference, which may be null when no default feeder type is
                // set.
                return _fieldDefaultFeederType;
            }

            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog("TrayReserveType.DefaultFeederType: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Two nulls count as equal, and a non-null cached reference is compared with
                // Equals; a null cached value against a non-null argument falls through and is
                // sent.
                if ((_fieldDefaultFeederType != null && _fieldDefaultFeederType.Equals(value)) ||
                    (_fieldDefaultFeederType == null && value == null))
                {
                    return;
                }
                // Runs before the transaction and the server call, for both null and non-null
                // values, so any exception it raises leaves the server and the cache untouched.
                ValidateObjectSessionInstances(value);
                
                using (var tr = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (! SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
                                    // A non-null feeder type is sent by its object id; a null
                                    // value clears the reference on the server.
                                    if (value != null)
                                    {
                                        // Only value.OID_Long crosses the channel, so the server
                                        // resolves the feeder type by id, not by the proxy object.
                                        GetChannel().set_DefaultFeederType_Long(OID_Long, value.OID_Long);  //Communication
                                        RollbackManager.Set(_fieldDefaultFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_DefaultFeederType, this);
                                        // The new reference is cached only after the server call
                                        // returns, then attached to this object as parent and
                                        // registered in this object's sub-object cache.
                                        _fieldDefaultFeederType = value;
                                        ((ObjectBase)_fieldDefaultFeederType).SetParent(this, false, true);
                                        ((ObjectBase)_fieldDefaultFeederType).AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // Null is passed as the id, so the channel parameter
                                        // accepts an absent long to clear the reference.
                                        GetChannel().set_DefaultFeederType_Long(OID_Long, null);  //Communication
                                        // The old non-null reference is recorded before it is
                                        // removed and cleared, so RollbackManager still sees the
                                        // object being detached.
                                        RollbackManager.Set(_fieldDefaultFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_DefaultFeederType, this);
                                        // The previous feeder type is removed from the named
                                        // server parent's sub-objects only when such a parent
                                        // exists; without one, the field is just cleared.
                                        if (ServerParentNamed != null)
                                        {
                                            ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType);
                                        }
                                        // Clearing comes after RemoveSubObject, which still needs
                                        // the old reference.
                                        _fieldDefaultFeederType = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                // A communication failure here can occur before the cache is
                                // touched, because the channel call is the first step in both
                                // branches.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, comEx, SessionInstance);
                            }
                            catch (SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // The message text is logged as written, and the original
                                // exception is rethrown unchanged.
                                Logger.DoLog("TrayReserveType:ProxyBizi.IFeederType DefaultFeederType: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        } // while
                    }

                    tr.Commit();
                }
            }
        }

        ///<summary>
        ///Contains all tray feeder types on which the tray reserve type is usable.
        ///</summary>
        [Documentation("Contains all tray feeder types on which the tray reserve type is usable.")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("IFeederType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.AssignedTrayFeederCollection_Token1)]
        [CollectionType("TrayFeederAssignment", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.AssignedTrayFeederCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]  
        public DictionaryProxy<IFeederType, ProxyBiz.TrayFeederAssignment> AssignedTrayFeederTypes
        {
            get
            {
                // Getter only, with the feeder type as key and its TrayFeederAssignment as value;
                // entries are managed through the returned dictionary proxy.
                return _fieldAssignedTrayFeederTypes;
            }
        }

        ///<summary>
        ///In case the attribute is true, the geometry of the tray has to be defined on the station in a dynamic editing workflow.
        ///</summary>
        [DefaultValue(false)]
        [Documentation("In case the attribute is true, the geometry of the tray has to be defined on the station in a dynamic editing workflow.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]  
        public bool IncompleteTrayDescription
        {
            get
            {
                // Cached flag with no server read; a change made on the server by another session
                // is not reflected here until the field is refreshed.
                return _fieldIncompleteTrayDescription;
            }

            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog("TrayReserveType.IncompleteTrayDescription: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Assigning the flag its current value is a no-op, so no rollback entry is
                // recorded for it.
                if (_fieldIncompleteTrayDescription.Equals(value))
                {
                    return;
                }
                
                using (var tr = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (! SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
                                    // The bool is sent as is; the cached flag changes only if this
                                    // call returns normally.
                                    GetChannel().set_IncompleteTrayDescription_Long(OID_Long, value);  //Communication
                                    RollbackManager.Set(_fieldIncompleteTrayDescription, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_IncompleteTrayDescription, this);
                                    _fieldIncompleteTrayDescription = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, comEx, SessionInstance);
                            }
                            catch (SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:bool IncompleteTrayDescription: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        } // while
                    }

                    // Committing after the lock is released means the lock does not cover the
                    // transaction commit.
                    tr.Commit();
                }
            }
        }

        ///<summary>
        ///Collection which contains references to external documents.
        ///</summary>
        [Documentation("Collection which contains references to external documents.")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]  
        public ListProxy<ProxyBiz.ExternalLink> ExternalLinks
        {
            get
            {
                // Getter only; the same list proxy is returned on every call, and links are added
                // or removed through it.
                return _fieldExternalLinks;
            }
        }

        ///<summary>
        ///Overall height of the tray reserve type in [mm]. In case this height exceeds the sum of the height and the component shape height, this value is used for collision detection (e.g. WPC light barrier handling - min station SW version 710)
        ///</summary>
        [RangeValue(0, 9999)]
        [DefaultValue(0)]
        [Documentation("Overall height of the tray reserve type in [mm]. In case this height exceeds the sum of the height and the component shape height, this value is used for collision detection (e.g. WPC light barrier handling - min station SW version 710)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]  
        public double OverallHeight
        {
            get
            {
                // Returns the cached height in millimetres.
                return _fieldOverallHeight;
            }

            set
            {
                if (IsResourceObject)
                {
                    Logger.DoLog("TrayReserveType.OverallHeight: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Logger.LogLevel.Warn);
                    return;
                }
                // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so
                // reassigning either of those returns here without a server call.
                if (_fieldOverallHeight.Equals(value))
                {
                    return;
                }
                
                // Unlike the RangeValue attribute on the property, this setter performs no range
                // check of its own before opening the transaction.
                using (var tr = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;

                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (! SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                }
                                else
                                {
                                    // The double is passed to the server as is, so the server
                                    // receives the exact value the caller assigned.
                                    GetChannel().set_OverallHeight_Long(OID_Long, (Double)value);  //Communication
                                    RollbackManager.Set(_fieldOverallHeight, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TrayReserveType_OverallHeight, this);
                                    _fieldOverallHeight = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException comEx)
                            {
                                // The same retry handling as the other setters applies; the height
                                // is not cached until a call succeeds.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, comEx, SessionInstance);
                            }
                            catch (SocketException socketEx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketEx, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("TrayReserveType:double OverallHeight: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        } // while
                    }

                    // A height that was never accepted by the server still ends in a committed
                    // transaction if the retries ran out without an exception.
                    tr.Commit();
                }
            }
        }

        ///<summary>
        ///IsCustomObject
        ///</summary>
        [Model(false)]
        public bool IsCustomObject
        {
            get
            {
                // False is returned when no session exists or the retries run out without a
                // successful read.
                bool retVal = false;
               int retryAttempt = 0;

                // A missing session skips the server query entirely, and the property reports
                // false instead of throwing.
                if (SessionInstance != null)
                {
                   // Reads take the same object lock as the setters, so a read cannot run between
                   // another thread's server write and its field update.
                   lock (LockObject)
                   {
                      while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                      {
                         try
                         {
                            // No transaction is opened for this read; the loop only retries the
                            // query itself.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                               ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                               // The value is fetched from the server on every read and is not
                               // stored, so repeated reads each cost a round trip.
                               retVal = GetChannel().get_IsCustomObject_Long(OID_Long);  //Communication
                               SessionInstance.IsServiceAlive = true;
                               break;
                            }
                         }
                         catch (CommunicationException comEx)
                         {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, comEx, SessionInstance);
                         }
                         catch (SocketException socketEx)
                         {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketEx, SessionInstance);
                         }
                         catch (Exception ex)
                         {
                            Logger.DoLog("TrayReserveType:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                         }
                      } // while
                   }
                }
                // This can be the initial default rather than a server answer, since nothing
                // distinguishes an exhausted retry loop from a real false.
                return retVal;
            }
        }

        ///<summary>
        ///BaseResourceObjectId
        ///</summary>
        [Model(false)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseResourceObjectId
        {
            get
            {
                // Undefined is the result when there is no session or no successful read within
                // the retry limit.
                var retVal = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined;
               int retryAttempt = 0;

                if (SessionInstance != null)
                {
                   lock (LockObject)
                   {
                      while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                      {
                         try
                         {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                               ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                            }
                            else
                            {
                               // The server returns an int that is cast to ResourceIDs; an int
                               // with no matching member still casts without error and yields an
                               // unnamed enum value.
                               retVal = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)GetChannel().get_BaseResourceObjectId_Int_Long(OID_Long);  //Communication
                               SessionInstance.IsServiceAlive = true;
                               break;
                            }
                         }
                         catch (CommunicationException comEx)
                         {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, comEx, SessionInstance);
                         }
                         catch (SocketException socketEx)
                         {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketEx, SessionInstance);
                         }
                         catch (Exception ex)
                         {
                            Logger.DoLog("TrayReserveType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                         }
                      } // while
                   }
                }
                // Like IsCustomObject, the result is not cached, so each access repeats the server
                // query.
                return retVal;
            }
        }
        #endregion
    }
}
