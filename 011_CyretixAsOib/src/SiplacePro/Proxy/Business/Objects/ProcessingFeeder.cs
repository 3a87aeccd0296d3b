/*
 * Client-side proxy for a processing feeder whose state lives on a remote service. Every property
 * write and every operation is sent over a WCF channel that is fetched per call, and the local
 * fields are only a cache, refreshed from returned contract data or from server notifications.
 * Writes run inside a session TransactionScope and a bounded retry loop that checks service
 * liveness and passes communication or socket failures to ReliableChannelHelper. Successful scalar
 * writes record the previous value with RollbackManager, and IUndo.Undo later swaps it back.
 * LoadData is the single path that fills the fields, the divisions dictionary and the type coupler
 * from contract data, and the find, walk and notification methods traverse that same dictionary
 * and type reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using ContractsProcessingFeeder = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder;
using ContractsObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Marked Serializable and implements IDeserializationCallback, so after deserialization the
    /// object rebinds itself to a session and to its parents. The feeder type is held twice: as a
    /// resolved proxy in _fieldType and as a coupler OID in _fieldTypeId. Most members resolve the
    /// proxy lazily from the coupler when they need it.
    /// </summary>
    [Serializable]
    public sealed class ProcessingFeeder : NonServerObjectBase, IFeeder, IObject, IDeserializationCallback, Architecture.Interfaces.IProxy, IUndo
    {
        /// <summary>
        /// Dictionary of divisions keyed by static division objects. It stays null until LoadData
        /// or one of the internal constructors creates it, which is why the find, walk and
        /// reference methods test it for null. Non-resource instances hook its Adding, Removing and
        /// Clearing events so that edits are forwarded to the server.
        /// </summary>
        private DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision> _fieldProcessingDivisions;
        /// <summary>
        /// Lazily resolved type proxy. LoadData sets it to null, and the Type getter or
        /// InternalFindObjectDeep rebuilds it from _fieldTypeId. A null here therefore does not
        /// mean the feeder has no type.
        /// </summary>
        private ProcessingFeederType _fieldType;
        private int _fieldStartTrack = 0;
        private bool _fieldFixed = false;
        private double _fieldOffsetX = 0d;
        private double _fieldOffsetY = 0d;
        private double _fieldOffsetZ = 0d;
        /// <summary>
        /// Has no public setter. Only LoadData and a Species update notification change it.
        /// </summary>
        private FeederSpecies _fieldSpecies = FeederSpecies.Processing;
        /// <summary>
        /// Holds the OID of the referenced feeder type. IsLoaded reports whether an OID has been
        /// set, and SetOID(0) is used when the type is cleared. The field is readonly, so the same
        /// coupler instance is reused across every load.
        /// </summary>
        private readonly Architecture.Objects.Coupler _fieldTypeId = new Architecture.Objects.Coupler();

        #region Properties

        /// <summary>
        /// The feeder type of the processing feeder.
        /// </summary>
        public IFeederType IFeederType
        {
            // Reads go through GetFeederType and therefore the Type getter. Writes go through
            // PutFeederType, not the Type setter, so they record no rollback entry and leave
            // _fieldType and the coupler as they were.
            get { return GetFeederType(); }
            set { PutFeederType(value); }
        }

        /// <summary>
        /// The divisions of the processing feeder.
        /// </summary>
        [Documentation("The divisions of the processing feeder.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("FixedProcessingFeederDivision", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
        [CollectionType("ProcessingFeederDivision", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision> ProcessingDivisions
        {
            // Returns the live dictionary, which can be null before LoadData has run. Editing it
            // fires the server-forwarding handlers that LoadData or the internal constructors
            // attached.
            get { return _fieldProcessingDivisions; }
        }

        

        /// <summary>
        /// Where first track feeder will begin at (0 for empty).
        /// </summary>
        [Documentation("Where first track feeder will begin at (0 for empty).")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 StartTrack
        {
            get
            {
                return _fieldStartTrack;
            }
            set
            {
                // An equal value returns before any transaction or server round trip, so assigning
                // the current value costs nothing and leaves no rollback entry.
                if (_fieldStartTrack.Equals(value)) return;

                // The scope spans the whole retry loop and is committed only after the loop ends.
                // An exception rethrown from the general catch leaves the scope without a Commit
                // call.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Each pass either probes liveness or performs the write. nAttempt is passed
                    // by ref to ReliableChannelHelper, so the helper can move the counter and so
                    // decide how many passes remain. If MaxNumberOfRetryAttempts is zero, the body
                    // never runs and the scope still commits with nothing sent.
                    for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
                    {
                        try
                        {
                            // When the service is marked dead and the session is not initializing,
                            // this pass only forces a liveness check. The write is tried on a
                            // later pass, once IsServiceAlive is true again.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // The order matters. The server call comes first, so if it throws,
                                // neither the rollback entry nor the cached field changes.
                                // RollbackManager.Set then records the old value before the field
                                // is overwritten. For example, changing StartTrack from 3 to 5
                                // stores 3, which IUndo.Undo can restore.
                                GetChannel().set_StartTrack(OID, ParentId, ServerObjectId, value); RollbackManager.Set(_fieldStartTrack, PropertyId.ProcessingFeeder_StartTrack, this);
                                _fieldStartTrack = value;
                                // Marks the service alive after a successful call, so later
                                // operations skip the liveness probe.
                                SessionInstance.IsServiceAlive = true;
                                break; // successful, we are done here.
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication failures are handed to the helper with the attempt
                            // counter by ref, and the loop continues with its next pass unless the
                            // helper ends it.
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Exceptions other than communication or socket errors are not
                            // retried. They are logged at error level and rethrown, which ends the
                            // loop at once.
                            Logger.DoLog("ProcessingFeeder:int StartTrack: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Reached after a successful break or after the attempts run out. In the
                    // second case the cached field still holds its earlier value.
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.
        /// </summary>
        [Documentation("If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Boolean Fixed
        {
            get
            {
                return _fieldFixed;
            }
            set
            {
                // Uses the same write path as StartTrack: an equal value returns early, and
                // otherwise the server is updated before the rollback entry and the cached flag.
                if (_fieldFixed.Equals(value)) return;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    // Same bounded retry loop, with the counter shared by ref with the liveness
                    // and error helpers.
                    for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // Server call first, then the old flag is recorded for undo, then
                                // the cache is updated. A throwing server call leaves both the
                                // rollback manager and the field untouched.
                                GetChannel().set_Fixed(OID, ParentId, ServerObjectId, value); RollbackManager.Set(_fieldFixed, PropertyId.ProcessingFeeder_Fixed, this);
                                _fieldFixed = value;
                                SessionInstance.IsServiceAlive = true;
                                break; // successful, we are done here.
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Only non-communication errors reach this catch. They propagate to
                            // the caller, and the transaction is not committed.
                            Logger.DoLog("ProcessingFeeder:bool Fixed: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
        /// </summary>
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                // Compared with Double.Equals, so an identical value returns before any server
                // call, and so does NaN assigned over NaN.
                if (_fieldOffsetX.Equals(value)) return;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // Writes OffsetX on its own. SetOffset is the separate call that
                                // sends all three axes in one request, and it records no rollback
                                // entries.
                                GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, value); RollbackManager.Set(_fieldOffsetX, PropertyId.ProcessingFeeder_OffsetX, this);
                                _fieldOffsetX = value;
                                SessionInstance.IsServiceAlive = true;
                                break; // successful, we are done here.
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProcessingFeeder:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
        /// </summary>
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                // Same retry and rollback sequence as OffsetX, applied to the Y axis.
                if (_fieldOffsetY.Equals(value)) return;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // Channel write, then the undo record of the previous Y, then the
                                // cache update, in that order.
                                GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, value); RollbackManager.Set(_fieldOffsetY, PropertyId.ProcessingFeeder_OffsetY, this);
                                _fieldOffsetY = value;
                                SessionInstance.IsServiceAlive = true;
                                break; // successful, we are done here.
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProcessingFeeder:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Offset Z vector relative to the parent object.
        /// </summary>
        [Documentation("Offset Z vector relative to the parent object.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Double OffsetZ
        {
            get
            {
                return _fieldOffsetZ;
            }
            set
            {
                // Same early return and write path for the Z axis.
                if (_fieldOffsetZ.Equals(value)) return;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // Z goes through the same call, record, assign sequence, so a
                                // failed call leaves the cached Z unchanged.
                                GetChannel().set_OffsetZ(OID, ParentId, ServerObjectId, value); RollbackManager.Set(_fieldOffsetZ, PropertyId.ProcessingFeeder_OffsetZ, this);
                                _fieldOffsetZ = value;
                                SessionInstance.IsServiceAlive = true;
                                break; // successful, we are done here.
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProcessingFeeder:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Read-only.  Categorization of feeder types that subdivides SubClass.
        /// </summary>
        [Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [DefaultValue(FeederSpecies.Processing)]
        [Model(true)]
        public FeederSpecies Species
        {
            // Returns the cached value. It comes from contract data in LoadData or from a Species
            // update packet.
            get { return _fieldSpecies; }
        }

        [Model(false)]
        public Table TableOwner
        {
            // Fetched from the server on every read and never cached. No TransactionScope is
            // opened, since nothing is written.
            get
            {
                // Stays null unless the server returns a table, so a feeder without an owner, or a
                // loop that never reaches the server, yields null.
                Table propertyValue = null;
                ContractsObjects.Table contractPropertyValue = null;

		    for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
		    {
			    try
			    {
				    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				    {
					    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
				    }
				    else
				    {
					    // The server returns contract data for the owning table, or null when
					    // there is none.
					    contractPropertyValue = GetChannel().get_TableOwnerNi(OID, ParentId, ServerObjectId); 
					    SessionInstance.IsServiceAlive = true;
					    break; // successful, we are done here.
				    }
			    }
			    catch (CommunicationException ex)
			    {
				    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
			    }
			    catch (SocketException ex)
			    {
				    ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
			    }
                catch (Exception ex)
                {
                    Logger.DoLog("ProcessingFeeder:ProxyBiz.Table TableOwner: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
                // The contract is mapped to a session-level Table proxy through GetOrCreateServer,
                // so repeated reads can return an already created instance.
                if (contractPropertyValue != null) propertyValue = ObjectInstanceHelper.GetOrCreateServer<ContractsObjects.Table, Table>(SessionInstance, contractPropertyValue);

                return propertyValue;
            }
        }

        [Documentation("Reference to the type of the processing feeder.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Reference)]
        public ProcessingFeederType Type
        {
            get
            {
                try
                {
                    // Resolves lazily. A null proxy with a loaded coupler is rebuilt from the
                    // coupler OID. With no coupler OID, the getter returns null without contacting
                    // anything.
                    if (_fieldType == null)
                    {
                        if (_fieldTypeId.IsLoaded)
                        {
                            _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessingFeederType>(SessionInstance, _fieldTypeId);
                        }
                    }

                    // Returns whatever was resolved, including null when the coupler holds no OID.
                    return _fieldType;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ProcessingFeeder:ProxyBiz.ProcessingFeederType Type: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                // There are two no-op cases. Either the resolved proxy already equals the new
                // value, or nothing is set (coupler not loaded) and null is assigned. A type known
                // only by its coupler OID and not yet resolved is not compared, so assigning that
                // same type still goes to the server.
                if ((_fieldType != null && _fieldType.Equals(value)) ||
                    (!_fieldTypeId.IsLoaded && value == null)) return;

                // Checks the new value against this object's session before any server traffic.
                // The rule for a mismatch lives in the base class.
                ValidateObjectSessionInstances(value);

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // A non-null value is sent by OID through set_TypeRef, and the
                                // coupler takes that same OID, keeping coupler and proxy in step.
                                if (value != null)
                                {
                                    GetChannel().set_TypeRef(OID, ParentId, ServerObjectId, value.OID);
                                    _fieldTypeId.SetOID(value.OID, SessionInstance);
                                    // The old proxy is recorded, not the old OID. This is why Undo
                                    // rebuilds the coupler from the restored proxy.
                                    RollbackManager.Set(_fieldType, PropertyId.ProcessingFeeder_Type, this);
                                    _fieldType = value;
                                }
                                else
                                {
                                    // Clearing sends a null Int32? through set_Type and resets the
                                    // coupler to 0. The rollback entry records the prior proxy,
                                    // which may itself be null if it was never resolved.
                                    GetChannel().set_Type(OID, ParentId, ServerObjectId, default(Int32?));
                                    _fieldTypeId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldType, PropertyId.ProcessingFeeder_Type, this);
                                    _fieldType = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break; // successful, we are done here.
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Non-communication failures during the type write are logged and
                            // rethrown, and the coupler and proxy stay as they were if the server
                            // call was the failing step.
                            Logger.DoLog("ProcessingFeeder:ProxyBiz.ProcessingFeederType Type: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        #endregion

        #region Delegates

        #endregion

        #region Methods

        /// <summary>
        /// Returns the feeder type of the processing feeder.
        /// </summary>
        public IFeederType GetFeederType()
        {
            // Goes through the Type getter, so it triggers the same lazy coupler resolution and
            // can return null.
            return Type;
        }

        /// <summary>
        /// Reads all three offsets from the server in one call. The cached OffsetX, OffsetY and
        /// OffsetZ fields are neither read nor updated.
        /// </summary>
        public void GetOffset(out Double pdX, out Double pdY, out Double pdZ)
        {
            try
            {
                double dX = 0.0;
                double dY = 0.0;
                double dZ = 0.0;
                // The out parameters must be assigned on every path. They start at 0.0 and are
                // overwritten from the server values after the loop, so a loop that never reaches
                // the server hands back zeros.
                pdX = 0.0;
                pdY = 0.0;
                pdZ = 0.0;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // The locals receive the server reply. Inside this loop only
                                // communication and socket errors are caught; anything else goes
                                // to the outer handler, which logs and rethrows.
                                GetChannel().GetOffset(OID, ParentId, ServerObjectId, out dX, out dY, out dZ);
                                SessionInstance.IsServiceAlive = true;
                                break; // successful, we are done here.
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                    }
                    // Copied only after the loop, so the caller sees the values of the successful
                    // reply.
                    pdX = dX;
                    pdY = dY;
                    pdZ = dZ;
                    transactionScope.Commit();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Sends all three offsets in one server call. Unlike the single-axis setters, it leaves
        /// the cached offset fields and the rollback manager alone. Local refresh comes from the
        /// business-rule hook after commit.
        /// </summary>
        public void SetOffset(Double dX, Double dY, Double dZ)
        {
            try
            {
                // These casts are identity conversions of values that are already doubles.
                double dNewX = (double)dX;
                double dNewY = (double)dY;
                double dNewZ = (double)dZ;

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                GetChannel().SetOffset(OID, ParentId, ServerObjectId, dNewX, dNewY, dNewZ);
                                SessionInstance.IsServiceAlive = true;
                                break; // successful, we are done here.
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                    }
                    transactionScope.Commit();
                }
                // Runs after the transaction has committed, and only if no exception escaped. Any
                // exception lands in the outer catch, which logs and rethrows.
                OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method is intended for internal CAD library use only. Although it is public within 
        /// the assembly, it is not considered part of the published assembly interface.
        /// </summary>
        public void SetAllFixed()
        {
            try
            {
                // Same transaction and retry shape as SetOffset, with no arguments beyond the
                // object's identifiers.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // Server-side operation on this feeder. No local field such as
                                // _fieldFixed is changed here.
                                GetChannel().SetAllFixed(OID, ParentId, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break; // successful, we are done here.
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                    }
                    transactionScope.Commit();
                }
                // The post-commit hook runs only after a normal exit from the loop and commit.
                OnSetAllFixedBusinessRuleCheck();
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.SetAllFixed(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method can be used to change the FeederType of the ProcessingFeeder.  This method
        /// must be used so that automounting/automanual processing can have a chance to update
        /// system state.
        /// </summary>
        public void PutFeederType(IFeederType pFeederType)
        {
            try
            {
                // The argument is cast to the architecture ObjectBase to read its OID. A null
                // argument throws NullReferenceException, and an object outside that base throws
                // InvalidCastException. Both are logged and rethrown before any transaction
                // starts.
                int iFeederTypeOid = ((Architecture.BaseClasses.ObjectBase)pFeederType).OID;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // The feeder type is changed on the server only. _fieldType,
                                // _fieldTypeId and the rollback manager are not touched, unlike
                                // with the Type setter.
                                GetChannel().PutFeederType(OID, ParentId, ServerObjectId, iFeederTypeOid);
                                SessionInstance.IsServiceAlive = true;
                                break; // successful, we are done here.
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                    }
                    transactionScope.Commit();
                }
                // Runs BusinessRuleReload after commit. This is the only step here that can bring
                // the cached type in line with the server.
                OnPutFeederTypeBusinessRuleCheck(pFeederType);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.PutFeederType(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method is intended for internal CAD library use only. Although it is public within 
        /// the assembly, it is not considered part of the published assembly interface.
        /// </summary>
        public void SetAllUnFixed()
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // Counterpart of SetAllFixed, with the same call shape, no local
                                // field change and the same post-commit hook.
                                GetChannel().SetAllUnFixed(OID, ParentId, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break; // successful, we are done here.
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                    }
                    transactionScope.Commit();
                }
                OnSetAllUnFixedBusinessRuleCheck();
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.SetAllUnFixed(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method can be used to copy all component information from the specified
        /// feeder. This will over-write all component information with the information
        /// from the specified feeder. Parameters and FeederType are assigned from the sourceFeeder
        /// </summary>
        public void CopyComponents(IFeeder sourceFeeder)
        {
            try
            {
                // The OID sent is the source feeder's own OID, read through the same ObjectBase
                // cast as in PutFeederType. A null or unrelated feeder therefore fails the same
                // way, before any server traffic.
                int iFeederTypeOid = ((Architecture.BaseClasses.ObjectBase)sourceFeeder).OID;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // The copy happens on the server. Nothing in this proxy copies
                                // division or component data locally.
                                GetChannel().CopyComponents(OID, ParentId, ServerObjectId, iFeederTypeOid);
                                SessionInstance.IsServiceAlive = true;
                                break; // successful, we are done here.
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                    }
                    transactionScope.Commit();
                }
                OnCopyComponentsBusinessRuleCheck(sourceFeeder);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.CopyComponents(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method can be used to retrieve the ProcessingFeederDivision object for the
        /// specified division index.
        /// </summary>
        public ProcessingFeederDivision ProcessingDivisionByIndex(int nDivision)
        {
            try
            {
                // The cast from int to int has no effect. The index goes to the server unchanged,
                // and any range check happens there.
                int iDivision = (int)nDivision;
                ProcessingFeederDivision pProcessingFeederDivision = null;
                ContractsObjects.ProcessingFeederDivision pProcessingFeederDivision__ = null;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // The reply is a contract division, or null when the server
                                // returns none for that index.
                                pProcessingFeederDivision__ = GetChannel().ProcessingDivisionByIndex(OID, ParentId, ServerObjectId, iDivision);
                                SessionInstance.IsServiceAlive = true;
                                break; // successful, we are done here.
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                    }
                    // The id of result object should have already been set from the above service call
		    // so the following LoadData should do nothing, however the Reload only sets the expandable properties
		    // of the main object and not the members returned as out / ref parameters. So until we update the server to do
		    // everything that Load does we are going to go ahead and do the Reload here. 
                    Reload(); 
                    // A null reply stays null. Otherwise the contract division is mapped to a
                    // session-level proxy whose parent is this feeder.
                    if (pProcessingFeederDivision__ != null) pProcessingFeederDivision = ObjectInstanceHelper.GetOrCreateNonserver<ContractsObjects.ProcessingFeederDivision, ProcessingFeederDivision>(SessionInstance, pProcessingFeederDivision__, this, true);
                    transactionScope.Commit();
                }
                // The hook reloads and then returns the division it was given, so the caller
                // receives the proxy built above, or null.
                pProcessingFeederDivision = OnProcessingDivisionByIndexBusinessRuleCheck(pProcessingFeederDivision, nDivision);
                return pProcessingFeederDivision;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.ProcessingDivisionByIndex(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public void CopyFeederDivisions(ProcessingFeeder processingFeederSource)
        {
            try
            {
                // A null source is sent as a null OID instead of throwing. How the server treats
                // it is decided there.
                int? pProcessingFeederSource = (processingFeederSource != null ? (int?)processingFeederSource.OID : default(Int32?));
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // The copy is sent by OID. The local divisions dictionary changes
                                // only when later data or notifications arrive.
                                GetChannel().CopyFeederDivisions(OID, ParentId, ServerObjectId, pProcessingFeederSource);
                                SessionInstance.IsServiceAlive = true;
                                break; // successful, we are done here.
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                        }
                    }
                    transactionScope.Commit();
                }
                // Like every other operation in this region, finishes with the post-commit
                // business-rule hook.
                OnCopyFeederDivisionsBusinessRuleCheck(processingFeederSource);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.CopyFeederDivisions(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region Business Rules

        /// <summary>
        /// Every hook in this region ignores its arguments and only calls BusinessRuleReload, after
        /// the operation's transaction has committed.
        /// </summary>
        private void OnSetOffsetBusinessRuleCheck(Double dX, Double dY, Double dZ)
        {
            BusinessRuleReload();
        }

        private void OnSetAllFixedBusinessRuleCheck()
        {
            BusinessRuleReload();
        }

        private void OnPutFeederTypeBusinessRuleCheck(IFeederType pFeederType)
        {
            BusinessRuleReload();
        }

        private void OnSetAllUnFixedBusinessRuleCheck()
        {
            BusinessRuleReload();
        }

        private void OnCopyComponentsBusinessRuleCheck(IFeeder pSourceFeeder)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Returns its argument unchanged. ProcessingDivisionByIndex uses whatever this returns as
        /// its result.
        /// </summary>
        private ProcessingFeederDivision OnProcessingDivisionByIndexBusinessRuleCheck(ProcessingFeederDivision processingFeederDivision, int nDivision)
        {
            BusinessRuleReload();

            return processingFeederDivision;
        }

        private void OnCopyFeederDivisionsBusinessRuleCheck(ProcessingFeeder pProcessingFeederSource)
        {
            BusinessRuleReload();
        }

        #endregion

        #region Proxy Implementation

        /// <summary>
        /// A channel is requested from SessionManager on every call, keyed by the service name and
        /// this object's session. The proxy itself holds no channel.
        /// </summary>
        private SiplacePro.Contracts.Service.Business.Objects.IProcessingFeeder GetChannel()
        {
            return SessionManager.GetChannel<SiplacePro.Contracts.Service.Business.Objects.IProcessingFeeder>("IProcessingFeeder", SessionInstance);   
        }

        /// <summary>
        /// Explicit IProxy implementation that exposes the same per-call channel.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Tells the server the current association id stored in _aid. Unlike the property setters,
        /// it opens no transaction scope, and success returns directly from inside the loop.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {	
            // Same bounded retry and liveness handling as elsewhere. i is passed by ref, so the
            // helper can change the remaining attempts.
            for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ProcessingFeeder.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please use ProcessingFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,
        /// double? dOffsetY,double? dOffsetZ, ProxyArch.Session session) if you are connecting
        /// to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessingFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProcessingFeeder(int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ)
            : this(nStartTrack, bFixed, dOffsetX, dOffsetY, dOffsetZ, (ProcessingFeederType)null)
        {

        }

        /// <summary>
        /// Delegates to the session-aware constructor with no feeder type.
        /// </summary>
        public ProcessingFeeder(int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, Architecture.Objects.Session session)
            : this(nStartTrack, bFixed, dOffsetX, dOffsetY, dOffsetZ, (ProcessingFeederType)null, session)
        {

        }

        /// <summary>
        /// Creates the server object from whichever initial values are supplied. A null argument
        /// leaves that field of the new contract object unset. For example, passing only
        /// nStartTrack 2 sets StartTrack to 2 and leaves the other fields at the contract object's
        /// own defaults.
        /// </summary>
        public ProcessingFeeder(int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, ProcessingFeederType objType, Architecture.Objects.Session session)
            : base(session)
        {
            // The entry log is written only when debug logging is enabled.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ProcessingFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)"); 

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                // Same liveness and retry loop as the setters, run before the object has any
                // loaded data.
                for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                                // A fresh contract object is built on each pass, so a retry does
                                // not reuse state from a failed attempt.
                                ContractsProcessingFeeder data = new ContractsProcessingFeeder();
                                if (nStartTrack.HasValue)
                                    data.StartTrack = (int)nStartTrack;
                                if (bFixed.HasValue)
                                    data.Fixed = (bool)bFixed;
                                if (dOffsetX.HasValue)
                                    data.OffsetX = (double)dOffsetX;
                                if (dOffsetY.HasValue)
                                    data.OffsetY = (double)dOffsetY;
                                if (dOffsetZ.HasValue)
                                    data.OffsetZ = (double)dOffsetZ;
                                // The type is sent only as its OID. A null type leaves the
                                // contract's type unset.
                                if (objType != null)
                                    data.Type = objType.OID;
                            // The server's reply, not the supplied arguments, fills the local
                            // fields, the coupler and the divisions dictionary through LoadData.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break; // successful, we are done here.
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProcessingFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.ProcessingFeederType objType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        // Creation failures other than communication errors are logged with the
                        // full constructor signature and rethrown, so construction fails and the
                        // scope is not committed.
                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please use ProcessingFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,
        /// double? dOffsetY,double? dOffsetZ,ProxyBiz.ProcessingFeederType objType, 
        /// ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessingFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.ProcessingFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProcessingFeeder(int? nStartTrack, bool? bFixed, double? dOffsetX, double? dOffsetY, double? dOffsetZ, ProcessingFeederType objType)
        {
            // Same creation logic as the session-aware overload, but no session is passed to the
            // base class.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ProcessingFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)"); 

            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        }
                        else
                        {
                                ContractsProcessingFeeder data = new ContractsProcessingFeeder();
                                if (nStartTrack.HasValue)
                                    data.StartTrack = (int)nStartTrack;
                                if (bFixed.HasValue)
                                    data.Fixed = (bool)bFixed;
                                if (dOffsetX.HasValue)
                                    data.OffsetX = (double)dOffsetX;
                                if (dOffsetY.HasValue)
                                    data.OffsetY = (double)dOffsetY;
                                if (dOffsetZ.HasValue)
                                    data.OffsetZ = (double)dOffsetZ;
                                if (objType != null)
                                    data.Type = objType.OID;
                            // The reply is loaded exactly as in the session-aware overload.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            SessionInstance.IsServiceAlive = true;
                            break; // successful, we are done here.
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProcessingFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.ProcessingFeederType objType): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Event callback function used for deserialization.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Binds the object to the session designated for deserialization before _session or
            // SessionInstance is read below.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only want resource static objects to get cached (they will be deleted when cache for session is cleared)
            if (_session != null && IsResourceObject) 
                _session.ObjectCache.AddStaticNonServer(OID, this);
            // Restores parent links as the final step, after any caching.
            SetParentsAfterDeserialization();
        }
    #endregion

        #region Constructors

        /// <summary>
        /// This constructor only works when connecting to one SPI adapter. 
        /// Please use ProcessingFeeder(ProxyArch.Session session) if you are connecting
        /// to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessingFeeder(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProcessingFeeder()
        {
            // Parameterless creation: asks the server for a new, empty feeder inside the retry
            // loop and loads the reply.
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // Create with no arguments, so every field comes from the server's
                                // defaults in the reply.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break; // successful, we are done here.
                            }
                    }
                    catch (CommunicationException ex) // Base class for WCF communication failures; WCF proxies can throw this exception from any method invocation.
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (SocketException ex)  // A sockets error has occurred.
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProcessingFeeder(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }

        public ProcessingFeeder(ProcessingFeederType initObj)
        {
            // initObj must be non-null, because its session is read before anything else. A null
            // argument throws NullReferenceException outside the retry loop.
            using (var transactionScope = new TransactionScope(initObj.SessionInstance))
            {
                for (var i = 0; i < initObj.SessionInstance.MaxNumberOfRetryAttempts; i++)
                {
                    try
                    {
                        if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref i);
                        }
                        else
                        {
                            // Creates the server feeder with the given type's OID, then loads the
                            // reply, which also sets the coupler from the returned data.
                            LoadData(GetChannel().Create((int?)initObj.OID));
                            initObj.SessionInstance.IsServiceAlive = true;
                            break; // successful, we are done here.
                        }
                    }
                    catch (CommunicationException ex) // Base class for WCF communication failures; WCF proxies can throw this exception from any method invocation.
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, initObj.SessionInstance);
                    }
                    catch (SocketException ex)  // A sockets error has occurred.
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, ex, initObj.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProcessingFeeder(ProxyBiz.ProcessingFeederType initObj): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Session-aware creation of an empty feeder on the server.
        /// </summary>
        public ProcessingFeeder(Architecture.Objects.Session session)
             : base(session)
        {
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        }
                        else
                        {
                            // All fields, the divisions and the type come from the server's reply
                            // through LoadData.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break; // successful, we are done here.
                        }
                    }
                    catch (CommunicationException ex) // Base class for WCF communication failures; WCF proxies can throw this exception from any method invocation.
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                    }
                    catch (SocketException ex)  // A sockets error has occurred.
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProcessingFeeder(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }

        /// <summary>
        /// initObj is dereferenced inside the loop. A null type throws NullReferenceException
        /// there, and the general catch logs and rethrows it.
        /// </summary>
        public ProcessingFeeder(ProcessingFeederType initObj, Architecture.Objects.Session session)
            : base(session)
        {
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; nAttempt++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                        }
                        else
                        {
                            // The type's OID goes to the server as the initial type.
                            LoadData(GetChannel().Create(initObj.OID));
                            SessionInstance.IsServiceAlive = true;
                            break; // successful, we are done here.
                        }
                    }
                    catch (CommunicationException ex) // Base class for WCF communication failures; WCF proxies can throw this exception from any method invocation.
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                    }
                    catch (SocketException ex)  // A sockets error has occurred.
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ProcessingFeeder(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Wraps contract data already received from the server, without any server call.
        /// </summary>
        internal ProcessingFeeder(ContractsProcessingFeeder data, Architecture.Interfaces.IObject parent, Architecture.Objects.Session session)
             : base(session)
        {
            // The parent is set first, then the data is loaded, then the object is registered in
            // the parent's sub-object cache.
            SetParent(parent, false, true);

            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        internal ProcessingFeeder(ContractsProcessingFeeder data, Architecture.Interfaces.IObject parent, AssociationId aid, Architecture.Objects.Session session)
             : base(session)
        {
            SetParent(parent, false, true);

            LoadData(data);
            // The association id is assigned after LoadData and before registration with the
            // parent's cache.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor that takes an Id and an notification to create from tha notification.
        /// </summary>
        internal ProcessingFeeder(Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            // Unlike the data constructors, this one never calls LoadData, so scalar fields come
            // only from the update packets in the notification. With no NotificationUpdate,
            // StartTrack stays 0, Fixed false, the offsets 0 and Species Processing.
            SetParent(parent, false, true);

            // Must Load the object type before loading from data in notification
            UpdateObjectType(ObjectType.ProcessingFeeder);

            // One of the ways this constructor is called is from ProcessCreateNotification method in the
            // parent's ProcessCreateNotification.  In that case the notification will have been created
            // from the server object using the nrx.Set2ProReceive(out createNotification, true, false);
            // call.  The 2nd param (deep) is true and we need to process this update notification.
            if (notificationCreate.NotificationUpdate != null)
            {
                // The update packets handled in this class touch only scalar fields and the type
                // reference, which is why the divisions dictionary can be created afterwards.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The single-element list is passed to the dictionary unchanged, the same way LoadData
            // passes it.
            List<bool> refTables = new List<bool> {true};
            _fieldProcessingDivisions = new DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>(SessionInstance, this, AssociationId.ProcessingFeeder_m_spProcessingDivisions, false, refTables );
            // With these handlers attached, later additions, removals and clears on the dictionary
            // are sent to the server.
            _fieldProcessingDivisions.DictionaryAdding += OnProcessingDivisionsAdding;
            _fieldProcessingDivisions.DictionaryRemoving += OnProcessingDivisionsRemoving;
            _fieldProcessingDivisions.DictionaryClearing += OnProcessingDivisionsClearing;

            // Marked loaded even though no contract data was read.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an empty, loaded feeder under a parent and an association, without contacting the
        /// server. Fields keep their initializer values until notifications or LoadData change
        /// them.
        /// </summary>
        internal ProcessingFeeder(Architecture.Interfaces.IObject parent, AssociationId aid, Architecture.Objects.Session session)
             : base(session)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.ProcessingFeeder);

            List<bool> refTables = new List<bool> {true};
            // Created with the association id and with handlers attached, like the non-resource
            // branch of LoadData.
            _fieldProcessingDivisions = new DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>(SessionInstance, this, AssociationId.ProcessingFeeder_m_spProcessingDivisions, false, refTables );
            _fieldProcessingDivisions.DictionaryAdding += OnProcessingDivisionsAdding;
            _fieldProcessingDivisions.DictionaryRemoving += OnProcessingDivisionsRemoving;
            _fieldProcessingDivisions.DictionaryClearing += OnProcessingDivisionsClearing;

            // The association id is set before the object is marked loaded and registered with the
            // parent.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region General - Reload()
        /// <summary>
        /// Fetches fresh contract data and runs LoadData. LoadData returns at once for an already
        /// loaded resource object, so such a reload leaves the local state as it was.
        /// </summary>
        public override void Reload()
        {
            for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                    }
                    else
                    {
                        var data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        // Returns directly on success. There is no transaction scope to commit.
                        return; // successful, we are done here.
                    }
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ProcessingFeeder.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion
        #region SetData
        /// <summary>
        /// Data of any other contract type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            var data1 = data as ContractsProcessingFeeder;
            if (data1 != null)
                LoadData(data1);
        }

        internal void LoadData(ContractsProcessingFeeder data)
        {
            // The whole load runs under LockObject, so two loads on the same instance do not
            // interleave.
            lock (LockObject)
            {
                Logger.DoLog("Loading ProcessingFeeder with OID: {0}", data.OID);
                // A loaded resource object is never reloaded: the call returns before touching any
                // state.
                if (IsLoaded && IsResourceObject)
                    return;
                // IsLoaded stays false until the final step. An exception partway through leaves
                // it false.
                IsLoaded = false;
                // For example, if MapOids holds -4 mapped to 1207, a contract with OID -4 is
                // rewritten to 1207 before SetOid. A negative OID missing from the map is kept as
                // it is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                        data.OID = SessionInstance.MapOids[data.OID]; // This procedure will replace no server objects that have negative OIDs with the correct OID
                }
                SetOid(data.OID);
                // Base loading runs after the OID has been mapped, so it sees the final id.
                base.LoadData(data);
                // We want to set the object in the cache before looping thru and loading properties
                // that are reference types or objects of this class itself. 
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // Scalar fields are overwritten directly from the contract. Nothing is recorded
                // for rollback here.
                _fieldStartTrack = data.StartTrack;
                _fieldFixed = data.Fixed;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                // Species arrives as an integer and is cast to the enum.
                _fieldSpecies = (FeederSpecies)(data.Species_Int); // read-only
                // On the first load the dictionary is created and filled. Later loads merge into
                // the existing dictionary instance, keeping its entries where the keys still
                // exist.
                if (_fieldProcessingDivisions == null)
                {
                    List<bool> refTables = new List<bool> { true };
                    // A resource object's dictionary gets no association id and no change
                    // handlers, so edits to it are not forwarded to the server by this class.
                    if (IsResourceObject)
                    {
                        _fieldProcessingDivisions = new DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>(SessionInstance, this, false, refTables);
                    }
                    else
                    {
                        _fieldProcessingDivisions = new DictionaryProxy<FixedProcessingFeederDivision, ProcessingFeederDivision>(SessionInstance, this, AssociationId.ProcessingFeeder_m_spProcessingDivisions, false, refTables);
                        _fieldProcessingDivisions.DictionaryAdding += OnProcessingDivisionsAdding;
                        _fieldProcessingDivisions.DictionaryRemoving += OnProcessingDivisionsRemoving;
                        _fieldProcessingDivisions.DictionaryClearing += OnProcessingDivisionsClearing;
                    }

                    // On the first load, a null divisions collection in the contract leaves the
                    // new dictionary empty.
                    if (data.ProcessingDivisions != null)
                    {
                        foreach (var pair in data.ProcessingDivisions)
                        {
                            var key = pair.Key;
                            // Each key is mapped to a static division proxy through
                            // ObjectInstanceHelper, with the dictionary as its owner.
                            var key1 = ObjectInstanceHelper.GetOrCreateStaticNonserver<ContractsObjects.FixedProcessingFeederDivision, FixedProcessingFeederDivision>(SessionInstance, key, _fieldProcessingDivisions);
                            var value = pair.Value;
                            // Each value is mapped to a division proxy tied to the divisions
                            // association and owned by the dictionary.
                            var value1 = ObjectInstanceHelper.GetOrCreateNonserver<ContractsObjects.ProcessingFeederDivision, ProcessingFeederDivision>(SessionInstance, value, _fieldProcessingDivisions, AssociationId.ProcessingFeeder_m_spProcessingDivisions, false);
                            _fieldProcessingDivisions.AddInternal(key1, value1, -1);
                        }
                    }
                }
                else
                {
                    if (data.ProcessingDivisions != null)
                    {
                        // The keys to remove are computed from the current dictionary and the
                        // incoming data before any new entries are added.
                        var toRemove = CollectionHelper.GetItemsToBeRemoved(ref _fieldProcessingDivisions, data.ProcessingDivisions);
                        foreach (var pair in data.ProcessingDivisions)
                        {
                            var key = pair.Key;
                            var key1 = ObjectInstanceHelper.GetOrCreateStaticNonserver<ContractsObjects.FixedProcessingFeederDivision, FixedProcessingFeederDivision>(SessionInstance, key, _fieldProcessingDivisions);
                            var value = pair.Value;
                            var value1 = ObjectInstanceHelper.GetOrCreateNonserver<ContractsObjects.ProcessingFeederDivision, ProcessingFeederDivision>(SessionInstance, value, _fieldProcessingDivisions, AssociationId.ProcessingFeeder_m_spProcessingDivisions, false);
                            // Only missing keys are added. For a key already present, the existing
                            // value proxy is kept even if the incoming value maps to a different
                            // proxy. The value proxy is still resolved for every pair, which can
                            // create or cache it.
                            if (!_fieldProcessingDivisions.ContainsKey(key1))
                            {
                                _fieldProcessingDivisions.AddInternal(key1, value1, -1);
                            }
                            else
                            {
                            }
                        }
                        // Removals run after the additions, using the list computed before the
                        // merge.
                        foreach (var key in toRemove)
                        {
                            _fieldProcessingDivisions.RemoveInternal(key);
                        }
                    }
                    else
                    {
                        // A null divisions collection in the contract empties an existing
                        // dictionary.
                        _fieldProcessingDivisions.ClearInternal();
                    }
                }

                // Set coupler type IDs
                _fieldTypeId.SetOID(data.Type, SessionInstance);

                // Null out the members which will return the appropriate value (either proxy object or coupler-ID)
                _fieldType = null;

                // Add the object to the cache
                if (IsResourceObject)
                {
                    // Resource objects are also cached as static non-server objects, in addition
                    // to the newly-created cache entry added earlier in the load.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                // The object type is set near the end here, whereas the notification constructor
                // sets it before processing its data.
                UpdateObjectType(ObjectType.ProcessingFeeder);

                // Call callback
                OnLoadDataComplete(data);

                // The object counts as loaded only after the completion callback has run.
                IsLoaded = true;
            }
        }
        #endregion
	
        #region OnChangedEvents

        /// <summary>
        /// Runs when the divisions dictionary is added to. Key and value are checked against this
        /// session, then the server adds the entry by both OIDs. There is no retry loop here, so a
        /// communication failure reaches the code that edited the dictionary and the transaction is
        /// not committed. Returns -1 in every case.
        /// </summary>
        private int OnProcessingDivisionsAdding(object sender, DictionaryChangeArgs args)
        {
            var nReturnCode = (int)-1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Key);
                ValidateObjectSessionInstances(args.Value);
                // Key and value are cast to the concrete division types. An entry of another type
                // throws InvalidCastException before any server call.
                GetChannel().ProcessingDivisionsAdd(OID, ParentId, ServerObjectId, ((FixedProcessingFeederDivision)args.Key).OID, ((ProcessingFeederDivision)args.Value).OID);
                transactionScope.Commit();
            }
            return nReturnCode;
        }

        /// <summary>
        /// Removal is sent by key OID only, and the session is not validated here.
        /// </summary>
        private int OnProcessingDivisionsRemoving(object sender, DictionaryChangeArgs args)
        {
            var nReturnCode = (int)-1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                GetChannel().ProcessingDivisionsRemove(OID, ParentId, ServerObjectId, ((FixedProcessingFeederDivision)args.Key).OID);
                transactionScope.Commit();
            }
            return nReturnCode;
        }

        /// <summary>
        /// Clears all divisions on the server in one call and returns the same -1 as the other
        /// handlers.
        /// </summary>
        private int OnProcessingDivisionsClearing(object sender, DictionaryChangeArgs args)
        {
            var nReturnCode = (int)-1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                GetChannel().ProcessingDivisionsClear(OID, ParentId, ServerObjectId);
                transactionScope.Commit();
            }
            return nReturnCode;
        }
        #endregion

        #region ServerObject Find methods
        #region ServerObject Find methods
        /// <summary>
        /// Start of ServerObject methods
        /// </summary>
        #region Find methods
        public override IObject FindObject(int nOid)
        {
            // Logging wrapper around InternalFindObject. The start line is written only with debug
            // logging on. The result line in finally is always written, including after an
            // exception, when it reports "did not find".
            IObject findObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ProcessingFeeder[{1}]:FindObject({0})", nOid, OID);
            try
            {
                // Shallow search: this feeder and its divisions, then the subclass hook, but not
                // the type reference.
                findObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (findObject != null)
                    Logger.DoLog("ProcessingFeeder[{2}].FindObject({0}) found object type: {1}", nOid, findObject.GetType().Name, OID);
                else
                    Logger.DoLog("ProcessingFeeder[{1}].FindObject({0}) did not find Object", nOid, OID);
            }
            return findObject;
        }

        public override IObject FindObjectDeep(int nOid)
        {
            IObject findObjectDeep = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ProcessingFeeder[{1}]:FindObjectDeep({0})", nOid, OID);
            try
            {
                // Deep variant, which also searches the feeder type and may create its proxy from
                // the coupler while doing so.
                findObjectDeep = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (findObjectDeep != null)
                    Logger.DoLog("ProcessingFeeder[{2}].FindObjectDeep({0}) found object type: {1}", nOid, findObjectDeep.GetType().Name, OID);
                else
                    Logger.DoLog("ProcessingFeeder[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
            }
            return findObjectDeep;
        }
        #endregion
        #region Get Methods
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // A null dictionary is rejected before any logging or traversal.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ProcessingFeeder[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            try
            {
                // Results are added to the caller's dictionary, so the count logged in finally
                // includes entries that were already there before the call.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ProcessingFeeder[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected. Otherwise the feeder adds itself and its eligible children
            // to it.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region Find Routing methods
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject findServerObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ProcessingFeeder[{1}]:FindServerObject({0})", nServerObjectId, OID);
            try
            {
                // Looks up by server object id rather than OID, through the divisions and the type
                // coupler.
                findServerObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (findServerObject != null)
                    Logger.DoLog("ProcessingFeeder[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, findServerObject.GetType().Name, OID);
                else
                    Logger.DoLog("ProcessingFeeder[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
            }
            return findServerObject;
        }

        public override Boolean IsReferencedInHierarchy(int nOid)
        {
            var bReturn = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ProcessingFeeder[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            try
            {
                // The result is logged in finally, so false is logged if the check throws.
                bReturn = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ProcessingFeeder[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID);
            }
            return bReturn;
        }
        #endregion
        #region Internal Find methods
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                IObject findObject = null;
                // Checks run in this order: own OID, then objects inside the divisions dictionary,
                // then the dictionary's own OID, then the subclass hook. The first match wins.
                if (OID == nOid)
                {
                    return this;
                }
                if (_fieldProcessingDivisions != null)
                {
                    findObject = _fieldProcessingDivisions.InternalFindObject(nOid);
                    if (findObject != null)
                    {
                        return findObject;
                    }
                    else if (_fieldProcessingDivisions.OID == nOid)
                    {
                        return _fieldProcessingDivisions;
                    }
                }
                findObject = OnInternalFindObject(nOid);
                return findObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject findObjectDeep = null;
                if (OID == nOid)
                {
                    return this;
                }
                if (_fieldProcessingDivisions != null)
                {
                    findObjectDeep = _fieldProcessingDivisions.InternalFindObjectDeep(nOid);
                    if (findObjectDeep != null)
                    {
                        return findObjectDeep;
                    }
                    else if (_fieldProcessingDivisions.OID == nOid)
                    {
                        return _fieldProcessingDivisions;
                    }
                }
                // A deep search can create the type proxy as a side effect: an unresolved coupler
                // is resolved here and cached in _fieldType.
                if (_fieldType == null && _fieldTypeId.IsLoaded)
                {
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessingFeederType>(SessionInstance, _fieldTypeId);
                }
                if (_fieldType != null)
                {
                    // Searches inside the type first, then compares the type itself, mirroring the
                    // divisions check.
                    findObjectDeep = _fieldType.InternalFindObjectDeep(nOid);
                    if (findObjectDeep != null)
                    {
                        return findObjectDeep;
                    }
                    else if (_fieldType.OID == nOid)
                    {
                        return _fieldType;
                    }
                }
                // Reached only when neither the divisions nor the type matched.
                findObjectDeep = OnInternalFindObjectDeep(nOid);
                return findObjectDeep;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject findServerObject = null;
                // The feeder's own id is not compared here. Only the divisions and the type are
                // searched by server id.
                if (_fieldProcessingDivisions != null)
                {
                    findServerObject = _fieldProcessingDivisions.InternalFindServerObject(nServerObjectId);
                    if (findServerObject != null)
                    {
                        return findServerObject;
                    }
                }
                // Matches on the coupler OID, so the type is found even before it has been
                // resolved. The proxy is created only on a match.
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    if (_fieldType == null)
                    {
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessingFeederType>(SessionInstance, _fieldTypeId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
                }
                findServerObject = OnInternalFindServerObject(nServerObjectId);
                return findServerObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised once for all children. A call with level 0 passes level 1 to
                // the divisions, the type and the hook.
                nHierarchyLevel++;

                // Resource objects are skipped.
                if (_fieldProcessingDivisions != null && !_fieldProcessingDivisions.IsResourceObject)
                {
                    _fieldProcessingDivisions.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Only an already resolved type is walked. A type held only as a coupler OID is
                // not resolved here, unlike in the deep find.
                if (_fieldType != null && !_fieldType.IsResourceObject)
                {
                    _fieldType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // The feeder adds itself before its children, so it comes ahead of them in the
                // list.
                childObjects.Add(this);

                // Resource and named objects are left out of the walk.
                if (_fieldProcessingDivisions != null && !_fieldProcessingDivisions.IsResourceObject && !_fieldProcessingDivisions.IsNamedObject)
                {
                    _fieldProcessingDivisions.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldType != null && !_fieldType.IsResourceObject && !_fieldType.IsNamedObject)
                {
                    _fieldType.InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Same check order as InternalFindObject, plus the resolved type. An unresolved
                // type is not considered.
                if (OID == nOid)
                {
                    return true;
                }
                if (_fieldProcessingDivisions != null)
                {
                    if (_fieldProcessingDivisions.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (_fieldProcessingDivisions.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldType != null)
                {
                    if (_fieldType.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (_fieldType.OID == nOid)
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProcessingFeeder.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region class ServerNotifications
        #region Method - ProcessCreateNotification()
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The association id in the notification picks the target: the divisions association
            // goes to the dictionary, and anything else goes to the subclass hook.
            var aid = (AssociationId)notificationCreate.AID_Int;
            switch (aid)
            {
                // multi object
                case AssociationId.ProcessingFeeder_m_spProcessingDivisions:
                {
                    _fieldProcessingDivisions.ProcessCreateNotification(notificationCreate);
                    break;
                }
                default:
                {
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
                }
            }
        }
        #endregion
        #region Method - ProcessDeleteSubObjectNotification()
        internal override Boolean ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The dictionary gets the first chance. A true result means it handled the delete, and
            // the hook is not called.
            if (_fieldProcessingDivisions.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion
        #region Method - ProcessUpdateNotification()
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in their given order. Each carries a property id, a version and
            // a new value, which is cast to the field's type.
            foreach (var pkt in notificationUpdate.Packets)
            {
                var nPropertyVersion = (int)pkt.Version;
                switch ((PropertyId)pkt.PropertyId_Int)
                {
                    case PropertyId.ProcessingFeeder_StartTrack:
                        {
                            // The field is passed by ref together with the packet version, so
                            // SetVersionAndUpdate writes the cached field directly. No rollback
                            // entry is made.
                            SetVersionAndUpdate(PropertyId.ProcessingFeeder_StartTrack, nPropertyVersion, ref _fieldStartTrack, (int)pkt.NewValue);
                            break;
                        }
                    case PropertyId.ProcessingFeeder_Fixed:
                        {
                            SetVersionAndUpdate(PropertyId.ProcessingFeeder_Fixed, nPropertyVersion, ref _fieldFixed, (bool)pkt.NewValue);
                            break;
                        }
                    case PropertyId.ProcessingFeeder_OffsetX:
                        {
                            SetVersionAndUpdate(PropertyId.ProcessingFeeder_OffsetX, nPropertyVersion, ref _fieldOffsetX, (double)pkt.NewValue);
                            break;
                        }
                    case PropertyId.ProcessingFeeder_OffsetY:
                        {
                            SetVersionAndUpdate(PropertyId.ProcessingFeeder_OffsetY, nPropertyVersion, ref _fieldOffsetY, (double)pkt.NewValue);
                            break;
                        }
                    case PropertyId.ProcessingFeeder_OffsetZ:
                        {
                            SetVersionAndUpdate(PropertyId.ProcessingFeeder_OffsetZ, nPropertyVersion, ref _fieldOffsetZ, (double)pkt.NewValue);
                            break;
                        }
                    case PropertyId.ProcessingFeeder_Species:
                        {
                            // Species has no public setter but still changes through this path.
                            SetVersionAndUpdate(PropertyId.ProcessingFeeder_Species, nPropertyVersion, ref _fieldSpecies, (FeederSpecies)pkt.NewValue);
                            break;
                        }
                    case PropertyId.ProcessingFeeder_Type:
                        {
                            // The type reference passes both the cached proxy and the coupler,
                            // with the new value given as an OID.
                            SetVersionAndUpdateReference(PropertyId.ProcessingFeeder_Type, nPropertyVersion, ref _fieldType, _fieldTypeId, (int)pkt.NewValue);
                            break;
                        }
                    default:
                        {
                            // Property ids not listed here go to the subclass hook.
                            OnCustomProcessUpdateNotification(pkt);
                            break;
                        }
                }
            }
        }
        #endregion
        #endregion
        #endregion
        #endregion

        #region class RollbackProxy.IUndo
        #region Method - Undo()
        /// <summary>
        /// Uses only the first entry of the operation. The current field value and the stored value
        /// are swapped. For example, with StartTrack at 5 and a stored value of 3, the field
        /// becomes 3 and the entry is left holding 5, so applying the same operation again returns
        /// to 5.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // get the undo property
            var property = operation[0];

            // get the id and value of the property to rest
            var id = property.Id;
            // The stored value is boxed, and each case casts it to the field's exact type.
            var value = property.Value;

            switch (id)
            {
                case PropertyId.ProcessingFeeder_StartTrack:
                    {
                        // Logs the current and the original value before the swap. The server is
                        // not contacted; only the cached field changes.
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldStartTrack + "] Orig Value = [" + value + "].", "Undo");

                        int temp = _fieldStartTrack;
                        _fieldStartTrack = (int)value;
                        value = temp;
                        break;
                    }
                case PropertyId.ProcessingFeeder_Fixed:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldFixed + "] Orig Value = [" + value + "].", "Undo");

                        bool temp = _fieldFixed;
                        _fieldFixed = (bool)value;
                        value = temp;
                        break;
                    }
                case PropertyId.ProcessingFeeder_OffsetX:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + value + "].", "Undo");

                        double temp = _fieldOffsetX;
                        _fieldOffsetX = (double)value;
                        value = temp;
                        break;
                    }
                case PropertyId.ProcessingFeeder_OffsetY:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + value + "].", "Undo");

                        double temp = _fieldOffsetY;
                        _fieldOffsetY = (double)value;
                        value = temp;
                        break;
                    }
                case PropertyId.ProcessingFeeder_OffsetZ:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + value + "].", "Undo");

                        double temp = _fieldOffsetZ;
                        _fieldOffsetZ = (double)value;
                        value = temp;
                        break;
                    }
                case PropertyId.ProcessingFeeder_Type:
                    {
                        // The stored value for the type is a proxy, possibly null, not an OID.
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldType + "] Orig Value = [" + value + "].", "Undo");

                        var temp = _fieldType;
                        _fieldType = (ProcessingFeederType)value;
                        if (_fieldType != null)
                        {
                            // The coupler is brought back in line with the restored proxy, so
                            // later lazy resolution yields the same type.
                            _fieldTypeId.SetOID(_fieldType.OID, SessionInstance);
                        }
                        else
                        {
                            // Restoring a null type resets the coupler to 0, matching what the
                            // Type setter does when clearing.
                            _fieldTypeId.SetOID(0, SessionInstance);
                        }
                        value = temp;
                        break;
                    }
                default:
                    // Properties not handled here go to the subclass hook, whose return value is
                    // stored back as the swapped value.
                    value = OnCustomUndo(id, value);
                    break;
            }

            // set the value change that happened, to be the original value on the undo property instance
            property.Value = value;
        }
        #endregion
    #endregion
    }
}
