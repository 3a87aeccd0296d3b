/*
 * Exposes a table's offsets, frozen flag, split-table settings, type reference and collections as
 * proxy properties backed by a remote service channel. Most scalar setters skip an unchanged
 * value, then open a TransactionScope on SessionInstance, take LockObject and loop below
 * MaxNumberOfRetryAttempts. Each pass calls the matching set_..._Long operation with this object's
 * OID_Long, records the old value with RollbackManager and only then updates the cached field.
 * Communication and socket failures go to ReliableChannelHelper with the retry counter passed by
 * reference, while any other exception is logged and rethrown. Computed flags such as
 * IsInSplitMode and IsConstant are fetched from the server on every read, and Type is loaded
 * lazily from a stored id and can be assigned only once.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.ComponentModel;

using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Table : ServerObjectBase, IDeserializationCallback, IProxy, IUndo

    {
        #region Properties

        /// <summary>
        ///     Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
        /// </summary>
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        public Double OffsetX
        {
            // Returns the cached value with no server round trip; the setter below changes it only
            // after the server call has gone through.
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                // Wraps the whole assignment in a named logging context, including the early
                // return for an unchanged value and the error entry written further down.
                using (new Log4NetRuntimeContextScope("set_double OffsetX"))
                {
                    // Double.Equals treats two NaN values as equal, so assigning NaN when NaN is
                    // already cached also returns here; an unchanged value costs no transaction,
                    // no lock and no server call.
                    if (_fieldOffsetX.Equals(value)) return;
                    // Commit is reached only when the retry loop ends without an exception
                    // escaping; if one escapes, the using block disposes the scope without the
                    // commit.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        // Counts attempts for this single assignment; it is passed by reference to
                        // the helper calls so they can change it, and the loop stops once it
                        // reaches MaxNumberOfRetryAttempts.
                        int retryCount = 0;
                        // Taken inside the transaction scope and held across every retry, so other
                        // calls on this object that lock LockObject wait until the whole attempt
                        // sequence has finished.
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While the session is flagged as down and not initializing,
                                    // no call is sent; the alive check runs instead and the loop
                                    // restarts, testing the counter again. During initialization
                                    // the dead flag is ignored and the call is attempted anyway.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // The server is updated before any local state; if this call
                                    // throws, neither the rollback record nor the cached field has
                                    // changed, so the next attempt starts from the same state.
                                    GetChannel().set_OffsetX_Long(this.OID_Long, value);
                                    // Records the previous value under Table_OffsetX for this
                                    // object, which is why it must come before the field is
                                    // overwritten; changing 0.0 to 12.5 records 0.0.
                                    RollbackManager.Set(_fieldOffsetX, PropertyId.Table_OffsetX, this);
                                    _fieldOffsetX = value;

                                    // A successful call marks the service alive again, so later
                                    // calls on the session skip the alive check at the top of the
                                    // loop.
                                    SessionInstance.IsServiceAlive = true;
                                    // Leaves the loop after exactly one successful server call, so
                                    // the rollback record is written once per assignment.
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    // Channel faults are retried: the helper receives the counter
                                    // and the exception, and the loop goes on to another attempt
                                    // while the counter is still below the limit.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    // Socket failures get the same retry handling as channel
                                    // faults.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    // Any other exception is not retried: it is logged with the
                                    // property name and rethrown, leaving the loop, the lock and
                                    // the transaction scope without a commit.
                                    Logger.DoLog("Table:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Runs once the loop has ended, either through break after a successful
                        // call or because the counter reached the limit; in the latter case the
                        // cached value is still the old one.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        ///     Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
        /// </summary>
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        public Double OffsetY
        {
            // Same read path as OffsetX: the cached value, no server call.
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double OffsetY"))
                {
                    // The same exact-equality test as OffsetX; there is no tolerance, so 10.0 and
                    // 10.0000001 count as different and the second still goes to the server.
                    if (_fieldOffsetY.Equals(value)) return;
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Uses set_OffsetY_Long with the same order as OffsetX, server
                                    // call, then rollback record, then cache update, so a failed
                                    // call leaves nothing to undo.
                                    GetChannel().set_OffsetY_Long(this.OID_Long, value);
                                    // Keyed by Table_OffsetY, which keeps this entry apart from
                                    // the X and Z offsets recorded for the same table.
                                    RollbackManager.Set(_fieldOffsetY, PropertyId.Table_OffsetY, this);
                                    _fieldOffsetY = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("Table:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Commits the Y change only after the retry loop has finished.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        ///     Offset Z vector relative to the parent object.  Default: 0.0 mm
        /// </summary>
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        [Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
        public Double OffsetZ
        {
            // Returns the cached Z offset without contacting the server.
            get
            {
                return _fieldOffsetZ;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double OffsetZ"))
                {
                    // 0.0 and -0.0 compare equal through Double.Equals, so switching between the
                    // two returns here without a server call.
                    if (_fieldOffsetZ.Equals(value)) return;
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Sent through set_OffsetZ_Long for this table's OID_Long
                                    // before anything changes locally.
                                    GetChannel().set_OffsetZ_Long(this.OID_Long, value);
                                    // The previous Z value is recorded under Table_OffsetZ before
                                    // the field is overwritten.
                                    RollbackManager.Set(_fieldOffsetZ, PropertyId.Table_OffsetZ, this);
                                    _fieldOffsetZ = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("Table:double OffsetZ: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        ///     Comments
        /// </summary>
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [Documentation("Comments")]
        public DictionaryProxy<int,string> Comments
        {
            // Returns the proxy dictionary held in the field without any server call; the property
            // has no setter, so the dictionary instance cannot be replaced through it. Per its
            // attributes, keys are int tokens and values are strings.
            get {
                return _fieldComments;
            }
        }

        /// <summary>
        ///     A frozen table won't be touched by the optimzer, in case a setup otpimization will be performed.
        /// </summary>
        [DefaultValue(false)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        [Documentation("A frozen table won't be touched by the optimzer, in case a setup otpimization will be performed.")]
        public Boolean Frozen
        {
            get
            {
                // Cached flag; reading it never contacts the server.
                return _fieldFrozen;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool Frozen"))
                {
                    // Boolean.Equals short-circuits an unchanged flag before any transaction or
                    // lock is taken.
                    if (_fieldFrozen.Equals(value)) return;
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Setting true on an unfrozen table sends true for this
                                    // table's OID_Long, then records false for rollback under
                                    // Table_Frozen, then caches true.
                                    GetChannel().set_Frozen_Long(this.OID_Long, value);
                                    RollbackManager.Set(_fieldFrozen, PropertyId.Table_Frozen, this);
                                    _fieldFrozen = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    // Logged with the property name and rethrown; the frozen flag
                                    // keeps its previous cached value.
                                    Logger.DoLog("Table:bool Frozen: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        ///     Contains additional information for tracks on the table. The map key is the track number of the concerned track.
        /// </summary>
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.TrackInformationCollection_Token1)]
        [CollectionType("TrackInformation", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.TrackInformationCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [Documentation("Contains additional information for tracks on the table. The map key is the track number of the concerned track.")]
        public DictionaryProxy<int,Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrackInformation> TrackInformations
        {
            // Exposes the cached proxy map keyed by track number; reading it issues no server
            // call, and without a setter the map instance cannot be swapped out through this
            // property.
            get {
                return _fieldTrackInformations;
            }
        }

        /// <summary>
        ///     Collection which contains references to external documents.
        /// </summary>
        [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [Documentation("Collection which contains references to external documents.")]
        public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink> ExternalLinks
        {
            // Returns the cached list of external link proxies; like the other collections, it is
            // read-only here and costs no server call.
            get {
                return _fieldExternalLinks;
            }
        }

        /// <summary>
        ///     In Split Table Mode the is attribute determines the track count which is used for the left area. The remaining tracks of the table belong to the right area.
        /// </summary>
        [DefaultValue(0)]
        [RangeValue(0, 1000)]
        [Model(true)]
        [Documentation("In Split Table Mode the is attribute determines the track count which is used for the left area. The remaining tracks of the table belong to the right area.")]
        public Int32 SplitLevel
        {
            get
            {
                // Cached track count of the left area; no server call on read.
                return _fieldSplitLevel;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int SplitLevel"))
                {
                    // Integer equality short-circuits an unchanged split level before the
                    // transaction starts.
                    if (_fieldSplitLevel.Equals(value)) return;
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // With a 10-track table, sending 4 gives a left area of 4
                                    // tracks and a right area of the remaining 6, per the property
                                    // description.
                                    GetChannel().set_SplitLevel_Long(this.OID_Long, value);
                                    // The old level is recorded under Table_SplitLevel before the
                                    // cache is updated, so an undo can restore it.
                                    RollbackManager.Set(_fieldSplitLevel, PropertyId.Table_SplitLevel, this);
                                    _fieldSplitLevel = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("Table:int SplitLevel: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        ///     Returns true in case a table is selected for the optimizers the split table mode feature.
        /// </summary>
        [Model(false)]
        [Documentation("Returns true in case a table is selected for the optimizers the split table mode feature.")]
        public Boolean IsInSplitMode
        {
            // Computed on the server rather than cached: each read opens the retry loop and makes
            // a round trip under LockObject.
            get
            {
            using (new Log4NetRuntimeContextScope("get_bool IsInSplitMode"))
            {
                // Defaults to false, which is what the caller gets when SessionInstance is null or
                // when the loop ends before a successful read.
                Boolean returnValue=false;
                var retryCount=0;
                // The getter checks for a missing session and then returns false without locking
                // or contacting the server.
                if(SessionInstance!=null)
                {
                lock (LockObject)
                {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                try
                {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                continue;
                }
                // The server's answer is returned directly; repeated reads each cost a separate
                // call.
                returnValue = GetChannel().get_IsInSplitMode_Long(this.OID_Long);
                SessionInstance.IsServiceAlive = true;
                break;
                }
                catch (CommunicationException e)
                {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (SocketException e)
                {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                // Non-communication failures while reading are logged and rethrown rather than
                // turned into false.
                Logger.DoLog("Table:bool IsInSplitMode: Got exception!", Logger.LogLevel.Error, e);
                throw;
                }
                }
                }
                }
                return returnValue;
            }

            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool IsInSplitMode"))
                {
                    // There is no unchanged-value test here, so assigning the current value still
                    // opens a transaction and calls the server.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    // Nothing is recorded with RollbackManager and no field is
                                    // updated; the next read fetches the value from the server
                                    // again.
                                    GetChannel().set_IsInSplitMode_Long(this.OID_Long, value);

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("Table:bool IsInSplitMode: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Commits after the loop, as in the cached setters.
                        transactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        ///     Returns true in case a table has been optimized by the SiClusterProfessional constant table optimizer.
        /// </summary>
        [Model(false)]
        [Documentation("Returns true in case a table has been optimized by the SiClusterProfessional constant table optimizer.")]
        public Boolean IsConstant
        {
            // Read-only and computed on the server; there is no setter and no cached field, so
            // every read makes a round trip.
            get
            {
            using (new Log4NetRuntimeContextScope("get_bool IsConstant"))
            {
                Boolean returnValue=false;
                var retryCount=0;
                // A missing session yields false with no lock taken and no call made.
                if(SessionInstance!=null)
                {
                lock (LockObject)
                {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                try
                {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                continue;
                }
                // Queried through get_IsConstant_Long with this table's OID_Long each time the
                // property is read.
                returnValue = GetChannel().get_IsConstant_Long(this.OID_Long);
                SessionInstance.IsServiceAlive = true;
                break;
                }
                catch (CommunicationException e)
                {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (SocketException e)
                {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                Logger.DoLog("Table:bool IsConstant: Got exception!", Logger.LogLevel.Error, e);
                throw;
                }
                }
                }
                }
                return returnValue;
            }

            }
        }

        /// <summary>
        /// Read-only flag without a description attribute; like IsConstant it is queried from the
        /// server on every read and falls back to false when there is no session.
        /// </summary>
        [Model(false)]
        public Boolean HasTrayFeeders
        {
            get
            {
            using (new Log4NetRuntimeContextScope("get_bool HasTrayFeeders"))
            {
                Boolean returnValue=false;
                var retryCount=0;
                if(SessionInstance!=null)
                {
                lock (LockObject)
                {
                while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                try
                {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                continue;
                }
                // Fetched through get_HasTrayFeeders_Long for this table's OID_Long, with the same
                // retry handling as the other computed flags.
                returnValue = GetChannel().get_HasTrayFeeders_Long(this.OID_Long);
                SessionInstance.IsServiceAlive = true;
                break;
                }
                catch (CommunicationException e)
                {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (SocketException e)
                {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                Logger.DoLog("Table:bool HasTrayFeeders: Got exception!", Logger.LogLevel.Error, e);
                throw;
                }
                }
                }
                }
                return returnValue;
            }

            }
        }

        /// <summary>
        ///     Specify the table type
        /// </summary>
        [DefaultValue((string)null)]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",
            "Siemens.SiplacePro.Framework")]
        [Model(true)]
        [Documentation("Specify the table type")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableType Type
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.TableType Type"))
                {
                    try
                    {
                        // Lazy load: the proxy object is created only on the first read after the
                        // id has been loaded, then reused; while the id is not loaded, null is
                        // returned.
                        if (_fieldType == null && _fieldTypeId.IsLoaded)
                        {
                            // Resolves the TableType through the session from the stored id; the
                            // result is kept in _fieldType, so later reads skip this lookup.
                            _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TableType>(SessionInstance, _fieldTypeId);
                        }
                        return _fieldType;
                    }
                    catch (Exception e)
                    {
                        // Any failure while resolving the type is logged and rethrown; the getter
                        // has no retry loop of its own.
                        Logger.DoLog("Table:ProxyBiz.TableType Type: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.TableType Type"))
                {
                    // Returns early when the same object is assigned again, or when null is
                    // assigned while no type id has been loaded.
                    if ((_fieldType != null && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && value == null )) return;
                    // Runs before the once-only check and before any transaction is opened.
                    ValidateObjectSessionInstances(value);
                    // Reads through the getter, so a type whose id is loaded but not yet
                    // materialized is loaded here and counts as already set; a table's type can
                    // therefore be assigned only once.
                    if (Type != null) {
                        throw new ArgumentException("Attempting to re-initialize object type [Table] error. This type of object can only be initialized once.");
                    }
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryCount = 0;
                        lock (LockObject)
                        {
                            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                        continue;
                                    }
                                    if (value != null)
                                    {
                                        // Sends the referenced object's OID_Long through
                                        // set_TypeRef_Long, then stores that same OID in
                                        // _fieldTypeId so a later lazy load resolves to this
                                        // object.
                                        GetChannel().set_TypeRef_Long(this.OID_Long, value.OID_Long);                                    
                                        _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                                        // The rollback record holds the previous _fieldType, which
                                        // is null at this point because of the once-only check
                                        // above.
                                        RollbackManager.Set(_fieldType, PropertyId.Table_TypeRef, this);
                                        _fieldType = value;
                                    }
                                    else
                                    {
                                        // Clearing uses set_Type_Long with null, a different
                                        // operation from the one used for a non-null reference,
                                        // and resets the stored id to 0.
                                        GetChannel().set_Type_Long(this.OID_Long, null);
                                        _fieldTypeId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldType, PropertyId.Table_TypeRef, this);
                                        _fieldType = null;
                                    }

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                                }
                                catch (Exception e)
                                {
                                    Logger.DoLog("Table:ProxyBiz.TableType Type: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }
                            }
                        }
                        // Commits the type change once the retry loop has ended.
                        transactionScope.Commit();
                    }
                    // Runs after the transaction scope has been committed and disposed, and only
                    // when the setter got past the early return and the once-only check and no
                    // exception escaped.
                    OnBusinessRuleCheckSetType();
                }
            }
        }

        #endregion
    }
}
