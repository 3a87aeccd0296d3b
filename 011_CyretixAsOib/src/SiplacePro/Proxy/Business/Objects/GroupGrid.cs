/*
 * Keeps a client-side copy of a lead-grid object that lives on a remote server, and sends changes
 * through a per-session IGroupGrid channel so the server and the copy stay in step. An instance is
 * created in one of two ways: the server creates the object (with or without initial values), or
 * the instance is built from contract data or a create notification. LoadData then copies the
 * scalars, the lead-type enum, the GroupGridsMissing list and one polymorphic Lead into fields.
 * Setters call the server first, record the old value with RollbackManager and then update the
 * field, inside a TransactionScope and a shared retry loop. Notifications and IUndo.Undo write
 * fields directly, and the Find and GetChild methods treat the list and the Lead as children.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    
    
    
    /// <summary>
    /// <para>Type: Object</para>
    /// <para>Documentation: This class is used to connect multiple leads in a group.			Used to connect a BGA, QFP, ... in one (teaching) group			Each group connects leads of one and same type by their internal order (OID or order in lead group)			Lead name will be &lt;partname&gt;-g#-#. (group number-lead number)			Mandatory for BGA, CSP, ...</para>
    /// </summary>
    [Serializable()]
    public sealed class GroupGrid : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        
        #region custom
        // BEGIN_CUSTOM_CLASS PROXY TYPE="HEADER" MODE="PM_USERAREA"
        // END_CUSTOM_CLASS PROXY TYPE="HEADER" MODE="PM_USERAREA"
        #endregion // custom

        #region Collections
        private ListProxy<GroupGridMissing> _fieldGroupGridsMissing;
        #endregion // Collections

        #region Associations
        /// <summary>
        /// Cached enum value. LoadData fills it from the contract's LeadType_Int integer, and the
        /// LeadType setter, update notifications and Undo change it afterwards.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType _fieldLeadType;
        /// <summary>
        /// Holds the single attached lead as the common base type, because it can be any of the
        /// twelve classes listed in the UnionType attribute on Lead. LoadData picks the concrete
        /// class from the contract's ObjectType_Int. Null means no lead is attached.
        /// </summary>
        private ObjectBase _fieldLead;
        #endregion // Associations

        #region Additional Server Properties
        /// <summary>
        /// Local copies of server properties. The starting values match the DefaultValue attributes
        /// on the properties, for instance 0.5 for GroupPitch and 0.15 for both pitch limits. They
        /// only last until the first LoadData, which overwrites every one of them from contract
        /// data.
        /// </summary>
        private double _fieldAngle = 0;
        private double _fieldOffsetX = 0;
        private double _fieldOffsetY = 0;
        private double _fieldGroupPitch = 0.5;
        private double _fieldPitch = 0.75;
        private double _fieldPitchLimitError = 0.15;
        private double _fieldOffsetZ = 0;
        private double _fieldPitchLimitErrorY = 0.15;
        /// <summary>
        /// Starts as true, matching the DefaultValue attribute of SymetricalPitchLimits. Nothing in
        /// this class copies PitchLimitError into PitchLimitErrorY or back; both are stored and
        /// sent separately.
        /// </summary>
        private bool _fieldSymetricalPitchLimits = true;
        private int _fieldAlignment = 0;
        #endregion // Additional Server Properties

        #region Additional Server Methods
        // This method has been created to help create more user-friendly user API. It does not translate into anything on the Siplace Hava server side!
        [System.ComponentModel.DefaultValue(0D)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the angle of rotation (degrees)")]
        public double AngleDegrees {
            // Converts the cached radian value on read by multiplying it by Globals.RADTODEG. No
            // server call is made, so the result is only as fresh as the last load, set or
            // notification.
            get {
                return Globals.RADTODEG * this.Angle;
            }
            // Converts degrees with Globals.DEGTORAD and assigns through Angle, so that setter's
            // equality check, server call, rollback record and retry loop all apply. If the
            // converted value equals the cached one, no server call is made.
            set {
                this.Angle = value * Globals.DEGTORAD;
            }
        }
        #endregion // Additional Server Methods

        #region Business rules
        /// <summary>
        /// Runs after NewLeadType has committed. It reloads this grid once more, then runs the base
        /// BusinessRuleReload, and returns the proxy it was given unchanged, so the caller still
        /// receives the object wrapped from the server's reply.
        /// </summary>
        private ObjectBase OnNewLeadType_IntBusinessRuleCheck(ObjectBase proxyReturn, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType newVal) {
            Reload();
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// After a rename, the grandparent is reloaded if it is a DIPF, and it is registered to be
        /// reloaded again if the session rolls back. Parent and Parent.Parent are both
        /// null-checked, so a grid that is not attached two levels deep skips the step without
        /// error.
        /// </summary>
        private void OnBusinessRuleCheckSetName() {
            if ((Parent != null) && (Parent.Parent != null)) {
                DIPF dipf = Parent.Parent as DIPF;
                if (dipf != null) {
                    dipf.Reload();
                    SessionInstance.RequiresReloadOnRollback(dipf);
                }
            }
        }

        /// <summary>
        /// The lead count is not cached in a field and its setter records no rollback value. So the
        /// whole grid is reloaded, and RequiresReloadOnRollback makes a rollback reload it again
        /// instead of restoring a recorded old value.
        /// </summary>
        private void OnBusinessRuleCheckSetNumberOfLeads() {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Same reload-and-register step as for the lead count, run after NumberOfGroups has been
        /// sent. That setter also records no rollback value.
        /// </summary>
        private void OnBusinessRuleCheckSetNumberOfGroups() {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Called after the Lead setter commits. The reload pulls the server's view of the grid,
        /// including its lead, back through LoadData, and the registration makes a rollback trigger
        /// another reload.
        /// </summary>
        private void OnBusinessRuleCheckSetLead() {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Called only when the LeadType setter actually changed the value, and only after its
        /// transaction has committed.
        /// </summary>
        private void OnBusinessRuleCheckSetLeadType() {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }
        #endregion // Business rules

        #region Constructors (obsolete)
        /// <summary>
        /// Creates the object on the server using the default session. Each nullable argument that
        /// has a value is copied into a new contract object; arguments left null are not set, so
        /// the contract object's own initial values reach the server for them. The whole create
        /// runs inside one transaction scope and a retry loop.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupGrid(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GroupGrid(System.Nullable<double> dAngle, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dGroupPitch, System.Nullable<double> dPitch, System.Nullable<double> dPitchLimitError, System.Nullable<double> dOffsetZ, System.Nullable<double> dPitchLimitErrorY, System.Nullable<bool> bSymetricalPitchLimits, System.Nullable<int> nAlignment, System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType> objLeadType, ObjectBase objLead) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GroupGrid(dAngle,dOffsetX,dOffsetY,dGroupPitch,dPitch,dPitchLimitError,dOffsetZ,dPitchLimitErrorY,bSymetricalPitchLimits,nAlignment,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
            }
            // The scope commits only after the loop has ended. An exception that escapes the loop
            // skips Commit and leaves the scope to its Dispose at the end of the using block.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                int retryAttempts = 0;
                // The loop ends in one of three ways: by break after a successful create, by a
                // rethrown non-communication exception, or when retryAttempts (passed by ref to
                // the helpers) reaches MaxNumberOfRetryAttempts. In the last case nothing is
                // thrown here, and Commit still runs.
                while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // A session marked dead is probed before any call, unless it is still
                        // initializing. ForceCheckAlive receives the counter by ref, and continue
                        // restarts the loop so the liveness flag is read again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            continue;
                        }
                        // The contract data object is rebuilt on every attempt, so a retry sends
                        // the same set of values again from scratch.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid();
                        if (dAngle.HasValue) {
                            data.Angle = dAngle.Value;
                        }
                        if (dOffsetX.HasValue) {
                            data.OffsetX = dOffsetX.Value;
                        }
                        if (dOffsetY.HasValue) {
                            data.OffsetY = dOffsetY.Value;
                        }
                        if (dGroupPitch.HasValue) {
                            data.GroupPitch = dGroupPitch.Value;
                        }
                        if (dPitch.HasValue) {
                            data.Pitch = dPitch.Value;
                        }
                        if (dPitchLimitError.HasValue) {
                            data.PitchLimitError = dPitchLimitError.Value;
                        }
                        if (dOffsetZ.HasValue) {
                            data.OffsetZ = dOffsetZ.Value;
                        }
                        if (dPitchLimitErrorY.HasValue) {
                            data.PitchLimitErrorY = dPitchLimitErrorY.Value;
                        }
                        if (bSymetricalPitchLimits.HasValue) {
                            data.SymetricalPitchLimits = bSymetricalPitchLimits.Value;
                        }
                        if (nAlignment.HasValue) {
                            data.Alignment = nAlignment.Value;
                        }
                        // The proxy enum goes to the server as its integer value in LeadType_Int,
                        // not as a contract enum.
                        if (objLeadType.HasValue) {
                            data.LeadType_Int = (int)objLeadType.Value;
                        }
                        // Only the lead's OID crosses the wire, carried by a bare contract
                        // ObjectBase. A null lead leaves data.Lead unset.
                        if (objLead != null) {
                            data.Lead = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase();
                            data.Lead.OID = objLead.OID;
                        }
                        // The server returns data for the created object, and LoadData copies it
                        // into this instance, including the OID the server assigned.
                        LoadData(GetChannel().CreateWithInitialData(data));
                        // A successful round trip marks the session alive, so later calls skip the
                        // liveness probe.
                        SessionInstance.IsServiceAlive = true;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (Exception ex) {
                        Logger.DoLog("GroupGrid(double? dAngle,double? dOffsetX,double? dOffsetY,double? dGroupPitch,double? dPitch,double? dPitchLimitError,double? dOffsetZ,double? dPitchLimitErrorY,bool? bSymetricalPitchLimits,int? nAlignment,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    // Reached only when the try block finishes without hitting a continue, so a
                    // successful create leaves the loop here.
                    break;
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Same create sequence as the overload above, but bound to the given session through the
        /// base constructor. SessionInstance, the channel and the retry limit all come from that
        /// session.
        /// </summary>
        public GroupGrid(System.Nullable<double> dAngle, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dGroupPitch, System.Nullable<double> dPitch, System.Nullable<double> dPitchLimitError, System.Nullable<double> dOffsetZ, System.Nullable<double> dPitchLimitErrorY, System.Nullable<bool> bSymetricalPitchLimits, System.Nullable<int> nAlignment, System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType> objLeadType, ObjectBase objLead, Session session) : base(session) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GroupGrid(dAngle,dOffsetX,dOffsetY,dGroupPitch,dPitch,dPitchLimitError,dOffsetZ,dPitchLimitErrorY,bSymetricalPitchLimits,nAlignment,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
            }
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                int retryAttempts = 0;
                while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            continue;
                        }
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid();
                        if (dAngle.HasValue) {
                            data.Angle = dAngle.Value;
                        }
                        if (dOffsetX.HasValue) {
                            data.OffsetX = dOffsetX.Value;
                        }
                        if (dOffsetY.HasValue) {
                            data.OffsetY = dOffsetY.Value;
                        }
                        if (dGroupPitch.HasValue) {
                            data.GroupPitch = dGroupPitch.Value;
                        }
                        if (dPitch.HasValue) {
                            data.Pitch = dPitch.Value;
                        }
                        if (dPitchLimitError.HasValue) {
                            data.PitchLimitError = dPitchLimitError.Value;
                        }
                        if (dOffsetZ.HasValue) {
                            data.OffsetZ = dOffsetZ.Value;
                        }
                        if (dPitchLimitErrorY.HasValue) {
                            data.PitchLimitErrorY = dPitchLimitErrorY.Value;
                        }
                        if (bSymetricalPitchLimits.HasValue) {
                            data.SymetricalPitchLimits = bSymetricalPitchLimits.Value;
                        }
                        if (nAlignment.HasValue) {
                            data.Alignment = nAlignment.Value;
                        }
                        if (objLeadType.HasValue) {
                            data.LeadType_Int = (int)objLeadType.Value;
                        }
                        if (objLead != null) {
                            data.Lead = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase();
                            data.Lead.OID = objLead.OID;
                        }
                        LoadData(GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (Exception ex) {
                        Logger.DoLog("GroupGrid(double? dAngle,double? dOffsetX,double? dOffsetY,double? dGroupPitch,double? dPitch,double? dPitchLimitError,double? dOffsetZ,double? dPitchLimitErrorY,bool? bSymetricalPitchLimits,int? nAlignment,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    break;
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Older overload without the Y pitch limit, the symmetry flag and the alignment. Those
        /// three values are not sent, so the contract object's starting values go to the server for
        /// them.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupGrid(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GroupGrid(System.Nullable<double> dAngle, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dGroupPitch, System.Nullable<double> dPitch, System.Nullable<double> dPitchLimitError, System.Nullable<double> dOffsetZ, System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType> objLeadType, ObjectBase objLead) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GroupGrid(dAngle,dOffsetX,dOffsetY,dGroupPitch,dPitch,dPitchLimitError,dOffsetZ,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
            }
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                int retryAttempts = 0;
                while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // This check has no IsInitializing exemption, so a session that is not
                        // marked alive is probed even while it is initializing. The success path
                        // of this overload does not set IsServiceAlive.
                        if (!SessionInstance.IsServiceAlive) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            continue;
                        }
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid();
                        if (dAngle.HasValue) {
                            data.Angle = dAngle.Value;
                        }
                        if (dOffsetX.HasValue) {
                            data.OffsetX = dOffsetX.Value;
                        }
                        if (dOffsetY.HasValue) {
                            data.OffsetY = dOffsetY.Value;
                        }
                        if (dGroupPitch.HasValue) {
                            data.GroupPitch = dGroupPitch.Value;
                        }
                        if (dPitch.HasValue) {
                            data.Pitch = dPitch.Value;
                        }
                        if (dPitchLimitError.HasValue) {
                            data.PitchLimitError = dPitchLimitError.Value;
                        }
                        if (dOffsetZ.HasValue) {
                            data.OffsetZ = dOffsetZ.Value;
                        }
                        // This overload passes the lead type through the contract's LeadType enum
                        // property by a cast, while the other creating constructors write
                        // LeadType_Int.
                        if (objLeadType.HasValue) {
                            data.LeadType = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.LeadType)objLeadType.Value;
                        }
                        if (objLead != null) {
                            data.Lead = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase();
                            data.Lead.OID = objLead.OID;
                        }
                        LoadData(GetChannel().CreateWithInitialData(data));
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (Exception ex) {
                        Logger.DoLog("GroupGrid(double? dAngle,double? dOffsetX,double? dOffsetY,double? dGroupPitch,double? dPitch,double? dPitchLimitError,double? dOffsetZ,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    break;
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Session-bound form of the older overload. It writes LeadType_Int like the
        /// twelve-argument constructors, but keeps the liveness check without the IsInitializing
        /// exemption and does not set IsServiceAlive after success.
        /// </summary>
        public GroupGrid(System.Nullable<double> dAngle, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dGroupPitch, System.Nullable<double> dPitch, System.Nullable<double> dPitchLimitError, System.Nullable<double> dOffsetZ, System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType> objLeadType, ObjectBase objLead, Session session) : base(session) {
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GroupGrid(dAngle,dOffsetX,dOffsetY,dGroupPitch,dPitch,dPitchLimitError,dOffsetZ,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
            }
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                int retryAttempts = 0;
                while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            continue;
                        }
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid();
                        if (dAngle.HasValue) {
                            data.Angle = dAngle.Value;
                        }
                        if (dOffsetX.HasValue) {
                            data.OffsetX = dOffsetX.Value;
                        }
                        if (dOffsetY.HasValue) {
                            data.OffsetY = dOffsetY.Value;
                        }
                        if (dGroupPitch.HasValue) {
                            data.GroupPitch = dGroupPitch.Value;
                        }
                        if (dPitch.HasValue) {
                            data.Pitch = dPitch.Value;
                        }
                        if (dPitchLimitError.HasValue) {
                            data.PitchLimitError = dPitchLimitError.Value;
                        }
                        if (dOffsetZ.HasValue) {
                            data.OffsetZ = dOffsetZ.Value;
                        }
                        if (objLeadType.HasValue) {
                            data.LeadType_Int = (int)objLeadType.Value;
                        }
                        if (objLead != null) {
                            data.Lead = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase();
                            data.Lead.OID = objLead.OID;
                        }
                        LoadData(GetChannel().CreateWithInitialData(data));
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (Exception ex) {
                        Logger.DoLog("GroupGrid(double? dAngle,double? dOffsetX,double? dOffsetY,double? dGroupPitch,double? dPitch,double? dPitchLimitError,double? dOffsetZ,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    break;
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Forwards to the twelve-argument constructor with a null alignment, so Alignment is not
        /// sent and the server receives the contract's starting value.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupGrid(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GroupGrid(System.Nullable<double> dAngle, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dGroupPitch, System.Nullable<double> dPitch, System.Nullable<double> dPitchLimitError, System.Nullable<double> dOffsetZ, System.Nullable<double> dPitchLimitErrorY, System.Nullable<bool> bSymetricalPitchLimits, System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType> objLeadType, ObjectBase objLead):
                    this(dAngle, dOffsetX, dOffsetY, dGroupPitch, dPitch, dPitchLimitError, dOffsetZ, dPitchLimitErrorY, bSymetricalPitchLimits, null, objLeadType, objLead) {
        }

        /// <summary>
        /// Session-bound form of the forwarding constructor above. The alignment is again passed as
        /// null, and the given session reaches the twelve-argument session overload.
        /// </summary>
        public GroupGrid(System.Nullable<double> dAngle, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dGroupPitch, System.Nullable<double> dPitch, System.Nullable<double> dPitchLimitError, System.Nullable<double> dOffsetZ, System.Nullable<double> dPitchLimitErrorY, System.Nullable<bool> bSymetricalPitchLimits, System.Nullable<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType> objLeadType, ObjectBase objLead, Session session):
                    this(dAngle, dOffsetX, dOffsetY, dGroupPitch, dPitch, dPitchLimitError, dOffsetZ, dPitchLimitErrorY, bSymetricalPitchLimits, null, objLeadType, objLead, session) {
        }
        #endregion // Constructors (obsolete)

        #region Custom Deserialization, Methods Call
        /// <summary>
        /// Runs after binary deserialization of this serializable object. The session is set first
        /// because both the cache registration and the parent restoration below read it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            // Every deserialized instance is bound to the session that Session exposes for
            // deserialization, not to the session it was saved from.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are registered, under their OID, in the session's static
            // non-server cache. Other objects are not cached at this point.
            if ((this._session != null) && (this.IsResourceObject)) {
                this._session.ObjectCache.AddStaticNonServer(this.OID, this);
            }
            // Parent links are restored last, once the session and cache entry are in place.
            this.SetParentsAfterDeserialization();
            
            #region custom        
            // Custom DeserializationResume user can place code snippets in the function body to be executed upon deserialization.
            // BEGIN_CUSTOM_CLASS PROXY TYPE="DESERIALIZE" MODE="PM_USERAREA"
            // END_CUSTOM_CLASS PROXY TYPE="DESERIALIZE" MODE="PM_USERAREA"
            #endregion // custom
        }
        #endregion // Custom Deserialization, Methods Call

        #region Constructors without OID
        
        /// <summary>
        /// Asks the server for a new grid with server-side defaults through Create, using the
        /// default session. Unlike the constructors that take initial values, this one opens no
        /// transaction scope around the call.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupGrid(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GroupGrid() {  // BEGIN_METHOD PROXY TYPE="CTOR" MODE="PM_MANUAL"
            #region Constructor Code
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GroupGrid()");
            }
            
            // Same retry pattern as elsewhere, but the break sits inside the try, after LoadData
            // and the alive flag. So only a complete success leaves the loop before the retry
            // limit.
            int retryAttempts = 0;
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        continue;
                    }
                    
                    // Create takes no arguments; every field comes from the data the server
                    // returns, which LoadData applies.
                    LoadData(GetChannel().Create());
                    
                    SessionInstance.IsServiceAlive = true;

                    
                    break;
                }
                catch (CommunicationException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                    continue;
                }
                catch (SocketException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                    continue;
                }
                catch (Exception ex) {
                    Logger.DoLog("GroupGrid(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }    
            
            #region custom            
            // BEGIN_CUSTOM_CLASS PROXY TYPE="CTOR" MODE="PM_USERAREA"
            // END_CUSTOM_CLASS PROXY TYPE="CTOR" MODE="PM_USERAREA"
            #endregion // custom
            #endregion // Constructor Code
        } // END_METHOD

        /// <summary>
        /// Session-bound form of the default constructor. The object is created on the server with
        /// its defaults and loaded from the returned data, with no transaction scope.
        /// </summary>
        public GroupGrid(Session session)
                : base(session) {  // BEGIN_METHOD PROXY TYPE="CTOR" MODE="PM_MANUAL"
            #region Constructor Code
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GroupGrid()");
            }
            
            int retryAttempts = 0;
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        continue;
                    }
                    
                    // The session given to the base constructor supplies the channel here, so the
                    // object is created on that session's server.
                    LoadData(GetChannel().Create());
                    
                    SessionInstance.IsServiceAlive = true;

                    
                    break;
                }
                catch (CommunicationException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                    continue;
                }
                catch (SocketException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                    continue;
                }
                catch (Exception ex) {
                    Logger.DoLog("GroupGrid(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }    
            
            #region custom            
            // BEGIN_CUSTOM_CLASS PROXY TYPE="CTOR" MODE="PM_USERAREA"
            // END_CUSTOM_CLASS PROXY TYPE="CTOR" MODE="PM_USERAREA"
            #endregion // custom
            #endregion // Constructor Code
        } // END_METHOD

        #endregion // Constructors without OID

        #region Constructors with Contract data
        
        /// <summary>
        /// Wraps contract data already received from the server, without calling the server. The
        /// parent is set before LoadData so it is in place while the data is loaded, and the object
        /// joins the parent's sub-object cache afterwards.
        /// </summary>
        internal GroupGrid(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid data, IObject parent, Session session)
                : base(session) {  // BEGIN_METHOD PROXY TYPE="CTOR" MODE="PM_GENERATOR"
            #region Constructor Code
            // BEGIN_CUSTOM_CLASS PROXY TYPE="CTOR_STATEMENT" MODE="PM_USERAREA"
            // END_CUSTOM_CLASS PROXY TYPE="CTOR_STATEMENT" MODE="PM_USERAREA"
            SetParent(parent, true, true);
            // LoadData also creates the GroupGridsMissing list, and for non-resource objects wires
            // its change handlers, which this constructor does not do itself.
            LoadData(data);
            
            // Cache registration comes after loading, so the object is added with the OID that
            // LoadData set.
            AddToServerObjectSubObjectCache(parent);
            #region custom            
            // BEGIN_CUSTOM_CLASS PROXY TYPE="CTOR" MODE="PM_USERAREA"
            // END_CUSTOM_CLASS PROXY TYPE="CTOR" MODE="PM_USERAREA"
            #endregion // custom
            #endregion // Constructor Code
        } // END_METHOD

        /// <summary>
        /// Variant that also records which association of the parent holds this grid. SetParent
        /// gets false as its second argument here and true in the constructor above.
        /// </summary>
        internal GroupGrid(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid data, IObject parent, AssociationId aid, Session session)
                : base(session) {  // BEGIN_METHOD PROXY TYPE="CTOR" MODE="PM_GENERATOR"
            #region Constructor Code
            // BEGIN_CUSTOM_CLASS PROXY TYPE="CTOR_STATEMENT" MODE="PM_USERAREA"
            // END_CUSTOM_CLASS PROXY TYPE="CTOR_STATEMENT" MODE="PM_USERAREA"
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored after loading. OnUpdatedAssociation later sends it to
            // the server as an integer.
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
            #region custom            
            // BEGIN_CUSTOM_CLASS PROXY TYPE="CTOR" MODE="PM_USERAREA"
            // END_CUSTOM_CLASS PROXY TYPE="CTOR" MODE="PM_USERAREA"
            #endregion // custom
            #endregion // Constructor Code
        } // END_METHOD

        #endregion // Constructors with Contract data

        #region Constructors with Create notification
        /// <summary>
        /// Builds the proxy from a server create notification, which the base constructor also
        /// receives. Update packets carried with the notification are applied through
        /// ProcessUpdateNotification, and the missing-grid list is created empty with its change
        /// handlers wired. Lead stays null until a later notification or load fills it.
        /// </summary>
        internal GroupGrid(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
                : base(session, notificationCreate) {  // BEGIN_METHOD PROXY TYPE="CTOR" MODE="PM_GENERATOR"
            #region Constructor Code
            // BEGIN_CUSTOM_CLASS PROXY TYPE="CTOR_STATEMENT" MODE="PM_USERAREA"
            // END_CUSTOM_CLASS PROXY TYPE="CTOR_STATEMENT" MODE="PM_USERAREA"
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.GroupGrid);
            
            // The update part is optional. Without it, the scalar fields keep their
            // field-initializer defaults.
            if (notificationCreate.NotificationUpdate != null) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Create Association collections
            this._fieldGroupGridsMissing = new ListProxy<GroupGridMissing>(SessionInstance, this, AssociationId.GroupGrid_m_spGroupGridsMissing, false, false);
            this._fieldGroupGridsMissing.ListAdding += OnGroupGridsMissingAdding;
            this._fieldGroupGridsMissing.ListRemoving += OnGroupGridsMissingRemoving;
            this._fieldGroupGridsMissing.ListClearing += OnGroupGridsMissingClearing;
            this._fieldGroupGridsMissing.ListSwapping += OnGroupGridsMissingSwapping;
            this._fieldGroupGridsMissing.ListMoving += OnGroupGridsMissingMoving;
            // The object is marked loaded without any LoadData call, because its state came from
            // the notification.
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
            #region custom            
            // BEGIN_CUSTOM_CLASS PROXY TYPE="CTOR" MODE="PM_USERAREA"
            // END_CUSTOM_CLASS PROXY TYPE="CTOR" MODE="PM_USERAREA"
            #endregion // custom
            #endregion // Constructor Code
        } // END_METHOD

        #endregion // Constructors with Create notification

        /// <summary>
        /// Creates an empty, loaded proxy for the given parent and association with no server call
        /// and no data. The scalar fields keep their initializer defaults and Lead is null.
        /// </summary>
        internal GroupGrid(IObject parent, AssociationId aid, Session session)
                        : base(session) {
            SetParent(parent, false, true);
            // The object type is set explicitly here because LoadData, which normally sets it,
            // never runs for this constructor.
            UpdateObjectType(ObjectType.GroupGrid);
            // Create Association collections
            this._fieldGroupGridsMissing = new ListProxy<GroupGridMissing>(SessionInstance, this, AssociationId.GroupGrid_m_spGroupGridsMissing, false, false);
            this._fieldGroupGridsMissing.ListAdding += OnGroupGridsMissingAdding;
            this._fieldGroupGridsMissing.ListRemoving += OnGroupGridsMissingRemoving;
            this._fieldGroupGridsMissing.ListClearing += OnGroupGridsMissingClearing;
            this._fieldGroupGridsMissing.ListSwapping += OnGroupGridsMissingSwapping;
            this._fieldGroupGridsMissing.ListMoving += OnGroupGridsMissingMoving;
            this._aid = aid;
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #region Load from base data 
        /// <summary>
        /// Entry point used through the base type. Data of any other contract type is ignored
        /// without an error; GroupGrid data is passed to LoadData.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) { // BEGIN_METHOD PROXY TYPE="LOADDATA" MODE="PM_GENERATOR"
            // The as-cast yields null for a different contract class, and that null is the signal
            // to skip loading.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid dataDerived = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid;
            if (dataDerived != null) {
                LoadData(dataDerived);
            }
        } // END_METHOD        
        #endregion // Load from base data 
        
        #region Load 
        /// <summary>
        /// Copies a contract snapshot into this proxy under LockObject. It reconciles the
        /// GroupGridsMissing list, reusing existing item proxies where possible, and reloads or
        /// replaces the single Lead according to its object type code. Fields are written directly,
        /// so loading never calls the server or records rollback values.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid data) { // BEGIN_METHOD PROXY TYPE="LOADDATA" MODE="PM_GENERATOR"
            lock (LockObject) {
                // A resource object that is already loaded is never overwritten, so Reload and
                // later loads have no effect on it.
                if (IsLoaded && IsResourceObject) return;
                Logger.DoLog("Loading GroupGrid with OID: {0}", data.OID);
                
                // IsLoaded stays false until the last line. If any step throws, the lock is
                // released and the object remains marked as not loaded.
                IsLoaded = false;
                // A negative OID that the session's MapOids contains is replaced by its mapped
                // value in the data itself, before use. For example, data.OID -3 with MapOids[-3]
                // equal to 1042 gives this object OID 1042. A negative OID with no entry is kept
                // as it is.
                if (data.OID < 0) {
                    if (SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID is set before the newly-created cache registration below, which uses OID
                // as its key.
                SetOid(data.OID);
                
                // The base part of the data is loaded before this class's own fields and children.
                base.LoadData(data);
                #region custom                // BEGIN_CUSTOM_CLASS PROXY TYPE="LOAD_DATA" MODE="PM_USERAREA"
                // END_CUSTOM_CLASS PROXY TYPE="LOAD_DATA" MODE="PM_USERAREA"
                #endregion // custom
                
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                
                // Load Server properties
                this._fieldAngle = (double)data.Angle;
                // Server properties are copied straight into fields rather than through the
                // setters, so no server call, equality check or rollback entry happens.
                this._fieldOffsetX = (double)data.OffsetX;
                this._fieldOffsetY = (double)data.OffsetY;
                this._fieldGroupPitch = (double)data.GroupPitch;
                this._fieldPitch = (double)data.Pitch;
                this._fieldPitchLimitError = (double)data.PitchLimitError;
                this._fieldOffsetZ = (double)data.OffsetZ;
                this._fieldPitchLimitErrorY = (double)data.PitchLimitErrorY;
                this._fieldSymetricalPitchLimits = (bool)data.SymetricalPitchLimits;
                // The casts here are on already-typed contract values and only state the target
                // type; each field takes the server's value as is.
                this._fieldAlignment = (int)data.Alignment;
                
                
                
                // Load Enums
                this._fieldLeadType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType)data.LeadType_Int;
                
                // Load Association data
                if (this._fieldGroupGridsMissing == null) { // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                    // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                    if (IsResourceObject ) {
                        // A resource object gets a list with no association id and no change
                        // handlers, so edits to its list trigger no server calls from this class.
                        this._fieldGroupGridsMissing = new ListProxy<GroupGridMissing>(SessionInstance, this, false, false);
                    }
                    else {
                        // Any other object gets a list bound to the GroupGridsMissing association.
                        // Its adding, removing, clearing, swapping and moving events call the
                        // handlers further down, which forward each change to the server.
                        this._fieldGroupGridsMissing = new ListProxy<GroupGridMissing>(SessionInstance, this, AssociationId.GroupGrid_m_spGroupGridsMissing, false, false);
                        this._fieldGroupGridsMissing.ListAdding += OnGroupGridsMissingAdding;
                        this._fieldGroupGridsMissing.ListRemoving += OnGroupGridsMissingRemoving;
                        this._fieldGroupGridsMissing.ListClearing += OnGroupGridsMissingClearing;
                        this._fieldGroupGridsMissing.ListSwapping += OnGroupGridsMissingSwapping;
                        this._fieldGroupGridsMissing.ListMoving += OnGroupGridsMissingMoving;
                    }
                    // On the first load the list is filled from the data, or stays empty when the
                    // data list is null. The internal add is used here rather than the public list
                    // operations, whose handlers send changes to the server.
                    if (data.GroupGridsMissing != null) {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGridMissing itemData in data.GroupGridsMissing) { // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                            // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                            GroupGridMissing item = ObjectInstanceHelper.GetOrCreateNonserver< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGridMissing, GroupGridMissing>(SessionInstance, itemData, this._fieldGroupGridsMissing, AssociationId.GroupGrid_m_spGroupGridsMissing, false);
                            
                            // Items are appended in the data's order, so list positions match the
                            // server's positions, which the remove, swap and move handlers rely
                            // on.
                            this._fieldGroupGridsMissing.AddInternal(item); // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                            // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                        }
                    }
                }
                else {
                    // On later loads the existing list is reconciled. A null data list clears it;
                    // otherwise the list is rebuilt in the data's order.
                    if (data.GroupGridsMissing != null) {
                        // Maps positions in the incoming data to existing proxies that can be
                        // reused. Positions without a match get a proxy from GetOrCreateNonserver
                        // instead.
                        Dictionary<int, GroupGridMissing> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGridMissing, GroupGridMissing>(this._fieldGroupGridsMissing, data.GroupGridsMissing);
                        List<GroupGridMissing> newCollection = new List<GroupGridMissing>(data.GroupGridsMissing.Count);
                        int index = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGridMissing itemData in data.GroupGridsMissing) {
                            GroupGridMissing item = null;
                            // A reused proxy is refreshed from its new data in place, so
                            // references to it held elsewhere stay valid.
                            if (newIndexesAndObjects.ContainsKey(index)) {
                                item = newIndexesAndObjects[index];
                                item.LoadData(itemData);
                            }
                            else {
                                // For positions without a reusable proxy, GetOrCreateNonserver
                                // either finds the object in the session or creates it under this
                                // list and association.
                                item = ObjectInstanceHelper.GetOrCreateNonserver< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGridMissing, GroupGridMissing>(SessionInstance, itemData, this._fieldGroupGridsMissing, AssociationId.GroupGrid_m_spGroupGridsMissing, false);
                            }
                            newCollection.Add(item);
                            index++;
                        }
                        // SyncInternal replaces the list's contents with the rebuilt order, again
                        // without going through the server-calling handlers.
                        this._fieldGroupGridsMissing.SyncInternal(newCollection); // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                        // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                    }
                    else {
                        // A null data list on a reload empties the list internally, without a
                        // clear request to the server.
                        this._fieldGroupGridsMissing.ClearInternal();
                    }
                }             
                // The lead is chosen by the contract's ObjectType_Int: each known code casts the
                // data to its matching contract class. If the current lead has the same OID, it is
                // reloaded in place; otherwise GetOrCreateUnion supplies a proxy parented to this
                // grid. A code that matches none of the twelve branches leaves the current lead as
                // it was.
                if (data.Lead != null) { // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                    // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                    if (data.Lead.ObjectType_Int == 209) {
                        // Reusing the proxy when OIDs match keeps outside references to the lead
                        // valid; a different OID means a different lead, so the field gets a new
                        // proxy.
                        if ((this._fieldLead != null) && (this._fieldLead.OID == data.Lead.OID)) {
                            this._fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle)data.Lead);
                        }
                        else {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateUnion< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle, LeadBallCircle>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle)data.Lead, this);
                        }
                    }
                    // The remaining branches repeat the same reuse-or-replace rule for the other
                    // lead classes. They are separate if statements, but each tests a different
                    // code, so at most one matches.
                    if (data.Lead.ObjectType_Int == 89) {
                        if ((this._fieldLead != null) && (this._fieldLead.OID == data.Lead.OID)) {
                            this._fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing)data.Lead);
                        }
                        else {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateUnion< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing, LeadGullwing>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing)data.Lead, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 99) {
                        if ((this._fieldLead != null) && (this._fieldLead.OID == data.Lead.OID)) {
                            this._fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend)data.Lead);
                        }
                        else {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateUnion< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend, LeadJBend>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend)data.Lead, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 158) {
                        if ((this._fieldLead != null) && (this._fieldLead.OID == data.Lead.OID)) {
                            this._fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound)data.Lead);
                        }
                        else {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateUnion< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound, LeadWraparound>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound)data.Lead, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 252) {
                        if ((this._fieldLead != null) && (this._fieldLead.OID == data.Lead.OID)) {
                            this._fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob)data.Lead);
                        }
                        else {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateUnion< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob, LeadBlob>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob)data.Lead, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 250) {
                        if ((this._fieldLead != null) && (this._fieldLead.OID == data.Lead.OID)) {
                            this._fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn)data.Lead);
                        }
                        else {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateUnion< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn, LeadColumn>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn)data.Lead, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 257) {
                        if ((this._fieldLead != null) && (this._fieldLead.OID == data.Lead.OID)) {
                            this._fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner)data.Lead);
                        }
                        else {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateUnion< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner, LeadCorner>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner)data.Lead, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 251) {
                        if ((this._fieldLead != null) && (this._fieldLead.OID == data.Lead.OID)) {
                            this._fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPolygonCircle)data.Lead);
                        }
                        else {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateUnion< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPolygonCircle, LeadPolygonCircle>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPolygonCircle)data.Lead, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 276) {
                        if ((this._fieldLead != null) && (this._fieldLead.OID == data.Lead.OID)) {
                            this._fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCenteringPin)data.Lead);
                        }
                        else {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateUnion< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCenteringPin, LeadCenteringPin>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCenteringPin)data.Lead, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 318) {
                        if ((this._fieldLead != null) && (this._fieldLead.OID == data.Lead.OID)) {
                            this._fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadRectangle)data.Lead);
                        }
                        else {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateUnion< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadRectangle, LeadRectangle>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadRectangle)data.Lead, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 393) {
                        if ((this._fieldLead != null) && (this._fieldLead.OID == data.Lead.OID)) {
                            this._fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle)data.Lead);
                        }
                        else {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateUnion< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle, LeadPinRectangle>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRectangle)data.Lead, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 394) {
                        if ((this._fieldLead != null) && (this._fieldLead.OID == data.Lead.OID)) {
                            this._fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound)data.Lead);
                        }
                        else {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateUnion< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound, LeadPinRound>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPinRound)data.Lead, this);
                        }
                    }
                }
                else {
                    // With no lead in the data, the field is cleared; this step does not remove
                    // the old lead from any cache.
                    this._fieldLead = null; // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                    // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                }
                
                // Resource objects also go into the static non-server cache.
                // AddNonServerNewlyCreated above runs on every load regardless.
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                // The object type is set on every load, after the data and children are in place.
                UpdateObjectType(ObjectType.GroupGrid);
                                
                // OnLoadDataComplete receives the raw data while IsLoaded is still false; the
                // object is marked loaded only afterwards.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        } // END_METHOD
        #endregion // Load
        
        #region Reload
        /// <summary>
        /// Fetches a fresh snapshot by OID, ParentId and ServerObjectId and passes it to LoadData,
        /// which refreshes all fields, the list and the lead. A loaded resource object stays as it
        /// is because of LoadData's early return. No transaction scope is opened here.
        /// </summary>
        public override void Reload() { // BEGIN_METHOD PROXY TYPE="RELOAD" MODE="PM_MANUAL"
            #region custom
            // BEGIN_CUSTOM_CLASS PROXY TYPE="RELOAD_PRE" MODE="PM_USERAREA"
            // END_CUSTOM_CLASS PROXY TYPE="RELOAD_PRE" MODE="PM_USERAREA"
            #endregion // custom
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GroupGrid.Reload()");
            }
            int retryAttempts = 0;
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        continue;
                    }
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid data = GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);
                    // The load runs inside the try, so a communication exception thrown while
                    // loading child data is retried by fetching the snapshot again.
                    LoadData(data);
                    
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                    continue;
                }
                catch (SocketException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                    continue;
                }
                catch (Exception ex) {
                    Logger.DoLog("GroupGrid.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        } // END_METHOD
        #endregion // Reload

        #region Notification Add and Remove
        /// <summary>
        /// Called by the list before an item is added. The item's session is checked, then the
        /// server is told the item's OID. It returns -1 in every case and has no retry loop, so a
        /// communication exception leaves this handler.
        /// </summary>
        private int OnGroupGridsMissingAdding(object sender, ListChangeArgs args) {
        	int result = -1;
        	using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
        		// The session check comes before the transaction and the server call, so nothing
        		// is sent when it fails.
        		ValidateObjectSessionInstances(args.Item);
        		// This call is synchronous!
        		GetChannel().GroupGridsMissingAdd(this.OID, this.ParentId, this.ServerObjectId, ((GroupGridMissing)(args.Item)).OID);
        		transactionScope.Commit();
        	}
        	return result;
        }
        
        /// <summary>
        /// Sends the item's current position from IndexOf rather than its OID, so the item must
        /// still be in the list when this event fires. It also returns -1 in every case.
        /// </summary>
        private int OnGroupGridsMissingRemoving(object sender, ListChangeArgs args) {
        	int result = -1;
        	using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
        		// This call is synchronous!
        		GetChannel().GroupGridsMissingRemove(this.OID, this.ParentId, this.ServerObjectId, GroupGridsMissing.IndexOf(((GroupGridMissing)(args.Item))));
        		transactionScope.Commit();
        	}
        	return result;
        }

        /// <summary>
        /// Tells the server to empty the association; no per-item information is sent.
        /// </summary>
        private int OnGroupGridsMissingClearing(object sender, ListChangeArgs args) {
        	int result = -1;
        	using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
        		// This call is synchronous!
        		GetChannel().GroupGridsMissingClear(this.OID, this.ParentId, this.ServerObjectId);
        		transactionScope.Commit();
        	}
        	return result;
        }
        /// <summary>
        /// Forwards the two indexes from the event arguments, Value1 then Value2, unchanged to the
        /// server's swap call.
        /// </summary>
        private int OnGroupGridsMissingSwapping(object sender, ListChangeArgs args) {
        	int result = -1;
        	using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
        		// This call is synchronous!
        		GetChannel().GroupGridsMissingSwap(this.OID, this.ParentId, this.ServerObjectId, args.Value1, args.Value2);
        		transactionScope.Commit();
        	}
        	return result;
        }
        /// <summary>
        /// Sends the same pair of indexes as the swap handler, but to the server's move call, so
        /// the argument order carries the from and to positions as the list reports them.
        /// </summary>
        private int OnGroupGridsMissingMoving(object sender, ListChangeArgs args) {
        	int result = -1;
        	using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
        		// This call is synchronous!
        		GetChannel().GroupGridsMissingMove(this.OID, this.ParentId, this.ServerObjectId, args.Value1, args.Value2);
        		transactionScope.Commit();
        	}
        	return result;
        }
        
        #endregion // Notification Add and Remove


        #region Properties
                
        /// <summary>
        /// The range attribute covers plus and minus pi radians. The setter itself does not check
        /// it and sends any value to the server.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-3.14159265358979, 3.14159265358979)]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Angle as expressed in radians for offset purposes. Default: 0.0")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Angle {
            get { // BEGIN_METHOD PROXY TYPE="GET" MODE="PM_GENERATOR"
                #region Body // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                return _fieldAngle;
                #endregion // Body
            } // END_METHOD
            // Every simple-property setter follows this pattern: an equal value does nothing;
            // otherwise the server is updated, the old value is recorded for rollback, and only
            // then does the field change. All of it runs in one transaction scope with retries.
            set { // BEGIN_METHOD PROXY TYPE="SET" MODE="PM_GENERATOR"
                // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning
                // such an equal value makes no server call.
                if (_fieldAngle.Equals(value)) { // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                      // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                } // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                else {
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int retryAttempts = 0;
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                // The server call comes first. If it throws, neither the rollback
                                // entry nor the field has changed, so a retry starts from the same
                                // state.
                                GetChannel().set_Angle(this.OID, this.ParentId, this.ServerObjectId, (double)value);
                                // The recorded value is the field before the change. IUndo.Undo
                                // reads it under PropertyId.GroupGrid_Angle to put it back
                                // locally.
                                RollbackManager.Set(_fieldAngle, PropertyId.GroupGrid_Angle, this);
                                _fieldAngle = value;
                                SessionInstance.IsServiceAlive = true;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex) {
                                Logger.DoLog("GroupGrid:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                            break;
                        }
                        transactionScope.Commit();
                    }
                }
            } // END_METHOD
        }

        
        /// <summary>
        /// Offsets are bounded to plus or minus 300 only by this attribute; the setter sends
        /// whatever value it receives.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-300, 300)]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetX {
            get { // BEGIN_METHOD PROXY TYPE="GET" MODE="PM_GENERATOR"
                #region Body // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                return _fieldOffsetX;
                #endregion // Body
            } // END_METHOD
            set { // BEGIN_METHOD PROXY TYPE="SET" MODE="PM_GENERATOR"
                if (_fieldOffsetX.Equals(value)) { // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                      // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                } // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                else {
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int retryAttempts = 0;
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                // Same order as in Angle, namely call, then rollback record keyed
                                // by GroupGrid_OffsetX, then field update.
                                GetChannel().set_OffsetX(this.OID, this.ParentId, this.ServerObjectId, (double)value);
                                RollbackManager.Set(_fieldOffsetX, PropertyId.GroupGrid_OffsetX, this);
                                _fieldOffsetX = value;
                                SessionInstance.IsServiceAlive = true;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex) {
                                Logger.DoLog("GroupGrid:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                            break;
                        }
                        transactionScope.Commit();
                    }
                }
            } // END_METHOD
        }

        
        /// <summary>
        /// Same range and setter pattern as OffsetX, with its own property id so Undo and update
        /// notifications can address it separately.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-300, 300)]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetY {
            get { // BEGIN_METHOD PROXY TYPE="GET" MODE="PM_GENERATOR"
                #region Body // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                return _fieldOffsetY;
                #endregion // Body
            } // END_METHOD
            set { // BEGIN_METHOD PROXY TYPE="SET" MODE="PM_GENERATOR"
                if (_fieldOffsetY.Equals(value)) { // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                      // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                } // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                else {
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int retryAttempts = 0;
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                // The rollback entry is keyed by GroupGrid_OffsetY, which the Undo
                                // switch matches to restore this field alone.
                                GetChannel().set_OffsetY(this.OID, this.ParentId, this.ServerObjectId, (double)value);
                                RollbackManager.Set(_fieldOffsetY, PropertyId.GroupGrid_OffsetY, this);
                                _fieldOffsetY = value;
                                SessionInstance.IsServiceAlive = true;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex) {
                                Logger.DoLog("GroupGrid:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                            break;
                        }
                        transactionScope.Commit();
                    }
                }
            } // END_METHOD
        }

        
        /// <summary>
        /// GroupPitch may not be negative according to the attribute, which allows 0 to 300. Its
        /// default of 0.5 matches the field initializer.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [System.ComponentModel.DefaultValue(0.5)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Spacing between rows of leads in mm's.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double GroupPitch {
            get { // BEGIN_METHOD PROXY TYPE="GET" MODE="PM_GENERATOR"
                #region Body // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                return _fieldGroupPitch;
                #endregion // Body
            } // END_METHOD
            set { // BEGIN_METHOD PROXY TYPE="SET" MODE="PM_GENERATOR"
                if (_fieldGroupPitch.Equals(value)) { // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                      // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                } // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                else {
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int retryAttempts = 0;
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                // Recorded under GroupGrid_GroupPitch; the matching
                                // update-notification case writes the same field without any
                                // server call.
                                GetChannel().set_GroupPitch(this.OID, this.ParentId, this.ServerObjectId, (double)value);
                                RollbackManager.Set(_fieldGroupPitch, PropertyId.GroupGrid_GroupPitch, this);
                                _fieldGroupPitch = value;
                                SessionInstance.IsServiceAlive = true;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex) {
                                Logger.DoLog("GroupGrid:double GroupPitch: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                            break;
                        }
                        transactionScope.Commit();
                    }
                }
            } // END_METHOD
        }

        /// <summary>
        /// Exposes the list itself rather than a copy. Items are added and removed through the
        /// list, whose handlers, attached in the constructors or LoadData, forward each change to
        /// the server.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to access GroupGridMissing objects, which are used to disable rows or columns of LeadBallCircle objects.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("GroupGridMissing", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public ListProxy<GroupGridMissing> GroupGridsMissing { 
            get { // BEGIN_METHOD PROXY TYPE="GET" MODE="PM_GENERATOR"
                #region Body // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                return _fieldGroupGridsMissing;
                #endregion // Body
                
            } // END_METHOD
        }

        
        /// <summary>
        /// The default of 0.75 matches the field initializer; the range attribute allows 0 to 300.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [System.ComponentModel.DefaultValue(0.75)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Spacing of the columns of leads (mm), based on the center of the lead.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Pitch {
            get { // BEGIN_METHOD PROXY TYPE="GET" MODE="PM_GENERATOR"
                #region Body // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                return _fieldPitch;
                #endregion // Body
            } // END_METHOD
            set { // BEGIN_METHOD PROXY TYPE="SET" MODE="PM_GENERATOR"
                if (_fieldPitch.Equals(value)) { // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                      // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                } // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                else {
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int retryAttempts = 0;
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                // Sent to the server before the rollback record for
                                // GroupGrid_Pitch and the field update, as in the other setters.
                                GetChannel().set_Pitch(this.OID, this.ParentId, this.ServerObjectId, (double)value);
                                RollbackManager.Set(_fieldPitch, PropertyId.GroupGrid_Pitch, this);
                                _fieldPitch = value;
                                SessionInstance.IsServiceAlive = true;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex) {
                                Logger.DoLog("GroupGrid:double Pitch: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                            break;
                        }
                        transactionScope.Commit();
                    }
                }
            } // END_METHOD
        }

        
        /// <summary>
        /// Limited to 0 to 100 by the attribute. The setter does not read SymetricalPitchLimits and
        /// does not touch PitchLimitErrorY.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0.15)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The amount that the pitch can vary by before a error is reported.  For example if a lead is slightly out of position it will be fine if the distance it is off is less than the pitch limit error.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double PitchLimitError {
            get { // BEGIN_METHOD PROXY TYPE="GET" MODE="PM_GENERATOR"
                #region Body // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                return _fieldPitchLimitError;
                #endregion // Body
            } // END_METHOD
            set { // BEGIN_METHOD PROXY TYPE="SET" MODE="PM_GENERATOR"
                if (_fieldPitchLimitError.Equals(value)) { // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                      // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                } // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                else {
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int retryAttempts = 0;
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                // Only this limit is sent, even when SymetricalPitchLimits is
                                // true.
                                GetChannel().set_PitchLimitError(this.OID, this.ParentId, this.ServerObjectId, (double)value);
                                RollbackManager.Set(_fieldPitchLimitError, PropertyId.GroupGrid_PitchLimitError, this);
                                _fieldPitchLimitError = value;
                                SessionInstance.IsServiceAlive = true;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex) {
                                Logger.DoLog("GroupGrid:double PitchLimitError: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                            break;
                        }
                        transactionScope.Commit();
                    }
                }
            } // END_METHOD
        }

        
        /// <summary>
        /// OffsetZ shares the plus or minus 300 range of the other offsets.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-300, 300)]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Vector from the lower edge of the component shape to the level where the leads of the group are located.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetZ {
            get { // BEGIN_METHOD PROXY TYPE="GET" MODE="PM_GENERATOR"
                #region Body // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                return _fieldOffsetZ;
                #endregion // Body
            } // END_METHOD
            set { // BEGIN_METHOD PROXY TYPE="SET" MODE="PM_GENERATOR"
                if (_fieldOffsetZ.Equals(value)) { // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                      // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                } // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                else {
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int retryAttempts = 0;
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                // Recorded under GroupGrid_OffsetZ, so Undo restores it
                                // independently of the X and Y offsets.
                                GetChannel().set_OffsetZ(this.OID, this.ParentId, this.ServerObjectId, (double)value);
                                RollbackManager.Set(_fieldOffsetZ, PropertyId.GroupGrid_OffsetZ, this);
                                _fieldOffsetZ = value;
                                SessionInstance.IsServiceAlive = true;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex) {
                                Logger.DoLog("GroupGrid:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                            break;
                        }
                        transactionScope.Commit();
                    }
                }
            } // END_METHOD
        }

        
        /// <summary>
        /// The Y limit is a separate server property with its own rollback id. Setting it leaves
        /// PitchLimitError unchanged in this proxy, even when SymetricalPitchLimits is true.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0.15)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The amount that the pitch in Y direction can vary by before a error is reported.  For example if a lead is slightly out of position it will be fine if the distance it is off is less than the pitch limit error.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double PitchLimitErrorY {
            get { // BEGIN_METHOD PROXY TYPE="GET" MODE="PM_GENERATOR"
                #region Body // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                return _fieldPitchLimitErrorY;
                #endregion // Body
            } // END_METHOD
            set { // BEGIN_METHOD PROXY TYPE="SET" MODE="PM_GENERATOR"
                if (_fieldPitchLimitErrorY.Equals(value)) { // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                      // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                } // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                else {
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int retryAttempts = 0;
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                // Sent on its own; nothing here compares it with PitchLimitError.
                                GetChannel().set_PitchLimitErrorY(this.OID, this.ParentId, this.ServerObjectId, (double)value);
                                RollbackManager.Set(_fieldPitchLimitErrorY, PropertyId.GroupGrid_PitchLimitErrorY, this);
                                _fieldPitchLimitErrorY = value;
                                SessionInstance.IsServiceAlive = true;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex) {
                                Logger.DoLog("GroupGrid:double PitchLimitErrorY: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                            break;
                        }
                        transactionScope.Commit();
                    }
                }
            } // END_METHOD
        }

        
        /// <summary>
        /// The flag is stored and sent like any other value. This class does not copy one limit
        /// into the other when the flag changes.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines if the pitch limit can be different in X and Y direction. Can be used in conjunction with THT pins in case the PCB has slot holes. If true the PitchLimitError and the PitchLimitErrorY will be the same. If false the PitchLimitError contains the X limit and the PitchLimitErrorY contains the Y limit.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool SymetricalPitchLimits {
            get { // BEGIN_METHOD PROXY TYPE="GET" MODE="PM_GENERATOR"
                #region Body // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                return _fieldSymetricalPitchLimits;
                #endregion // Body
            } // END_METHOD
            set { // BEGIN_METHOD PROXY TYPE="SET" MODE="PM_GENERATOR"
                if (_fieldSymetricalPitchLimits.Equals(value)) { // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                      // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                } // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                else {
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int retryAttempts = 0;
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                GetChannel().set_SymetricalPitchLimits(this.OID, this.ParentId, this.ServerObjectId, value);
                                RollbackManager.Set(_fieldSymetricalPitchLimits, PropertyId.GroupGrid_SymetricalPitchLimits, this);
                                _fieldSymetricalPitchLimits = value;
                                SessionInstance.IsServiceAlive = true;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex) {
                                Logger.DoLog("GroupGrid:bool SymetricalPitchLimits: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                            break;
                        }
                        transactionScope.Commit();
                    }
                }
            } // END_METHOD
        }

        
        /// <summary>
        /// An integer limited to 0 to 9999 by the attribute; the setter sends it without a range
        /// check.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999)]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Additional information used for Special Position Evaluation")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int Alignment {
            get { // BEGIN_METHOD PROXY TYPE="GET" MODE="PM_GENERATOR"
                #region Body // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                return _fieldAlignment;
                #endregion // Body
            } // END_METHOD
            set { // BEGIN_METHOD PROXY TYPE="SET" MODE="PM_GENERATOR"
                if (_fieldAlignment.Equals(value)) { // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                      // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                } // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                else {
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int retryAttempts = 0;
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                // The int is passed to the server without a cast, and the rollback
                                // entry under GroupGrid_Alignment keeps the previous int.
                                GetChannel().set_Alignment(this.OID, this.ParentId, this.ServerObjectId, value);
                                RollbackManager.Set(_fieldAlignment, PropertyId.GroupGrid_Alignment, this);
                                _fieldAlignment = value;
                                SessionInstance.IsServiceAlive = true;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex) {
                                Logger.DoLog("GroupGrid:int Alignment: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                            break;
                        }
                        transactionScope.Commit();
                    }
                }
            } // END_METHOD
        }

        
        /// <summary>
        /// No field backs this property, so each read is a server round trip. A read that runs out
        /// of retries returns 0.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Extended version of NumberOfLeads property.  Now includes som business logic.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public int NumberOfLeads {
            get { // BEGIN_METHOD PROXY TYPE="GET" MODE="PM_GENERATOR"
                int result = 0;
                int retryAttempts = 0;
                while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            continue;
                        }
                        // The value is returned as the server reports it, without being stored, so
                        // two reads can differ if the server changes in between.
                        result = GetChannel().get_NumberOfLeads(this.OID, this.ParentId, this.ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (Exception ex) {
                        Logger.DoLog("GroupGrid:int NumberOfLeads: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    break;
                }
                // Still 0 when the loop ended without a successful call.
                return result;
            } // END_METHOD
            // No equality check and no rollback record. After the transaction commits, the
            // business rule reloads the whole grid and asks the session to reload it again on
            // rollback.
            set { // BEGIN_METHOD PROXY TYPE="SET" MODE="PM_GENERATOR"
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }
                            // Every assignment is sent, even one equal to the current server
                            // value.
                            GetChannel().set_NumberOfLeads(this.OID, this.ParentId, this.ServerObjectId, (int)value);
                            SessionInstance.IsServiceAlive = true;
                        }
                        catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                            continue;
                        }
                        catch (SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                            continue;
                        }
                        catch (Exception ex) {
                            Logger.DoLog("GroupGrid:int NumberOfLeads: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                        break;
                    }
                    transactionScope.Commit();
                }
                // Runs after the scope has committed, outside it.
                OnBusinessRuleCheckSetNumberOfLeads();
            } // END_METHOD
        }

        /// <summary>
        /// Same uncached read and unguarded write as NumberOfLeads, through the channel's
        /// group-count calls. A read that exhausts its retries returns 0.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Extended version of NumberOfGroups property.  Now includes som business logic.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public int NumberOfGroups {
            get { // BEGIN_METHOD PROXY TYPE="GET" MODE="PM_GENERATOR"
                int result = 0;
                int retryAttempts = 0;
                while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            continue;
                        }
                        result = GetChannel().get_NumberOfGroups(this.OID, this.ParentId, this.ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (Exception ex) {
                        Logger.DoLog("GroupGrid:int NumberOfGroups: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    break;
                }
                return result;
            } // END_METHOD
            set { // BEGIN_METHOD PROXY TYPE="SET" MODE="PM_GENERATOR"
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }
                            GetChannel().set_NumberOfGroups(this.OID, this.ParentId, this.ServerObjectId, (int)value);
                            SessionInstance.IsServiceAlive = true;
                        }
                        catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                            continue;
                        }
                        catch (SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                            continue;
                        }
                        catch (Exception ex) {
                            Logger.DoLog("GroupGrid:int NumberOfGroups: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                        break;
                    }
                    transactionScope.Commit();
                }
                OnBusinessRuleCheckSetNumberOfGroups();
            } // END_METHOD
        }
        
        /// <summary>
        /// Read straight from the server on every access, and null when the retries run out. A
        /// write triggers a reload of a DIPF grandparent rather than of this grid.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string Name {
            get { // BEGIN_METHOD PROXY TYPE="GET" MODE="PM_GENERATOR"
                string result = null;
                int retryAttempts = 0;
                while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            continue;
                        }
                        result = GetChannel().get_Name(this.OID, this.ParentId, this.ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                    }
                    catch (CommunicationException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (SocketException ex) {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                        continue;
                    }
                    catch (Exception ex) {
                        Logger.DoLog("GroupGrid:string Name: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                    break;
                }
                // Null here means either that the server returned null or that the loop ran out of
                // attempts; the two cases cannot be told apart.
                return result;
            } // END_METHOD
            set { // BEGIN_METHOD PROXY TYPE="SET" MODE="PM_GENERATOR"
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }
                            // The string is sent as given, including null, with no equality check
                            // and no rollback record.
                            GetChannel().set_Name(this.OID, this.ParentId, this.ServerObjectId, (string)value);
                            SessionInstance.IsServiceAlive = true;
                        }
                        catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                            continue;
                        }
                        catch (SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                            continue;
                        }
                        catch (Exception ex) {
                            Logger.DoLog("GroupGrid:string Name: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                        break;
                    }
                    transactionScope.Commit();
                }
                // Unlike the count setters, the follow-up reload targets a DIPF grandparent
                // instead of this grid.
                OnBusinessRuleCheckSetName();
            } // END_METHOD
        }

        #endregion // Properties
                
        #region Enum properties
        
        /// <summary>
        /// Backed by a cached field. The server stores the value as an integer, so the setter sends
        /// the enum cast to int, and LoadData and notifications cast back.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Put the lead type")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType LeadType { // BEGIN_METHOD PROXY TYPE="LEAD_TYPE" MODE="PM_GENERATOR"
            get { // BEGIN_METHOD PROXY TYPE="GET" MODE="PM_GENERATOR"
                #region Body // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                return _fieldLeadType;
                #endregion // Body
            } // END_METHOD
            set { // BEGIN_METHOD PROXY TYPE="SET" MODE="PM_GENERATOR"
                if (_fieldLeadType.Equals(value)) { // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                      // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                } // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                else {
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int retryAttempts = 0;
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                // The channel call takes the integer form, matching LeadType_Int
                                // in the contract data.
                                GetChannel().set_LeadType_Int(this.OID, this.ParentId, this.ServerObjectId, (int)value);
                                // Records the previous enum under GroupGrid_LeadType. Undo
                                // restores only the local field from it.
                                RollbackManager.Set(_fieldLeadType, PropertyId.GroupGrid_LeadType, this);
                                _fieldLeadType = value;
                                SessionInstance.IsServiceAlive = true;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex) {
                                Logger.DoLog("GroupGrid:ProxyBizTypes.LeadType LeadType: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                            break;
                        }
                        // After a real change commits, the lead-type business rule reloads the
                        // grid and registers it for reload on rollback.
                        transactionScope.Commit();
                    }  // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                    OnBusinessRuleCheckSetLeadType();
                }
            } // END_METHOD
        }
       
        #endregion // Enum properties

        #region Links
        
        /// <summary>
        /// Lead may be any of the twelve classes in this attribute. LoadData and
        /// ProcessCreateNotification each create them from a numeric object type code.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the interface")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.UnionType(new System.Type[] {
                    typeof(LeadBallCircle), 
                    typeof(LeadGullwing), 
                    typeof(LeadJBend), 
                    typeof(LeadWraparound), 
                    typeof(LeadBlob), 
                    typeof(LeadColumn), 
                    typeof(LeadCorner), 
                    typeof(LeadPolygonCircle), 
                    typeof(LeadCenteringPin), 
                    typeof(LeadRectangle), 
                    typeof(LeadPinRectangle), 
                    typeof(LeadPinRound)})]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public ObjectBase Lead {
            get { // BEGIN_METHOD PROXY TYPE="GET" MODE="PM_GENERATOR"
                #region Body // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                return _fieldLead;
                #endregion // Body
            } // END_METHOD
            // Attaches a new lead in these steps: check its session, detach the previous lead,
            // send the new OID (or null) to the server, record the old lead for rollback, then
            // parent and cache the new one under this grid.
            set { // BEGIN_METHOD PROXY TYPE="SET" MODE="PM_GENERATOR"
                // Equals is called only on a non-null current lead. A null current lead therefore
                // always goes on to the server call, even when the new value is also null.
                if ((_fieldLead != null) && (_fieldLead.Equals(value))) { // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                      // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                } // BEGIN_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                   // END_CUSTOM_CLASS PROXY TYPE="METHOD_BODY" MODE="PM_USERAREA"
                else {
                    // ValidateObjectSessionInstances checks the value against this session before
                    // the transaction opens and before anything is sent.
                    ValidateObjectSessionInstances(value);
                    // The whole exchange, including detaching the previous lead, happens inside
                    // this scope and its retry loop.
                    using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                        int retryAttempts = 0;
                        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                    continue;
                                }
                                // The old lead loses its parent and sub-object cache entry before
                                // the server call, and this step runs again on every retry
                                // attempt.
                                if ((this._fieldLead != null) && (this._fieldLead != value)) {
                                    this._fieldLead.RemoveFromSubObjectCacheAndSetParentNull();
                                }
                                // Only the OID is sent. Parenting and cache registration follow
                                // the server call, so a failed call leaves the new lead
                                // unattached.
                                if (value != null) {
                                    GetChannel().set_Lead(this.OID, this.ParentId, this.ServerObjectId, value.OID);
                                    // The recorded value is the lead object itself, which Undo
                                    // later re-parents and re-caches if it restores it.
                                    RollbackManager.Set(this._fieldLead, PropertyId.GroupGrid_Lead, this);
                                    this._fieldLead = value;
                                    // SetParent receives false as its second argument, matching
                                    // the contract-data constructor that takes an association id.
                                    this._fieldLead.SetParent(this, false, true);
                                    this._fieldLead.AddToServerObjectSubObjectCache(this);
                                }
                                else {
                                    // Clearing sends null as the lead id and records the old lead,
                                    // so Undo can reattach it.
                                    GetChannel().set_Lead(this.OID, this.ParentId, this.ServerObjectId, null);
                                    RollbackManager.Set(this._fieldLead, PropertyId.GroupGrid_Lead, this);
                                    this._fieldLead = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                            }
                            catch (CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex) {
                                Logger.DoLog("GroupGrid:ProxyArchBase.ObjectBase Lead: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                            break;
                        }
                        transactionScope.Commit();
                    }
                    // The reload after commit refreshes the lead from the server's data through
                    // LoadData, which reuses the proxy when the OID matches.
                    OnBusinessRuleCheckSetLead();
                }
            } // END_METHOD
        }

        /// <summary>
        /// Asks the server to create a lead of the given type for this grid and returns it as a
        /// proxy. The grid is reloaded inside the transaction, the server's reply is wrapped by
        /// GetOrCreateUnionType, and after commit the business rule reloads again. The result is
        /// null if the server returned no object or the retries ran out.
        /// </summary>
        public ObjectBase NewLeadType(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType newVal) { //  BEGIN_METHOD PROXY TYPE="ASSOCIATION_METHOD" MODE="PM_GENERATOR"
            try {
                int newValInt = (int)newVal;
                ObjectBase returnValue = null;
                
                // Interface to get the real type
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase newProxyReturn = null;
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) {
                    
                    int retryAttempts = 0;
                    while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                continue;
                            }
                            // Only communication and socket errors are retried here. Any other
                            // exception passes to the outer catch, which logs and rethrows it, so
                            // Commit is skipped.
                            newProxyReturn = GetChannel().NewLeadType_Int(this.OID, this.ParentId, this.ServerObjectId, newValInt);
                            SessionInstance.IsServiceAlive = true;
                        }
                        catch (CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                            continue;
                        }
                        catch (SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                            continue;
                        }
                        break;
                    }
                    
                    // Reload runs before the reply is wrapped, so the grid's fields, and the lead
                    // they hold, reflect the server state after the creation.
                    Reload();
        
                    if (newProxyReturn != null) {
                        // The true argument is passed to GetOrCreateUnionType along with this grid
                        // as the owner of the wrapped object.
                        returnValue = ObjectInstanceHelper.GetOrCreateUnionType(SessionInstance, newProxyReturn, this, true);
                    }
                    transactionScope.Commit();
                }
                // Runs outside the scope, after Commit; it reloads the grid a second time and
                // calls BusinessRuleReload.
                returnValue = OnNewLeadType_IntBusinessRuleCheck(returnValue, newVal);
                
                return returnValue;
            }
            catch (Exception ex) {
                Logger.DoLog("GroupGrid.NewLeadType_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Links
        
        #region Association Handling
        
        
        /// <summary>
        /// Tells the server that the association holding this object changed, sending the stored
        /// association id as an integer. No transaction scope is opened.
        /// </summary>
        protected override void OnUpdatedAssociation() { // BEGIN_METHOD OnUpdatedAssociation PROXY TYPE="UPDATED_ASSOCIATION" MODE="PM_GENERATOR"
            #region Method Body
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GroupGrid.OnUpdatedAssociation()");
            }
            
            int retryAttempts = 0;
            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        continue;
                    }
                    // Do not use the properties in the this --it will cause recursion, set directly.
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)this._aid);
                    // The liveness flag is set only after the server accepted the notification.
                    SessionInstance.IsServiceAlive = true;
                }
                catch (CommunicationException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                    continue;
                }
                catch (SocketException ex) {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
                    continue;
                }
                catch (Exception ex) {
                    Logger.DoLog("GroupGrid.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                break;
            }
            #endregion // Method Body
        } // END_METHOD
        #endregion // Association Handling

        /// <summary>
        /// Each call asks SessionManager for the IGroupGrid channel of this object's session; no
        /// channel is kept in a field.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGroupGrid GetChannel() {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGroupGrid>("IGroupGrid", SessionInstance);
        }

        /// <summary>
        /// Hands the same session-bound channel to callers that work through IProxy.
        /// </summary>
        object IProxy.GetProxy()  { // BEGIN_METHOD PROXY TYPE="GET_PROXY" MODE="PM_MANUAL"
            return GetChannel();
        } // END_METHOD
        
        #region ProcessCreateNotification
        /// <summary>
        /// Routes a create notification by association id. List items go to the list; a lead is
        /// created only when none is attached or the attached one has OID 0; other ids go to the
        /// custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            #region custom            // BEGIN_CUSTOM_CLASS PROXY TYPE="CREATE_NOTIFICATION_PRE" MODE="PM_USERAREA"
            // END_CUSTOM_CLASS PROXY TYPE="CREATE_NOTIFICATION_PRE" MODE="PM_USERAREA"
            #endregion // custom
            
            switch ((AssociationId)notificationCreate.AID_Int) {
                // The list creates and places the new item itself from the notification.
                case AssociationId.GroupGrid_m_spGroupGridsMissing:
                    this._fieldGroupGridsMissing.ProcessCreateNotification(notificationCreate);
                    break;
                case AssociationId.GroupGrid_m_spLead:
                    if (notificationCreate.ObjectType_Int == 209) {
                        // An attached lead with a non-zero OID is kept, so a repeated create
                        // notification for the lead does not replace it.
                        if ((this._fieldLead == null) || (this._fieldLead.OID == 0)) {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< LeadBallCircle>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 89) {
                        if ((this._fieldLead == null) || (this._fieldLead.OID == 0)) {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< LeadGullwing>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 99) {
                        if ((this._fieldLead == null) || (this._fieldLead.OID == 0)) {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< LeadJBend>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 158) {
                        if ((this._fieldLead == null) || (this._fieldLead.OID == 0)) {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< LeadWraparound>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 252) {
                        if ((this._fieldLead == null) || (this._fieldLead.OID == 0)) {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< LeadBlob>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 250) {
                        if ((this._fieldLead == null) || (this._fieldLead.OID == 0)) {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< LeadColumn>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 257) {
                        if ((this._fieldLead == null) || (this._fieldLead.OID == 0)) {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< LeadCorner>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 251) {
                        if ((this._fieldLead == null) || (this._fieldLead.OID == 0)) {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< LeadPolygonCircle>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 276) {
                        if ((this._fieldLead == null) || (this._fieldLead.OID == 0)) {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< LeadCenteringPin>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 318) {
                        if ((this._fieldLead == null) || (this._fieldLead.OID == 0)) {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< LeadRectangle>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 393) {
                        if ((this._fieldLead == null) || (this._fieldLead.OID == 0)) {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< LeadPinRectangle>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 394) {
                        if ((this._fieldLead == null) || (this._fieldLead.OID == 0)) {
                            this._fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification< LeadPinRound>(SessionInstance, notificationCreate, this);
                        }
                    }
                    break;
                // Association ids this class does not handle are passed on to the custom hook.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
            #region custom            // BEGIN_CUSTOM_CLASS PROXY TYPE="CREATE_NOTIFICATION_POST" MODE="PM_USERAREA"
            // END_CUSTOM_CLASS PROXY TYPE="CREATE_NOTIFICATION_POST" MODE="PM_USERAREA"
            #endregion // custom
        }
        #endregion ProcessCreateNotification
        #region ProcessDeleteSubObjectNotification
        /// <summary>
        /// Checks the list first, then the lead; the first match stops the search and returns true.
        /// A deleted lead is also removed from the named server parent if there is one, and the
        /// field is cleared. Anything else goes to the custom hook, whose result is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
            #region custom            // BEGIN_CUSTOM_CLASS PROXY TYPE="DELETE_NOTIFICATION_PRE" MODE="PM_USERAREA"
            // END_CUSTOM_CLASS PROXY TYPE="DELETE_NOTIFICATION_PRE" MODE="PM_USERAREA"
            #endregion // custom
            
            if (this._fieldGroupGridsMissing.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {
                return true;
            }
            if (this._fieldLead != null) {
                if (this._fieldLead.OID == nDeleteSubObjectOid) {
                    // ServerParentNamed can be null, and then only the local field is cleared.
                    if (ServerParentNamed != null) {
                        ServerParentNamed.RemoveSubObject(this._fieldLead);
                    }
                    this._fieldLead = null;
                    return true;
                }
            }
            #region custom            // BEGIN_CUSTOM_CLASS PROXY TYPE="DELETE_NOTIFICATION_POST" MODE="PM_USERAREA"
            // END_CUSTOM_CLASS PROXY TYPE="DELETE_NOTIFICATION_POST" MODE="PM_USERAREA"
            #endregion // custom
            
            #region custom            // BEGIN_CUSTOM_CLASS PROXY TYPE="DELETE_NOTIFICATION" MODE="PM_USERAREA"
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            // END_CUSTOM_CLASS PROXY TYPE="DELETE_NOTIFICATION" MODE="PM_USERAREA"
            #endregion // custom
        }
        #endregion ProcessDeleteSubObjectNotification
        #region ProcessUpdateNotification
        /// <summary>
        /// Applies pushed property changes directly to fields through SetVersionAndUpdate, with
        /// each packet's number, so no server call and no rollback entry are made. Only the eleven
        /// scalar and enum properties are handled here; any other id reaches the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            #region custom            // BEGIN_CUSTOM_CLASS PROXY TYPE="UPDATE_NOTIFICATION_PRE" MODE="PM_USERAREA"
            // END_CUSTOM_CLASS PROXY TYPE="UPDATE_NOTIFICATION_PRE" MODE="PM_USERAREA"
            #endregion // custom
            
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) {
                // The packet's Version value goes to SetVersionAndUpdate together with the
                // property id for each field.
                int packetVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int) {
                    case PropertyId.GroupGrid_Angle:
                        // The cast unboxes NewValue, so it must hold a boxed double; a boxed int
                        // or float would throw InvalidCastException here.
                        this.SetVersionAndUpdate<double>(PropertyId.GroupGrid_Angle, packetVersion, ref this._fieldAngle, (double)packet.NewValue);
                        break;
                    case PropertyId.GroupGrid_OffsetX:
                        this.SetVersionAndUpdate<double>(PropertyId.GroupGrid_OffsetX, packetVersion, ref this._fieldOffsetX, (double)packet.NewValue);
                        break;
                    case PropertyId.GroupGrid_OffsetY:
                        this.SetVersionAndUpdate<double>(PropertyId.GroupGrid_OffsetY, packetVersion, ref this._fieldOffsetY, (double)packet.NewValue);
                        break;
                    case PropertyId.GroupGrid_GroupPitch:
                        this.SetVersionAndUpdate<double>(PropertyId.GroupGrid_GroupPitch, packetVersion, ref this._fieldGroupPitch, (double)packet.NewValue);
                        break;
                    case PropertyId.GroupGrid_Pitch:
                        this.SetVersionAndUpdate<double>(PropertyId.GroupGrid_Pitch, packetVersion, ref this._fieldPitch, (double)packet.NewValue);
                        break;
                    case PropertyId.GroupGrid_PitchLimitError:
                        this.SetVersionAndUpdate<double>(PropertyId.GroupGrid_PitchLimitError, packetVersion, ref this._fieldPitchLimitError, (double)packet.NewValue);
                        break;
                    case PropertyId.GroupGrid_OffsetZ:
                        this.SetVersionAndUpdate<double>(PropertyId.GroupGrid_OffsetZ, packetVersion, ref this._fieldOffsetZ, (double)packet.NewValue);
                        break;
                    case PropertyId.GroupGrid_PitchLimitErrorY:
                        this.SetVersionAndUpdate<double>(PropertyId.GroupGrid_PitchLimitErrorY, packetVersion, ref this._fieldPitchLimitErrorY, (double)packet.NewValue);
                        break;
                    case PropertyId.GroupGrid_SymetricalPitchLimits:
                        this.SetVersionAndUpdate<bool>(PropertyId.GroupGrid_SymetricalPitchLimits, packetVersion, ref this._fieldSymetricalPitchLimits, (bool)packet.NewValue);
                        break;
                    case PropertyId.GroupGrid_Alignment:
                        this.SetVersionAndUpdate<int>(PropertyId.GroupGrid_Alignment, packetVersion, ref this._fieldAlignment, (int)packet.NewValue);
                        break;
                    case PropertyId.GroupGrid_LeadType:
                        this.SetVersionAndUpdate<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType>(PropertyId.GroupGrid_LeadType, packetVersion, ref this._fieldLeadType, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType)packet.NewValue);
                        break;
                    // Each unrecognised packet is handed on alone, and the loop continues with the
                    // next packet.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
            #region custom            // BEGIN_CUSTOM_CLASS PROXY TYPE="UPDATE_NOTIFICATION_POST" MODE="PM_USERAREA"
            // END_CUSTOM_CLASS PROXY TYPE="UPDATE_NOTIFICATION_POST" MODE="PM_USERAREA"
            #endregion // custom
        }
        #endregion ProcessUpdateNotification

        #region Find signature methods
        /// <summary>
        /// Public wrapper that delegates to InternalFindObject and logs the outcome. The finally
        /// block also logs a miss when an exception is being rethrown, since result is still null
        /// then.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) { // BEGIN_METHOD PROXY TYPE="FIND_METHOD" MODE="PM_GENERATOR"
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GroupGrid[{1}]:FindObject({0})", nOid, OID);
            }
            
            try {
                result = InternalFindObject(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("GroupGrid.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                // The found object's runtime type name is logged, which shows which child class
                // matched.
                if (result != null) {
                    Logger.DoLog("GroupGrid[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("GroupGrid[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return result;
        } // END_METHOD

        /// <summary>
        /// Same wrapper pattern over InternalFindObjectDeep, with the same logging in finally.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) { // BEGIN_METHOD PROXY TYPE="FIND_DEEP_METHOD" MODE="PM_GENERATOR"
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GroupGrid[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            
            try {
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("GroupGrid.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if (result != null) {
                    Logger.DoLog("GroupGrid[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("GroupGrid[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return result;
        } // END_METHOD

        /// <summary>
        /// Throws for a null dictionary before any logging. The final log line reports the
        /// dictionary's total count, which includes entries that were there before the call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) { // BEGIN_METHOD PROXY TYPE="GET_CHILD_SERVER_OBJECTS" MODE="PM_GENERATOR"
            // The null check is outside the try, so this exception is not logged by the catch
            // below.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GroupGrid[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            
            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("GroupGrid.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Logger.DoLog("GroupGrid[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        } // END_METHOD

        /// <summary>
        /// Null check, then delegation. Unlike the other wrappers, there is no start or result
        /// logging here.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) { // BEGIN_METHOD PROXY TYPE="GET_CHILD_SUBOBJECTS" MODE="PM_GENERATOR"
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            
            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("GroupGrid.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // END_METHOD

        /// <summary>
        /// Wrapper over InternalFindServerObject; it searches by server object id, not OID.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) { // BEGIN_METHOD PROXY TYPE="FIND_SERVER_OBJECT_METHOD" MODE="PM_GENERATOR"
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GroupGrid[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            
            try {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex) {
                Logger.DoLog("GroupGrid.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if (result != null) {
                    Logger.DoLog("GroupGrid[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("GroupGrid[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return result;
        } // END_METHOD

        /// <summary>
        /// Wrapper over InternalIsReferencedInHierarchy; the finally block logs the boolean
        /// returned, or false when an exception escaped.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid) { // BEGIN_METHOD PROXY TYPE="IS_REFERENCED_IN_HIERARCHY" MODE="PM_GENERATOR"
            bool result= false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting GroupGrid[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            
            try {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("GroupGrid.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Logger.DoLog("GroupGrid[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID);
            }
            return result;
        } // END_METHOD

        #endregion // Find signature methods
        
        #region Undo
        /// <summary>
        /// Restores one recorded value into a field without calling the server. Only the first
        /// entry of the operation is read. The Lead case also detaches the current lead, then
        /// re-parents and re-caches the restored one. Unknown ids go to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) { // BEGIN_METHOD Proxy Type: UNDO Mode: PM_GENERATOR
            UndoProperty property = operation[0];
            PropertyId propId = property.Id;
            object propValue = property.Value;
            switch (propId) {
                // Example: after Angle was set from 0 to 0.5, the recorded value is 0, and this
                // case puts 0 back into the field. The server is not contacted.
                case PropertyId.GroupGrid_Angle:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldAngle + "] Orig Value = [" + propValue + "].", "Undo");
                    double tempGroupGridAngle = this._fieldAngle;
                    this._fieldAngle = (double)propValue;
                    propValue = tempGroupGridAngle;
                    break;
                case PropertyId.GroupGrid_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldOffsetX + "] Orig Value = [" + propValue + "].", "Undo");
                    double tempGroupGridOffsetX = this._fieldOffsetX;
                    this._fieldOffsetX = (double)propValue;
                    propValue = tempGroupGridOffsetX;
                    break;
                case PropertyId.GroupGrid_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldOffsetY + "] Orig Value = [" + propValue + "].", "Undo");
                    double tempGroupGridOffsetY = this._fieldOffsetY;
                    this._fieldOffsetY = (double)propValue;
                    propValue = tempGroupGridOffsetY;
                    break;
                case PropertyId.GroupGrid_GroupPitch:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldGroupPitch + "] Orig Value = [" + propValue + "].", "Undo");
                    double tempGroupGridGroupPitch = this._fieldGroupPitch;
                    this._fieldGroupPitch = (double)propValue;
                    propValue = tempGroupGridGroupPitch;
                    break;
                case PropertyId.GroupGrid_Pitch:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldPitch + "] Orig Value = [" + propValue + "].", "Undo");
                    double tempGroupGridPitch = this._fieldPitch;
                    this._fieldPitch = (double)propValue;
                    propValue = tempGroupGridPitch;
                    break;
                case PropertyId.GroupGrid_PitchLimitError:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldPitchLimitError + "] Orig Value = [" + propValue + "].", "Undo");
                    double tempGroupGridPitchLimitError = this._fieldPitchLimitError;
                    this._fieldPitchLimitError = (double)propValue;
                    propValue = tempGroupGridPitchLimitError;
                    break;
                case PropertyId.GroupGrid_OffsetZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldOffsetZ + "] Orig Value = [" + propValue + "].", "Undo");
                    double tempGroupGridOffsetZ = this._fieldOffsetZ;
                    this._fieldOffsetZ = (double)propValue;
                    propValue = tempGroupGridOffsetZ;
                    break;
                case PropertyId.GroupGrid_PitchLimitErrorY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldPitchLimitErrorY + "] Orig Value = [" + propValue + "].", "Undo");
                    double tempGroupGridPitchLimitErrorY = this._fieldPitchLimitErrorY;
                    this._fieldPitchLimitErrorY = (double)propValue;
                    propValue = tempGroupGridPitchLimitErrorY;
                    break;
                case PropertyId.GroupGrid_SymetricalPitchLimits:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldSymetricalPitchLimits.ToString() + "] Orig Value = [" + propValue + "].", "Undo");
                    bool tempGroupGridSymetricalPitchLimits = this._fieldSymetricalPitchLimits;
                    this._fieldSymetricalPitchLimits = (bool)propValue;
                    propValue = tempGroupGridSymetricalPitchLimits;
                    break;
                case PropertyId.GroupGrid_Alignment:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldAlignment + "] Orig Value = [" + propValue + "].", "Undo");
                    int tempGroupGridAlignment = this._fieldAlignment;
                    this._fieldAlignment = (int)propValue;
                    propValue = tempGroupGridAlignment;
                    break;
                case PropertyId.GroupGrid_LeadType:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldLeadType + "] Orig Value = [" + propValue + "].", "Undo");
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType tempGroupGridLeadType = this._fieldLeadType;
                    this._fieldLeadType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType)propValue;
                    propValue = tempGroupGridLeadType;
                    break;
                case PropertyId.GroupGrid_Lead:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldLead + "] Orig Value = [" + propValue + "].", "Undo");
                    // The current lead is detached only when it differs from the restored one.
                    // Restoring the same object skips detaching, and the lead is then re-parented
                    // and re-cached below.
                    if ((this._fieldLead != null) && (this._fieldLead != (ObjectBase)propValue)) {
                        this._fieldLead.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    ObjectBase tempGroupGridLead = this._fieldLead;
                    this._fieldLead = (ObjectBase)propValue;
                    // A restored null lead simply clears the field. A non-null one is parented to
                    // this grid and added to the sub-object cache, as the setter does.
                    if (this._fieldLead != null) {
                        this._fieldLead.SetParent(this, false, true);
                        this._fieldLead.AddToServerObjectSubObjectCache(this);
                    }
                    propValue = tempGroupGridLead;
                    break;
                // Property ids not listed above are left to the custom hook.
                default:
                    propValue = OnCustomUndo(propId, propValue);
                    break;
            }
        }
        #endregion // Undo

        #region Find object helper methods
        /// <summary>
        /// Searches depth first: this object, then inside the list, the list itself, then inside
        /// the lead, the lead itself, and finally the OnInternalFindObject hook. The first hit
        /// wins, so a match inside a child is returned before the child itself.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) { // BEGIN_METHOD PROXY TYPE="INTERNAL_FIND_METHOD" MODE="PM_GENERATOR"
            try {
                if (this.OID == nOid) {
                    return this;
                }
                
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
                if (_fieldGroupGridsMissing != null) {
                    result = _fieldGroupGridsMissing.InternalFindObject(nOid);
                    if (result != null) {
                        return result;
                    }
                    // The list is compared by its own OID after its items, so the list object can
                    // be returned as a match.
                    if (_fieldGroupGridsMissing.OID == nOid) {
                        return _fieldGroupGridsMissing;
                    }
                }
                if (this._fieldLead != null) {
                    result = this._fieldLead.InternalFindObject(nOid);
                    if (result != null) {
                        return result;
                    }
                    if (this._fieldLead.OID == nOid) {
                        return this._fieldLead;
                    }
                }
                // The hook is consulted only when neither child matched, and its result (possibly
                // null) is returned.
                result = OnInternalFindObject(nOid);
                return result;
            }
            catch (Exception ex) {
                Logger.DoLog("GroupGrid.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // END_METHOD
        
        /// <summary>
        /// Same search order as InternalFindObject, but each child is searched through its deep
        /// variant.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) { // BEGIN_METHOD PROXY TYPE="INTERNAL_FIND_DEEP_METHOD" MODE="PM_GENERATOR"
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
                if (this.OID == nOid) {
                    return this;
                }
                if (_fieldGroupGridsMissing != null) {
                    result = _fieldGroupGridsMissing.InternalFindObjectDeep(nOid);
                    if (result != null) {
                        return result;
                    }
                    if (_fieldGroupGridsMissing.OID == nOid) {
                        return _fieldGroupGridsMissing;
                    }
                }
                if (this._fieldLead != null) {
                    result = this._fieldLead.InternalFindObjectDeep(nOid);
                    if (result != null) {
                        return result;
                    }
                    if (this._fieldLead.OID == nOid) {
                        return this._fieldLead;
                    }
                }
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception ex) {
                Logger.DoLog("GroupGrid.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // END_METHOD

        /// <summary>
        /// Does not compare this object itself, only the list, the lead and the hook, and returns
        /// the first non-null result.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) { // BEGIN_METHOD PROXY TYPE="INTERNAL_FIND_SERVER_OBJECT_METHOD" MODE="PM_GENERATOR"
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
                if (_fieldGroupGridsMissing != null) {
                    result = _fieldGroupGridsMissing.InternalFindServerObject(nServerObjectId);
                    if (result != null) {
                        return result;
                    }
                }
                if (this._fieldLead != null) {
                    result = this._fieldLead.InternalFindServerObject(nServerObjectId);
                    if (result != null) {
                        return result;
                    }
                }
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex) {
                Logger.DoLog("GroupGrid.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // END_METHOD

        /// <summary>
        /// Collects server objects below this grid into the dictionary. Children that are resource
        /// objects are skipped.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) { // BEGIN_METHOD PROXY TYPE="INTERNAL_GET_CHILD_SERVER_OBJECTS" MODE="PM_GENERATOR"
            try {
                // The increment changes only this call's copy, so each child sees one level more.
                // For example, a call with level 2 passes 3 to the list, the lead and the hook.
                nHierarchyLevel++;
                // Resource children are not descended into, so their server objects are not
                // collected through this grid.
                if ((_fieldGroupGridsMissing != null) && !_fieldGroupGridsMissing.IsResourceObject) {
                    _fieldGroupGridsMissing.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((this._fieldLead != null) && !this._fieldLead.IsResourceObject) {
                    this._fieldLead.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("GroupGrid.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // END_METHOD

        /// <summary>
        /// Adds this grid first, then the sub-objects of children that are neither resource nor
        /// named objects, then whatever the hook adds, so the list ends up in pre-order.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) { // BEGIN_METHOD PROXY TYPE="INTERNAL_GET_CHILD_SUBOBJECTS" MODE="PM_GENERATOR"
            try {
                // This grid is added before its children, even though the caller may already have
                // added it.
                childObjects.Add(this);
                
                // Named children are left out, so their sub-objects are collected only when those
                // children are visited themselves.
                if ((_fieldGroupGridsMissing != null) && !_fieldGroupGridsMissing.IsResourceObject && !_fieldGroupGridsMissing.IsNamedObject) {
                    this._fieldGroupGridsMissing.InternalGetChildSubObjects(childObjects);
                }
                if ((this._fieldLead != null) && !this._fieldLead.IsResourceObject && !this._fieldLead.IsNamedObject) {
                    this._fieldLead.InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("GroupGrid.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // END_METHOD

        /// <summary>
        /// Returns true as soon as this object, anything under the list, the list itself, anything
        /// under the lead, or the lead itself has the OID; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) { // BEGIN_METHOD PROXY TYPE="INTERNAL_IS_REFERENCED_IN_HIERARCHY" MODE="PM_GENERATOR"
            try {
                if (this.OID == nOid) {
                    return true;
                }
                if (_fieldGroupGridsMissing != null) {
                    if (_fieldGroupGridsMissing.InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if (_fieldGroupGridsMissing.OID == nOid) {
                        return true;
                    }
                }
                if (this._fieldLead != null) {
                    if (this._fieldLead.InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if (this._fieldLead.OID == nOid) {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("GroupGrid.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        } // END_METHOD
        #endregion // Find Object helper methods

    }
}
