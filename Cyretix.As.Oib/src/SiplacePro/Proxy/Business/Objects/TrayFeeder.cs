/*
 * Declares the tray feeder proxy type and its directly stored properties. Getters return cached
 * fields that LoadData, notifications and Undo fill. The setters of StartTrack, Fixed, the offsets
 * and the carrier offsets each send one new value to the service, record the old value with
 * RollbackManager and then update the field. Carriers and Species have no setter: carriers change
 * through the list and its event handlers, and species changes only through loads and
 * notifications.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
    using System.Runtime.Serialization;
    using System.Net.Sockets;

    /// <summary>
    /// <para></para><para objectType="class">TrayFeeder Properties</para>
    /// </summary>
    [Serializable()]
    public sealed partial class TrayFeeder : NonServerObjectBase, ProxyBiz.Interfaces.IFeeder, IObject, IDeserializationCallback, IProxy, IUndo
    {
        ///<summary>
        /// Link to a list of waffle pack/matrix tray carriers.
        /// -
        ///</summary>
        [Documentation("Link to a list of waffle pack/matrix tray carriers.")]
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(PropertyType.Collection)]
        [CollectionType("Carrier", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.CarrierCollection_Token1)]
        public ListProxy<Carrier> Carriers
        {
            // Returns the live ListProxy. Its event handlers are attached when the list is created
            // in LoadData or in the internal constructors.
            get
            {
                return this._fieldCarriers;
            }
        }

        ///<summary>
        /// Where first track feeder will begin at (0 for empty).
        /// Default: 0
        /// -
        ///</summary>
        [DefaultValue(0)]
        [Documentation("Where first track feeder will begin at (0 for empty).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int StartTrack
        {
            // Returns the cached value only; reading makes no service call.
            get 
            {
                return this._fieldStartTrack;
            }
            set
            {
                // Equal values return at once, so setting the current value sends nothing and
                // records no rollback entry.
                if(this._fieldStartTrack.Equals(value)) return;
                // The transaction wraps the whole retry loop, so Commit runs only after the loop
                // ends without an unhandled exception.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is initializing, the call goes ahead even if
                                // the alive flag is false.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    // The order matters: the service first, then the rollback
                                    // record of the old value, then the field. If the call throws,
                                    // both the field and the rollback log stay unchanged.
                                    GetChannel().set_StartTrack_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The old value is recorded under TrayFeeder_StartTrack, which
                                    // IUndo.Undo switches on to swap it back.
                                    RollbackManager.Set(this._fieldStartTrack, PropertyId.TrayFeeder_StartTrack, this);
                                    this._fieldStartTrack = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                // Socket and communication faults are retried. The helper receives
                                // numRetry by reference and so controls when the loop gives up.
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                            catch (Exception x)
                            {
                                // Other exceptions stop the setter immediately, skipping Commit.
                                Logger.DoLog("TrayFeeder:int StartTrack: Got exception!", Logger.LogLevel.Error, x);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>
        /// If True, the current feeder will not be re-positioned during subsequent optimizations.
        /// Default: False
        /// -
        ///</summary>
        [DefaultValue(false)]
        [Documentation("If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Fixed
        {
            get 
            {
                return this._fieldFixed;
            }
            set
            {
                // bool.Equals compares by value, so assigning the same flag again does nothing.
                if(this._fieldFixed.Equals(value)) return;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    // Sets this feeder's own flag. SetAllFixed in the interface
                                    // file instead marks every component fixed in one call.
                                    GetChannel().set_Fixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(this._fieldFixed, PropertyId.TrayFeeder_Fixed, this);
                                    this._fieldFixed = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                            catch (Exception x)
                            {
                                Logger.DoLog("TrayFeeder:bool Fixed: Got exception!", Logger.LogLevel.Error, x);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the
        /// direction the board moves through the printer/placement machine.
        /// Default: 0
        /// -
        ///</summary>
        [DefaultValue(0)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX
        {
            get 
            {
                return this._fieldOffsetX;
            }
            set
            {
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. So assigning
                // NaN twice sends only once, and switching between 0.0 and -0.0 is skipped.
                if(this._fieldOffsetX.Equals(value)) return;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    // Only X is sent here. SetOffset sends X, Y and Z together
                                    // without per-field rollback records.
                                    GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(this._fieldOffsetX, PropertyId.TrayFeeder_OffsetX, this);
                                    this._fieldOffsetX = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                            catch (Exception x)
                            {
                                Logger.DoLog("TrayFeeder:double OffsetX: Got exception!", Logger.LogLevel.Error, x);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular.
        /// to the direction the board moves through the printer/placement machine.
        /// Default: 0
        /// -
        ///</summary>
        [DefaultValue(0)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY
        {
            get 
            {
                return this._fieldOffsetY;
            }
            set
            {
                // The comparison is exact, so 1.0 followed by 1.0000000001 counts as a change and
                // reaches the service.
                if(this._fieldOffsetY.Equals(value)) return;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    // The value goes out alone, and the field changes only after
                                    // the call returns.
                                    GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(this._fieldOffsetY, PropertyId.TrayFeeder_OffsetY, this);
                                    this._fieldOffsetY = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                            catch (Exception x)
                            {
                                Logger.DoLog("TrayFeeder:double OffsetY: Got exception!", Logger.LogLevel.Error, x);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>
        /// Additional carrier offset in X direction
        /// Default: 0
        /// -
        ///</summary>
        [DefaultValue(0)]
        [Documentation("Additional carrier offset in X direction")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double CarrierOffsetX
        {
            get 
            {
                return this._fieldCarrierOffsetX;
            }
            set
            {
                // Carrier offsets are separate from OffsetX and OffsetY, and SetOffset's local
                // update does not change them.
                if(this._fieldCarrierOffsetX.Equals(value)) return;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    // Only this axis is sent. Its old value is recorded under
                                    // TrayFeeder_CarrierOffsetX for Undo.
                                    GetChannel().set_CarrierOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(this._fieldCarrierOffsetX, PropertyId.TrayFeeder_CarrierOffsetX, this);
                                    this._fieldCarrierOffsetX = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                            catch (Exception x)
                            {
                                Logger.DoLog("TrayFeeder:double CarrierOffsetX: Got exception!", Logger.LogLevel.Error, x);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>
        /// Offset Z vector relative to the parent object.
        /// Default: 0
        /// -
        ///</summary>
        [DefaultValue(0)]
        [Documentation("Offset Z vector relative to the parent object.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZ
        {
            get 
            {
                return this._fieldOffsetZ;
            }
            set
            {
                // OffsetZ is also set by SetOffset's business rule check, which bypasses this
                // setter and its rollback record.
                if(this._fieldOffsetZ.Equals(value)) return;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    // Sends the single Z value; the rollback entry and the field
                                    // update follow only after the call succeeds.
                                    GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(this._fieldOffsetZ, PropertyId.TrayFeeder_OffsetZ, this);
                                    this._fieldOffsetZ = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                            catch (Exception x)
                            {
                                Logger.DoLog("TrayFeeder:double OffsetZ: Got exception!", Logger.LogLevel.Error, x);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>
        /// Additional carrier offset in Y direction
        /// Default: 0
        /// -
        ///</summary>
        [DefaultValue(0)]
        [Documentation("Additional carrier offset in Y direction")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double CarrierOffsetY
        {
            get 
            {
                return this._fieldCarrierOffsetY;
            }
            set
            {
                // Unchanged values return before any transaction opens, as in the other setters.
                if(this._fieldCarrierOffsetY.Equals(value)) return;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    var numRetry = 0;
                    lock (LockObject)
                    {
                        while (numRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetry);
                                }
                                else
                                {
                                    // Only Y is sent for the carrier offset. Undo restores it
                                    // through the TrayFeeder_CarrierOffsetY case.
                                    GetChannel().set_CarrierOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(this._fieldCarrierOffsetY, PropertyId.TrayFeeder_CarrierOffsetY, this);
                                    this._fieldCarrierOffsetY = value;

                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException cx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, cx, SessionInstance);
                            }
                            catch (SocketException sx)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref numRetry, sx, SessionInstance);
                            }
                            catch (Exception x)
                            {
                                Logger.DoLog("TrayFeeder:double CarrierOffsetY: Got exception!", Logger.LogLevel.Error, x);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        ///<summary>
        /// Categorization of feeder types that subdivides SubClass (read-only).
        /// Default: Tray
        /// -
        ///</summary>
        [DefaultValue(ProxyBiz.Types.FeederSpecies.Tray)]
        [Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBiz.Types.FeederSpecies Species
        {
            // This property is read-only here. LoadData sets it from the data's int value, and a
            // TrayFeeder_Species update packet can change it; before either, it holds Tray from
            // the field initializer.
            get 
            {
                return this._fieldSpecies;
            }
        }

    }
}
