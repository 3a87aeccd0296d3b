/*
 * Keeps a client-side copy of a lead group's numeric values, flags, lead type and single
 * polymorphic lead object, and forwards every change to a remote IGroup service channel.
 * Constructors create the group on the service and fill the fields from its reply through
 * LoadData. Afterwards, the service's create, update and delete notifications patch the same
 * fields, and Reload pulls a fresh copy. Each value setter calls the service first and only then
 * records the old value with RollbackManager and updates the field, so IUndo.Undo can restore it
 * locally. Every service call runs in the same retry loop, bounded by the session's
 * MaxNumberOfRetryAttempts, and the find and child-listing methods descend from the group into its
 * one lead.
 */
using System;
using System.ServiceModel;
using System.ComponentModel;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using T = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using B = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Arch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using DataContractBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataContractArchBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Sealed and serializable. Deserialization is completed in
    /// IDeserializationCallback.OnDeserialization, which binds the instance to a session and
    /// restores parent links. As a NonServerObjectBase, it is always addressed together with its
    /// context: every call on the channel passes OID, ParentId and ServerObjectId, except
    /// OnUpdatedAssociation and the create calls.
    /// </summary>
    [Serializable()]
    public sealed class Group : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Held as the enum locally but exchanged with the service as an int through LeadType_Int.
        /// The cast in LoadData and in the setter does not check that the int names a defined
        /// member, so any integer the service sends is kept as it is.
        /// </summary>
        private B::LeadType _fieldLeadType;
        /// <summary>
        /// The group's only child lead, or null. Its concrete class is one of those in the
        /// UnionType attribute on Lead. The group becomes its parent and registers it in the server
        /// object's sub-object cache, and every find and child-listing method reaches deeper
        /// objects only through this reference.
        /// </summary>
        private ObjectBase _fieldLead;
        /// <summary>
        /// These initial values match the DefaultValue attributes on the properties, for example
        /// 0.75 for Pitch, 0.15 for both pitch limits and true for SymetricalPitchLimits. LoadData
        /// overwrites all of them, so they only remain in instances built from a create
        /// notification or from an association id alone, where LoadData is not called. Even there,
        /// an embedded update notification replaces the values it names.
        /// </summary>
        private int _fieldNumberOfLeads = 0;
        private double _fieldPitch = 0.75;
        private double _fieldAngle = 0;
        private double _fieldOffsetX = 0;
        private double _fieldOffsetY = 0;
        /// <summary>
        /// X pitch limit, or the shared limit. According to the documentation on
        /// SymetricalPitchLimits, this value is used for both axes when that flag is true and holds
        /// only the X limit when it is false; _fieldPitchLimitErrorY then holds the Y limit.
        /// </summary>
        private double _fieldPitchLimitError = 0.15;
        private double _fieldColinearityTolerance = 0;
        private bool _fieldSymetricalPitchLimits = true;
        private double _fieldPitchLimitErrorY = 0.15;
        private int _fieldAlignment = 0;
        private double _fieldOffsetZ = 0;


        // ========== Constructors ==========
        [Obsolete("This constructor only works when connecting to one SPI adapter. "
            + "Please use Group(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Group(int? nNumberOfLeads, double? dPitch, double? dAngle, double? dOffsetX, double? dOffsetY, 
                     double? dPitchLimitError, double? dColinearityTolerance, bool? bSymetricalPitchLimits, 
                     double? dPitchLimitErrorY, int? nAlignment,
                     B::LeadType? objLeadType,
                     ObjectBase objLead, 
                     double? dOffsetZ): base()
        {
            // Creates a new group on the service from initial values. Each nullable argument is
            // copied into the request only when it has a value; a null leaves that member at
            // whatever a newly constructed DataContractBizObjects.Group holds. This overload uses
            // the parameterless base constructor and therefore whatever session that gives.
            // Several shorter obsolete overloads end up here.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group(nNumberOfLeads,dPitch,dAngle,dOffsetX,dOffsetY," +
                             "dPitchLimitError,dColinearityTolerance,bSymetricalPitchLimits,dPitchLimitErrorY,nAlignment," +
                             "(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID,dOffsetZ)");
            }
            // The whole creation, including every retry, runs inside one TransactionScope of the
            // session. Commit is reached only when the loop ends without an exception escaping, so
            // a rethrown error disposes the scope without committing.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // Retry loop shared by every remote call in this class. The counter is passed by
                // ref to ReliableChannelHelper, so the helper can change how many attempts remain.
                // When the service is marked down and the session is not initializing, the attempt
                // is spent on ForceCheckAlive instead of the real call. A successful call marks
                // the service alive and breaks out.
                for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                        }
                        else
                        {
                            // The request carries only the initial values. The lead is sent as a
                            // bare ObjectBase holding nothing but its OID, not its own data, and
                            // the lead type travels as its integer value.
                            DataContractBizObjects.Group objData = new DataContractBizObjects.Group();
                            if (nNumberOfLeads.HasValue) { objData.NumberOfLeads = nNumberOfLeads.Value; }
                            if (dPitch.HasValue) { objData.Pitch = dPitch.Value; }
                            if (dAngle.HasValue) { objData.Angle = dAngle.Value; }
                            if (dOffsetX.HasValue) { objData.OffsetX = dOffsetX.Value; }
                            if (dOffsetY.HasValue) { objData.OffsetY = dOffsetY.Value; }
                            if (dPitchLimitError.HasValue) { objData.PitchLimitError = dPitchLimitError.Value; }
                            if (dColinearityTolerance.HasValue) { objData.ColinearityTolerance = dColinearityTolerance.Value; }
                            if (bSymetricalPitchLimits.HasValue) { objData.SymetricalPitchLimits = bSymetricalPitchLimits.Value; }
                            if (dPitchLimitErrorY.HasValue) { objData.PitchLimitErrorY = dPitchLimitErrorY.Value; }
                            if (nAlignment.HasValue) { objData.Alignment = nAlignment.Value; }
                            if (objLeadType.HasValue) { objData.LeadType_Int = (int)objLeadType.Value; }
                            if (objLead != null) { objData.Lead = new DataContractArchBase.ObjectBase() { OID = objLead.OID }; }
                            if (dOffsetZ.HasValue) { objData.OffsetZ = dOffsetZ.Value; }

                            // CreateWithInitialData returns the service's version of the new
                            // group. LoadData copies that reply, including the OID, into the
                            // fields, so the local state reflects what the service stored, not the
                            // arguments passed in.
                            LoadData(GetChannel().CreateWithInitialData(objData ));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        // Both kinds of network failure go to HandleCommunicationError with the
                        // counter by ref. The loop then moves to the next attempt unless the
                        // helper has pushed the counter to the limit.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged with the full constructor signature and
                        // rethrown unchanged. This ends the retries and leaves the
                        // TransactionScope uncommitted.
                        Logger.DoLog("Group(int? nNumberOfLeads,double? dPitch,double? dAngle,double? dOffsetX,double? dOffsetY,double? dPitchLimitError,double? dColinearityTolerance,bool? bSymetricalPitchLimits,double? dPitchLimitErrorY,int? nAlignment,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead,double? dOffsetZ): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }
        /// <summary>
        /// Same creation path as the constructor above, but bound to an explicit session given to
        /// the base class. SessionInstance, the retry limit and the channel all come from that
        /// session. The shorter constructors that take a session finally chain into this one,
        /// passing null for the arguments they lack.
        /// </summary>
        public Group(int? nNumberOfLeads, double? dPitch, double? dAngle, double? dOffsetX, double? dOffsetY,
                     double? dPitchLimitError, double? dColinearityTolerance, bool? bSymetricalPitchLimits, 
                     double? dPitchLimitErrorY, int? nAlignment,
                     B::LeadType? objLeadType,
                     ObjectBase objLead, 
                     double? dOffsetZ, Arch::Objects.Session session): base( session )
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group(nNumberOfLeads,dPitch,dAngle,dOffsetX,dOffsetY," +
                             "dPitchLimitError,dColinearityTolerance,bSymetricalPitchLimits,dPitchLimitErrorY,nAlignment," +
                             "(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID,dOffsetZ)");
            }
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                        }
                        else
                        {
                            DataContractBizObjects.Group objData = new DataContractBizObjects.Group();
                            if (nNumberOfLeads.HasValue) { objData.NumberOfLeads = nNumberOfLeads.Value; }
                            if (dPitch.HasValue) { objData.Pitch = dPitch.Value; }
                            if (dAngle.HasValue) { objData.Angle = dAngle.Value; }
                            if (dOffsetX.HasValue) { objData.OffsetX = dOffsetX.Value; }
                            if (dOffsetY.HasValue) { objData.OffsetY = dOffsetY.Value; }
                            if (dPitchLimitError.HasValue) { objData.PitchLimitError = dPitchLimitError.Value; }
                            if (dColinearityTolerance.HasValue) { objData.ColinearityTolerance = dColinearityTolerance.Value; }
                            if (bSymetricalPitchLimits.HasValue) { objData.SymetricalPitchLimits = bSymetricalPitchLimits.Value; }
                            if (dPitchLimitErrorY.HasValue) { objData.PitchLimitErrorY = dPitchLimitErrorY.Value; }
                            if (nAlignment.HasValue) { objData.Alignment = nAlignment.Value; }
                            if (objLeadType.HasValue) { objData.LeadType_Int = (int)objLeadType.Value; }
                            if (objLead != null) { objData.Lead = new DataContractArchBase.ObjectBase() { OID = objLead.OID }; }
                            if (dOffsetZ.HasValue) { objData.OffsetZ = dOffsetZ.Value; }

                            // As in the no-session constructor, the fields are filled from the
                            // service's reply. IsServiceAlive is set on this session only.
                            LoadData(GetChannel().CreateWithInitialData(objData ));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Group(int? nNumberOfLeads,double? dPitch,double? dAngle,double? dOffsetX,double? dOffsetY,double? dPitchLimitError,double? dColinearityTolerance,bool? bSymetricalPitchLimits,double? dPitchLimitErrorY,int? nAlignment,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead,double? dOffsetZ, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Keeps an older argument order in which dOffsetZ comes before dColinearityTolerance. The
        /// arguments are reordered and passed to the ten-argument no-session overload, which adds
        /// nulls for the symmetric flag, the Y limit and the alignment. Chained constructors run
        /// first, so this debug line is written only after the group already exists on the service.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. "
            + "Please use Group(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Group(int? nNumberOfLeads, double? dPitch, double? dAngle, double? dOffsetX, double? dOffsetY, double? dPitchLimitError, double? dOffsetZ, double? dColinearityTolerance, B::LeadType? objLeadType, ObjectBase objLead) : this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance, objLeadType, objLead, dOffsetZ)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group(nNumberOfLeads,dPitch,dAngle,dOffsetX,dOffsetY,dPitchLimitError,dOffsetZ,dColinearityTolerance,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
            }
        }

        /// <summary>
        /// Same reordering as the previous overload, but with a session. It forwards to the
        /// eleven-argument session constructor and from there, with nulls added for the symmetric
        /// flag, the Y limit and the alignment, to the full session constructor.
        /// </summary>
        [Obsolete("This constructor parameters were refactored. Please use the new constructors " +
                  "available (without the Obsolete attribute).")]
        public Group(int? nNumberOfLeads, double? dPitch, double? dAngle, double? dOffsetX, double? dOffsetY, double? dPitchLimitError, double? dOffsetZ, double? dColinearityTolerance, B::LeadType? objLeadType, ObjectBase objLead, Arch::Objects.Session session) : this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance, objLeadType, objLead, dOffsetZ, session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group(nNumberOfLeads,dPitch,dAngle,dOffsetX,dOffsetY,dPitchLimitError,dOffsetZ,dColinearityTolerance,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
            }
        }

        /// <summary>
        /// Overload without the pitch-limit pair. The two nulls mean SymetricalPitchLimits and
        /// PitchLimitErrorY are not set in the create request.
        /// </summary>
        public Group(int? nNumberOfLeads, double? dPitch, double? dAngle, double? dOffsetX, double? dOffsetY, double? dPitchLimitError, double? dColinearityTolerance, B::LeadType? objLeadType, ObjectBase objLead, double? dOffsetZ, Arch::Objects.Session session) : this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance,null,null, objLeadType, objLead, dOffsetZ, session ) { }

        /// <summary>
        /// Includes the pitch-limit pair but no alignment. Null is passed for nAlignment, so
        /// Alignment is not part of the create request.
        /// </summary>
        public Group(int? nNumberOfLeads, double? dPitch, double? dAngle, double? dOffsetX, double? dOffsetY, double? dPitchLimitError, double? dColinearityTolerance, bool? bSymetricalPitchLimits, double? dPitchLimitErrorY, B::LeadType? objLeadType, ObjectBase objLead, double? dOffsetZ, Arch::Objects.Session session) : this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance, bSymetricalPitchLimits, dPitchLimitErrorY, null, objLeadType, objLead, dOffsetZ, session ) {}

        /// <summary>
        /// No-session form of the overload above. It also passes null for nAlignment and reaches
        /// the first constructor, which uses the parameterless base constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. "
            + "Please use Group(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Group(int? nNumberOfLeads, double? dPitch, double? dAngle, double? dOffsetX, double? dOffsetY, double? dPitchLimitError, double? dColinearityTolerance, bool? bSymetricalPitchLimits, double? dPitchLimitErrorY, B::LeadType? objLeadType, ObjectBase objLead, double? dOffsetZ) : this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance, bSymetricalPitchLimits, dPitchLimitErrorY, null, objLeadType, objLead, dOffsetZ) {}

        /// <summary>
        /// Oldest no-session form. It passes nulls for the symmetric flag and the Y limit, and the
        /// overload it calls then adds a null alignment.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. "
            + "Please use Group(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Group(int? nNumberOfLeads, double? dPitch, double? dAngle, double? dOffsetX, double? dOffsetY, double? dPitchLimitError, double? dColinearityTolerance, B::LeadType? objLeadType, ObjectBase objLead, double? dOffsetZ) : this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance,null,null, objLeadType, objLead, dOffsetZ ) {}

        /// <summary>
        /// Converts Angle without a field of its own. The getter multiplies the stored Angle by
        /// Globals.RADTODEG, and the setter writes value times Globals.DEGTORAD through the Angle
        /// property. A write therefore gets the same equality check, service call and rollback
        /// entry as Angle. The -π to π range on Angle is not checked here.
        /// </summary>
        [Documentation("Assign the angle of rotation (degrees)")]
        [System.ComponentModel.DefaultValue(0d)]
        public double AngleDegrees
        {
            get
            {
                return Globals.RADTODEG * Angle;
            }
            set
            {
                // Assigning through the property rather than the field is what sends the change to
                // the service and records it for rollback.
                this.Angle = value * Globals.DEGTORAD;
            }
        }

        /// <summary>
        /// Called after the Name has been set.
        /// Reloads the owning DIPF so that it reflects the new name.
        /// </summary>
        private void OnBusinessRuleCheckSetName()
        {
            // Only the grandparent is considered: it must exist and be a DIPF, otherwise nothing
            // happens. The rename is not recorded with RollbackManager. Instead, the DIPF is
            // reread from the service at once and registered with the session to be reloaded again
            // if the transaction is rolled back.
            if (Parent != null && Parent.Parent != null)
            {
                DIPF objDipf = Parent.Parent as DIPF;
                if (objDipf != null)
                {
                    objDipf.Reload();
                    SessionInstance.RequiresReloadOnRollback(objDipf);
                }
            }
        }

        #region Set/Get Methods

        /// <summary>
        /// Reloads the Group object after the Lead has been set. Because some properties become read-only after Lead has been set
        /// </summary>
        private void OnBusinessRuleCheckSetLead()
        {
            // Reload rereads the whole group through LoadData. If the group is a resource object
            // that is already loaded, LoadData returns early and the local fields stay as they
            // are. Registration with RequiresReloadOnRollback asks the session to reload the group
            // again on rollback, in addition to the recorded old lead.
            this.Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Reloads the Group object after the LeadType has been set. Because some properties become read-only after LeadType has been set
        /// </summary>
        private void OnBusinessRuleCheckSetLeadType()
        {
            // Same refresh as after a lead change, with the same early return in LoadData for
            // loaded resource objects.
            this.Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }



        #endregion

        #region Deserialization Methods

        /// <summary>
        /// Runs after the formatter has restored the fields. The instance is first tied to
        /// Session.InitializingSessionForDeserialization. A resource object is then registered in
        /// that session's static non-server cache under its OID, and parent links are restored
        /// last.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Arch::Objects.Session.InitializingSessionForDeserialization);
            // _session is tested rather than SessionInstance, so the cache step is skipped when
            // SetSessionInstance left no session in place.
            if ((_session != null)
                && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            SetParentsAfterDeserialization();
        }
        #endregion

        /// <summary>
        /// Creates an empty group on the service with Create and loads the reply. Unlike the
        /// constructors that take initial values, this one and its session variant open no
        /// TransactionScope around the call.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. "
            + "Please use Group(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Group() : base()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group()");
            }
            for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                    }
                    else
                    {
                        // Create takes no arguments, so every field comes back with the service's
                        // own initial values, including the lead, which may be null.
                        LoadData(GetChannel().Create() );
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Group(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Session-bound form of the parameterless constructor. The retry limit, the alive flag and
        /// the channel come from the given session.
        /// </summary>
        public Group(Arch::Objects.Session session) : base( session )
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group()");
            }
            for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                    }
                    else
                    {
                        LoadData(GetChannel().Create() );
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Group(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Wraps group data that is already available, under the given parent, without calling the
        /// service. SetParent runs before LoadData so the parent link exists while the fields and
        /// the lead are loaded. The object is added to the parent's server-object sub-object cache
        /// last, once LoadData has assigned its OID.
        /// </summary>
        internal Group(DataContractBizObjects.Group data, IObject parent, Arch::Objects.Session session) : base( session )
        {
            SetParent(parent,true , true);
            LoadData(data );
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Same as the constructor above, but it also records the association id that
        /// OnUpdatedAssociation later sends to the service. SetParent is called in its one-argument
        /// form here.
        /// </summary>
        internal Group(DataContractBizObjects.Group data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Arch::Objects.Session session) : base( session )
        {
            SetParent(parent);
            LoadData(data );
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Built from a create notification instead of a data contract. The base class receives the
        /// notification. The object type is set explicitly because LoadData, which normally sets
        /// it, is not called. An embedded update notification fills the fields it names, and the
        /// rest keep their initializers. IsLoaded is set true even though no full load took place.
        /// </summary>
        internal Group(IObject parent, NotificationCreateSubObject notificationCreate, Arch::Objects.Session session) : base( session, notificationCreate)
        {
            SetParent(parent);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Group );
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate );
            }
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);

        }
        /// <summary>
        /// Builds an instance with no data: every field keeps its initializer and the lead stays
        /// null until a notification or Reload changes them, yet IsLoaded is set true. Only the
        /// association id and the parent link are stored.
        /// </summary>
        internal Group(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Arch::Objects.Session session) : base( session )
        {
            SetParent(parent);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Group );
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point for callers that hold only the base data contract. Data that is not a Group
        /// contract, null included, is silently ignored.
        /// </summary>
        internal override void LoadDataFromBase(DataContractArchBase.ObjectBase data)
        {
            DataContractBizObjects.Group objData = data as DataContractBizObjects.Group;
            if (objData != null)
            {
                LoadData(objData);
            }
        }
        internal void LoadData(DataContractBizObjects.Group data)
        {
            // All field writes happen under LockObject, so two loads of the same instance never
            // interleave. A resource object that is already loaded is never overwritten: the
            // method returns before touching anything, which is why Reload and the lead-type and
            // lead refreshes leave such objects unchanged.
            lock (LockObject)
            {
                if ((IsLoaded) && (IsResourceObject)) return;

                Logger.DoLog("Loading Group with OID: {0}", data.OID );

                // IsLoaded stays false while the copy runs and becomes true only at the very end.
                // An exception part-way through leaves it false.
                IsLoaded = false;

                // Negative OIDs are mapped through the session's MapOids table when an entry
                // exists. For example, with MapOids[-5] = 1234, a contract with OID -5 is
                // rewritten to 1234, on the contract object itself, before SetOid. A negative OID
                // without an entry is kept unchanged.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                SetOid(data.OID );

                // The base part is loaded after the OID is set, and the cache entry for newly
                // created non-server objects is keyed by that final, possibly mapped, OID.
                base.LoadData (data );

                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // The plain values are copied unconditionally from the contract. The lead type
                // arrives as an int and is cast to the enum.
                _fieldNumberOfLeads = data.NumberOfLeads;
                _fieldPitch = data.Pitch;
                _fieldAngle = data.Angle;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldPitchLimitError = data.PitchLimitError;
                _fieldColinearityTolerance = data.ColinearityTolerance;
                _fieldSymetricalPitchLimits = data.SymetricalPitchLimits;
                _fieldPitchLimitErrorY = data.PitchLimitErrorY;
                _fieldAlignment = data.Alignment;
                _fieldLeadType = (B::LeadType)data.LeadType_Int;
                _fieldOffsetZ = data.OffsetZ;
                // The lead's ObjectType_Int selects the concrete contract and proxy class. If the
                // current lead has the same OID, that instance is refreshed in place through
                // LoadDataFromBase, keeping the same object. Otherwise ObjectInstanceHelper
                // returns an existing or new proxy of the matching class with this group as its
                // parent. A type code not listed leaves _fieldLead as it was.
                if (data.Lead != null)
                {
                    switch (data.Lead.ObjectType_Int)
                    {
                        // Each case pairs one type code with one class from the UnionType list on
                        // Lead, and ProcessCreateNotification uses the same pairs. A further lead
                        // class needs a case in both switches and an entry in that attribute for
                        // the three to agree.
                        case 209:
                            if ((_fieldLead != null) && (_fieldLead.OID == data.Lead.OID))
                            {
                                _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadBallCircle)data.Lead );
                            }
                            else
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadBallCircle, LeadBallCircle>(SessionInstance, (DataContractBizObjects.LeadBallCircle)data.Lead, this);
                            }
                            break;
                        case 89:
                            if ((_fieldLead != null) && (_fieldLead.OID == data.Lead.OID))
                            {
                                _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadGullwing)data.Lead );
                            }
                            else
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadGullwing, LeadGullwing>(SessionInstance, (DataContractBizObjects.LeadGullwing)data.Lead, this);
                            }
                            break;
                        case 99:
                            if ((_fieldLead != null) && (_fieldLead.OID == data.Lead.OID))
                            {
                                _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadJBend)data.Lead );
                            }
                            else
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadJBend, LeadJBend>(SessionInstance, (DataContractBizObjects.LeadJBend)data.Lead, this);
                            }
                            break;
                        case 158:
                            if ((_fieldLead != null) && (_fieldLead.OID == data.Lead.OID))
                            {
                                _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadWraparound)data.Lead );
                            }
                            else
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadWraparound, LeadWraparound>(SessionInstance, (DataContractBizObjects.LeadWraparound)data.Lead, this);
                            }
                            break;
                        case 252:
                            if ((_fieldLead != null) && (_fieldLead.OID == data.Lead.OID))
                            {
                                _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadBlob)data.Lead );
                            }
                            else
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadBlob, LeadBlob>(SessionInstance, (DataContractBizObjects.LeadBlob)data.Lead, this);
                            }
                            break;
                        case 250:
                            if ((_fieldLead != null) && (_fieldLead.OID == data.Lead.OID))
                            {
                                _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadColumn)data.Lead );
                            }
                            else
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadColumn, LeadColumn>(SessionInstance, (DataContractBizObjects.LeadColumn)data.Lead, this);
                            }
                            break;
                        case 257:
                            if ((_fieldLead != null) && (_fieldLead.OID == data.Lead.OID))
                            {
                                _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadCorner)data.Lead );
                            }
                            else
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadCorner, LeadCorner>(SessionInstance, (DataContractBizObjects.LeadCorner)data.Lead, this);
                            }
                            break;
                        case 251:
                            if ((_fieldLead != null) && (_fieldLead.OID == data.Lead.OID))
                            {
                                _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadPolygonCircle)data.Lead );
                            }
                            else
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadPolygonCircle, LeadPolygonCircle>(SessionInstance, (DataContractBizObjects.LeadPolygonCircle)data.Lead, this);
                            }
                            break;
                        case 276:
                            if ((_fieldLead != null) && (_fieldLead.OID == data.Lead.OID))
                            {
                                _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadCenteringPin)data.Lead );
                            }
                            else
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadCenteringPin, LeadCenteringPin>(SessionInstance, (DataContractBizObjects.LeadCenteringPin)data.Lead, this);
                            }
                            break;
                        case 318:
                            if ((_fieldLead != null) && (_fieldLead.OID == data.Lead.OID))
                            {
                                _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadRectangle)data.Lead );
                            }
                            else
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadRectangle, LeadRectangle>(SessionInstance, (DataContractBizObjects.LeadRectangle)data.Lead, this);
                            }
                            break;
                        case 477:
                            if ((_fieldLead != null) && (_fieldLead.OID == data.Lead.OID))
                            {
                                _fieldLead.LoadDataFromBase((DataContractBizObjects.PatternFeature)data.Lead );
                            }
                            else
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.PatternFeature, PatternFeature>(SessionInstance, (DataContractBizObjects.PatternFeature)data.Lead, this);
                            }
                            break;
                    }
                }
                else
                {
                    // A null lead in the data only clears the local reference.
                    _fieldLead = null;
                }
                // Resource objects also go into the static non-server cache, the same cache
                // OnDeserialization fills.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                // The object type is set on every load. OnLoadDataComplete then receives the
                // contract before IsLoaded turns true, so that hook still sees the object as not
                // loaded.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.Group );

                OnLoadDataComplete(data );

                IsLoaded = true;
            }
        }

        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group.Reload()");
            }
            // Fetches the current state by OID, ParentId and ServerObjectId and passes it through
            // LoadData, so all of LoadData's rules apply, including the early return for a loaded
            // resource object. Reload opens no transaction and records nothing for rollback.
            for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                    }
                    else
                    {
                        DataContractBizObjects.Group dataGroup = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(dataGroup );
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Group.Reload(): Got exception!", Logger.LogLevel.Error, ex );
                    throw;
                }
            }
        }

        /// <summary>
        /// Metadata only: the attributes give a default of 0 and no range, and the setter below
        /// checks neither.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Number of leads in the group")]
        [Model(true)]
        [PropertyStereoType( PropertyType.Primitive)]
        public int NumberOfLeads
        {
            get { return _fieldNumberOfLeads; }
            set
            {
                // Setter pattern shared by the value properties. An equal value returns at once,
                // with no service call and no rollback entry. Inside one TransactionScope the
                // service is called first. Only after it succeeds is the old value handed to
                // RollbackManager.Set and the field replaced, so a failed call leaves both the
                // field and the rollback record untouched.
                if (_fieldNumberOfLeads.Equals(value)) return;
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            }
                            else
                            {
                                GetChannel().set_NumberOfLeads(OID,ParentId,ServerObjectId, value);
                                // The PropertyId passed here is the key that IUndo.Undo switches
                                // on and that ProcessUpdateNotification matches. A property's id
                                // must be the same in all three places for undo and notifications
                                // to reach its field.
                                RollbackManager.Set(_fieldNumberOfLeads, T::PropertyId.Group_NumberOfLeads, this );
                                _fieldNumberOfLeads = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Group:int NumberOfLeads: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// RangeValue(0, 300) and DefaultValue(0.75) are metadata; the setter does not compare the
        /// value with the range before sending it to the service.
        /// </summary>
        [RangeValue(0.0, 300.0)]
        [DefaultValue(0.75)]
        [Documentation("Spacing of the leads (mm), based on the center of the lead.")]
        [Model(true)]
        [PropertyStereoType( PropertyType.Primitive)]
        public double Pitch
        {
            get { return _fieldPitch; }
            set
            {
                // double.Equals decides the no-op case. Writing 0.75 over 0.75 makes no call, and
                // NaN over NaN also counts as equal, whereas 0.75 over 0.7500001 does call the
                // service.
                if (_fieldPitch.Equals(value)) return;
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            }
                            else
                            {
                                GetChannel().set_Pitch(OID,ParentId,ServerObjectId, value);
                                RollbackManager.Set(_fieldPitch, T::PropertyId.Group_Pitch, this );
                                _fieldPitch = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Group:double Pitch: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Define the angle as expressed in radians for offset purposes
        /// </summary>
        [RangeValue(-Math.PI, Math.PI)]
        [DefaultValue(0)]
        [Documentation("Angle as expressed in radians for offset purposes. Default: 0.0")]
        [Model(true)]
        [PropertyStereoType( PropertyType.Primitive)]
        public double Angle
        {
            // Angle is the value that is stored and sent to the service. AngleDegrees only
            // converts to and from it, and the -π to π range in the attribute is not checked by
            // either setter.
            get { return _fieldAngle; }
            set
            {
                if (_fieldAngle.Equals(value)) return;
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            }
                            else
                            {
                                GetChannel().set_Angle(OID,ParentId,ServerObjectId, value);
                                RollbackManager.Set(_fieldAngle, T::PropertyId.Group_Angle, this );
                                _fieldAngle = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Group:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        [RangeValue(-300, 300)]
        [DefaultValue(0)]
        [Documentation("Group Offset X (mm). Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
        [PropertyStereoType( PropertyType.Primitive)]
        public double OffsetX
        {
            get { return _fieldOffsetX; }
            set
            {
                // Same sequence as NumberOfLeads: equality check, service call, rollback record
                // under Group_OffsetX, then the field. The range of -300 to 300 is not checked
                // here.
                if (_fieldOffsetX.Equals(value)) return;
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            }
                            else
                            {
                                GetChannel().set_OffsetX(OID,ParentId,ServerObjectId, value);
                                RollbackManager.Set(_fieldOffsetX, T::PropertyId.Group_OffsetX, this );
                                _fieldOffsetX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Group:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        [RangeValue(-300, 300)]
        [DefaultValue(0)]
        [Documentation("Group Offset Y (mm), Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
        [PropertyStereoType( PropertyType.Primitive)]
        public double OffsetY
        {
            get { return _fieldOffsetY; }
            set
            {
                // Group_OffsetY is the id under which this change is recorded, undone and updated
                // by notifications. No local range check is done.
                if (_fieldOffsetY.Equals(value)) return;
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            }
                            else
                            {
                                GetChannel().set_OffsetY(OID,ParentId,ServerObjectId, value);
                                RollbackManager.Set(_fieldOffsetY, T::PropertyId.Group_OffsetY, this );
                                _fieldOffsetY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Group:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        [RangeValue(0.0, 100)]
        [DefaultValue(0.15)]
        [Documentation("The amount that the pitch can vary by before a error is reported.  For example if a lead is bent slightly it will be fine if the distance it is off is less than the pitch limit error.")]
        [Model(true)]
        [PropertyStereoType( PropertyType.Primitive)]
        public double PitchLimitError
        {
            get { return _fieldPitchLimitError; }
            set
            {
                // The 0 to 100 range is metadata only. When SymetricalPitchLimits is true, the
                // documentation treats this as the limit for both axes, but the setter changes
                // only this field.
                if (_fieldPitchLimitError.Equals(value)) return;
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            }
                            else
                            {
                                GetChannel().set_PitchLimitError(OID,ParentId,ServerObjectId, value);
                                RollbackManager.Set(_fieldPitchLimitError, T::PropertyId.Group_PitchLimitError, this );
                                _fieldPitchLimitError = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Group:double PitchLimitError: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        [RangeValue(0.0, 100)]
        [DefaultValue(0)]
        [Documentation("The tolerance value for the colinearity check.")]
        [Model(true)]
        [PropertyStereoType( PropertyType.Primitive)]
        public double ColinearityTolerance
        {
            get { return _fieldColinearityTolerance; }
            set
            {
                // Same pattern as the other value setters. The value is stored as given and is
                // tracked for undo under Group_ColinearityTolerance.
                if (_fieldColinearityTolerance.Equals(value)) return;
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            }
                            else
                            {
                                GetChannel().set_ColinearityTolerance(OID,ParentId,ServerObjectId, value);
                                RollbackManager.Set(_fieldColinearityTolerance, T::PropertyId.Group_ColinearityTolerance, this );
                                _fieldColinearityTolerance = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Group:double ColinearityTolerance: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        [DefaultValue(true)]
        [Documentation("Determines if the pitch limit can be different in X and Y direction. Can be used in conjuntion with THT pins in case the PCB has slot holes. If true the PitchLimitError and the PitchLimitErrorY will be the same. If false the PitchLimitError contains the X limit and the PitchLimitErrorY contains the Y limt.")]
        [Model(true)]
        [PropertyStereoType( PropertyType.Primitive)]
        public bool SymetricalPitchLimits
        {
            get { return _fieldSymetricalPitchLimits; }
            set
            {
                // Changing the flag does not copy or adjust PitchLimitError or PitchLimitErrorY
                // locally; only this field and its rollback record change.
                if (_fieldSymetricalPitchLimits.Equals(value)) return;
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            }
                            else
                            {
                                GetChannel().set_SymetricalPitchLimits(OID,ParentId,ServerObjectId, value);
                                RollbackManager.Set(_fieldSymetricalPitchLimits, T::PropertyId.Group_SymetricalPitchLimits, this );
                                _fieldSymetricalPitchLimits = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Group:bool SymetricalPitchLimits: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        [RangeValue(0.0, 100)]
        [DefaultValue(0.15)]
        [Documentation("The amount that the pitch in Y direction can vary by before a error is reported.  For example if a lead is bent slightly it will be fine if the distance it is off is less than the pitch limit error.")]
        [Model(true)]
        [PropertyStereoType( PropertyType.Primitive)]
        public double PitchLimitErrorY
        {
            get { return _fieldPitchLimitErrorY; }
            set
            {
                // Held apart from PitchLimitError even while SymetricalPitchLimits is true; the
                // two values are set and undone independently.
                if (_fieldPitchLimitErrorY.Equals(value)) return;
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            }
                            else
                            {
                                GetChannel().set_PitchLimitErrorY(OID,ParentId,ServerObjectId, value);
                                RollbackManager.Set(_fieldPitchLimitErrorY, T::PropertyId.Group_PitchLimitErrorY, this );
                                _fieldPitchLimitErrorY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Group:double PitchLimitErrorY: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        [RangeValue(0, 9999)]
        [DefaultValue(0)]
        [Documentation("Additional information used for Special Position Evaluation")]
        [Model(true)]
        [PropertyStereoType( PropertyType.Primitive)]
        public int Alignment
        {
            get { return _fieldAlignment; }
            set
            {
                // The 0 to 9999 range is metadata; any int is sent to the service unchecked by
                // this setter.
                if (_fieldAlignment.Equals(value)) return;
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            }
                            else
                            {
                                GetChannel().set_Alignment(OID,ParentId,ServerObjectId, value);
                                RollbackManager.Set(_fieldAlignment, T::PropertyId.Group_Alignment, this );
                                _fieldAlignment = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Group:int Alignment: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        [Documentation("Obtain the lead type")]
        [Model(true)]
        public B::LeadType LeadType
        {
            get { return _fieldLeadType; }
            set
            {
                // Only a real change goes on to the service. After the transaction commits,
                // OnBusinessRuleCheckSetLeadType rereads the whole group. That reload is skipped
                // both on the early return and when an exception leaves the loop.
                if (_fieldLeadType.Equals(value)) return;
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            }
                            else
                            {
                                // The enum goes over the wire as an int through set_LeadType_Int.
                                // The rollback record keeps the enum value, which Undo casts back
                                // to B::LeadType.
                                GetChannel().set_LeadType_Int(OID,ParentId,ServerObjectId, (int)value);
                                RollbackManager.Set(_fieldLeadType, T::PropertyId.Group_LeadType, this );
                                _fieldLeadType = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Group:ProxyBizTypes.LeadType LeadType: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
                // Runs outside the transaction scope, after Commit.
                OnBusinessRuleCheckSetLeadType();
            }
        }

        [Documentation("Assign the interface")]
        [UnionType(typeof(LeadBallCircle), typeof(LeadGullwing), typeof(LeadJBend), typeof(LeadWraparound), typeof(LeadBlob), typeof(LeadColumn), typeof(LeadCorner), typeof(LeadPolygonCircle), typeof(LeadCenteringPin), typeof(LeadRectangle), typeof(PatternFeature))]
        [Model(true)]
        public ObjectBase Lead
        {
            get { return _fieldLead; }
            set
            {
                // The early return needs both an existing lead and Equals to report a match. With
                // no current lead, even assigning null goes to the service and triggers the reload
                // afterwards.
                if ((_fieldLead != null) && _fieldLead.Equals(value)) return;
                // The new value is checked against this object's session before any transaction is
                // opened or call is made; anything thrown there stops the setter before a service
                // call.
                ValidateObjectSessionInstances( value );
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            }
                            else
                            {
                                // A different previous lead is detached, taken out of the
                                // sub-object cache and given a null parent, before the new one is
                                // sent.
                                if (_fieldLead != null && !ReferenceEquals(_fieldLead, value))
                                {
                                    _fieldLead.RemoveFromSubObjectCacheAndSetParentNull();
                                }
                                if (value != null)
                                {
                                    // Only the new lead's OID is sent. Locally the group becomes
                                    // its parent and it is added to the sub-object cache, so the
                                    // find methods and delete notifications can reach it.
                                    GetChannel().set_Lead(OID, ParentId, ServerObjectId, value.OID);
                                    RollbackManager.Set(_fieldLead, T::PropertyId.Group_Lead, this);
                                    _fieldLead = value;
                                    _fieldLead.SetParent(this);
                                    _fieldLead.AddToServerObjectSubObjectCache(this);
                                }
                                else
                                {
                                    // Null is sent to clear the lead on the service. The previous
                                    // lead has already been detached above, and the rollback
                                    // record keeps it for Undo.
                                    GetChannel().set_Lead(OID, ParentId, ServerObjectId, null);
                                    RollbackManager.Set(_fieldLead, T::PropertyId.Group_Lead, this);
                                    _fieldLead = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Group:ProxyArchBase.ObjectBase Lead: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
                // Rereads the group after the lead change, outside the transaction.
                OnBusinessRuleCheckSetLead();
            }
        }

        [Model(false)]
        public string Name
        {
            get
            {
                // Name has no local field: every read is a round trip to the service through the
                // same retry loop. If every attempt is used up without a reply and without an
                // exception escaping, the getter returns null.
                string strRetVal = null;
                for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                        }
                        else
                        {
                            strRetVal = GetChannel().get_Name(OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Group:string Name: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return strRetVal;
            }
            set
            {
                // Unlike the value setters, the setter has no equality check and no
                // RollbackManager entry. The service is always called, and afterwards the owning
                // DIPF is reloaded and registered for reload on rollback.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            }
                            else
                            {
                                GetChannel().set_Name(OID, ParentId, ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Group:string Name: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
                this.OnBusinessRuleCheckSetName();
            }
        }

        [RangeValue(-300, 300)]
        [DefaultValue(0)]
        [Documentation("Vector from the lower edge of the component shape to the level where the leads of the group are located.")]
        [Model(true)]
        [PropertyStereoType( PropertyType.Primitive)]
        public double OffsetZ
        {
            get { return _fieldOffsetZ; }
            set
            {
                // Same pattern as the other offsets, with its own id, Group_OffsetZ, for undo and
                // update notifications.
                if (_fieldOffsetZ.Equals(value)) return;
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                            }
                            else
                            {
                                GetChannel().set_OffsetZ(OID,ParentId,ServerObjectId, value);
                                RollbackManager.Set(_fieldOffsetZ, T::PropertyId.Group_OffsetZ, this );
                                _fieldOffsetZ = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Group:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group.OnUpdatedAssociation()");
            }
            // Tells the service that the association of this object changed. It passes the
            // association id stored by one of the internal constructors that took one, converted
            // to int.
            for (int nNumberOfAttempts = 0; nNumberOfAttempts < SessionInstance.MaxNumberOfRetryAttempts; nNumberOfAttempts++)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfAttempts);
                    }
                    else
                    {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nNumberOfAttempts, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Group.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }


        /// <summary>
        /// The channel is asked for from SessionManager on every call instead of being kept in a
        /// field, so each retry and each property write asks again. The string key is the contract
        /// interface name, and the session decides which adapter answers.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGroup GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGroup>("IGroup", SessionInstance);
        }
        #region IProxy Members
        /// <summary>
        /// Exposes the same channel through IProxy; the caller gets whatever GetChannel returns at
        /// that moment.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion
        #region Notification Members
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The notification's association id decides where the new sub-object belongs. Only the
            // lead association is handled here; any other id goes to
            // OnCustomProcessCreateNotification.
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId enumAssId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
            switch (enumAssId)
            {
                case T::AssociationId.Group_m_spLead:
                    switch (notificationCreate.ObjectType_Int)
                    {
                        case 209:
                            // An existing lead with a non-zero OID is kept, so a create
                            // notification never replaces a lead that is already known. Only an
                            // empty slot, or a lead whose OID is still 0, is filled. A type code
                            // with no case leaves the lead unchanged.
                            if ((_fieldLead == null) || (_fieldLead.OID == 0))
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadBallCircle>(SessionInstance, notificationCreate, this);
                            }
                            break;
                        case 89:
                            if ((_fieldLead == null) || (_fieldLead.OID == 0))
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadGullwing>(SessionInstance, notificationCreate, this);
                            }
                            break;
                        case 99:
                            if ((_fieldLead == null) || (_fieldLead.OID == 0))
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadJBend>(SessionInstance, notificationCreate, this);
                            }
                            break;
                        case 158:
                            if ((_fieldLead == null) || (_fieldLead.OID == 0))
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadWraparound>(SessionInstance, notificationCreate, this);
                            }
                            break;
                        case 252:
                            if ((_fieldLead == null) || (_fieldLead.OID == 0))
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadBlob>(SessionInstance, notificationCreate, this);
                            }
                            break;
                        case 250:
                            if ((_fieldLead == null) || (_fieldLead.OID == 0))
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadColumn>(SessionInstance, notificationCreate, this);
                            }
                            break;
                        case 257:
                            if ((_fieldLead == null) || (_fieldLead.OID == 0))
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadCorner>(SessionInstance, notificationCreate, this);
                            }
                            break;
                        case 251:
                            if ((_fieldLead == null) || (_fieldLead.OID == 0))
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadPolygonCircle>(SessionInstance, notificationCreate, this);
                            }
                            break;
                        case 276:
                            if ((_fieldLead == null) || (_fieldLead.OID == 0))
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadCenteringPin>(SessionInstance, notificationCreate, this);
                            }
                            break;
                        case 318:
                            if ((_fieldLead == null) || (_fieldLead.OID == 0))
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadRectangle>(SessionInstance, notificationCreate, this);
                            }
                            break;
                        case 477:
                            if ((_fieldLead == null) || (_fieldLead.OID == 0))
                            {
                                _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PatternFeature>(SessionInstance, notificationCreate, this);
                            }
                            break;
                    }
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // Returns true when the deleted OID is the lead's. The lead is then removed from the
            // named server parent, if there is one, and the local reference is cleared. For any
            // other OID, OnCustomProcessDeleteSubObjectNotification decides.
            if (_fieldLead != null)
            {
                if (_fieldLead.OID == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                    {
                        ServerParentNamed.RemoveSubObject(_fieldLead);
                    }
                    _fieldLead = null;
                    return true;
                }
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Each packet names one property. Its NewValue is cast to that property's type and
            // passed, together with the packet's version, to SetVersionAndUpdate, which writes the
            // field by ref. There is no case for the lead, so lead packets go to
            // OnCustomProcessUpdateNotification together with any other unknown id.
            foreach (NotificationUpdatePacket np in notificationUpdate.Packets)
            {
                int nVersion = np.Version;
                switch ((T::PropertyId)np.PropertyId_Int)
                {
                    case T::PropertyId.Group_NumberOfLeads:
                        // (int)np.NewValue is an unboxing cast, so the packet must carry a boxed
                        // int; a boxed long, for example, throws InvalidCastException.
                        SetVersionAndUpdate(T::PropertyId.Group_NumberOfLeads, nVersion, ref _fieldNumberOfLeads, (int)np.NewValue);
                        break;
                    case T::PropertyId.Group_Pitch:
                        SetVersionAndUpdate(T::PropertyId.Group_Pitch, nVersion, ref _fieldPitch, (double)np.NewValue);
                        break;
                    case T::PropertyId.Group_Angle:
                        SetVersionAndUpdate(T::PropertyId.Group_Angle, nVersion, ref _fieldAngle, (double)np.NewValue);
                        break;
                    case T::PropertyId.Group_OffsetX:
                        SetVersionAndUpdate(T::PropertyId.Group_OffsetX, nVersion, ref _fieldOffsetX, (double)np.NewValue);
                        break;
                    case T::PropertyId.Group_OffsetY:
                        SetVersionAndUpdate(T::PropertyId.Group_OffsetY, nVersion, ref _fieldOffsetY, (double)np.NewValue);
                        break;
                    case T::PropertyId.Group_PitchLimitError:
                        SetVersionAndUpdate(T::PropertyId.Group_PitchLimitError, nVersion, ref _fieldPitchLimitError, (double)np.NewValue);
                        break;
                    case T::PropertyId.Group_ColinearityTolerance:
                        SetVersionAndUpdate(T::PropertyId.Group_ColinearityTolerance, nVersion, ref _fieldColinearityTolerance, (double)np.NewValue);
                        break;
                    case T::PropertyId.Group_SymetricalPitchLimits:
                        SetVersionAndUpdate(T::PropertyId.Group_SymetricalPitchLimits, nVersion, ref _fieldSymetricalPitchLimits, (bool)np.NewValue);
                        break;
                    case T::PropertyId.Group_PitchLimitErrorY:
                        SetVersionAndUpdate(T::PropertyId.Group_PitchLimitErrorY, nVersion, ref _fieldPitchLimitErrorY, (double)np.NewValue);
                        break;
                    case T::PropertyId.Group_Alignment:
                        SetVersionAndUpdate(T::PropertyId.Group_Alignment, nVersion, ref _fieldAlignment, (int)np.NewValue);
                        break;
                    case T::PropertyId.Group_LeadType:
                        // Unboxing to B::LeadType accepts a boxed value of the enum or of its
                        // underlying integer type.
                        SetVersionAndUpdate(T::PropertyId.Group_LeadType, nVersion, ref _fieldLeadType, (B::LeadType)np.NewValue);
                        break;
                    case T::PropertyId.Group_OffsetZ:
                        SetVersionAndUpdate(T::PropertyId.Group_OffsetZ, nVersion, ref _fieldOffsetZ, (double)np.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(np);
                        break;
                }
            }
        }
        #endregion Notification Members
        public override IObject FindObject(int nOid)
        {
            // Public wrapper that adds logging around InternalFindObject. The result log in
            // finally is written whether or not debug logging is on, and also when an exception
            // escapes, in which case it reports that nothing was found.
            IObject objRetVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                objRetVal = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Group.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRetVal != null)
                {
                    Logger.DoLog("Group[{2}].FindObject({0}) found object type: {1}", nOid, objRetVal.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("Group[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return objRetVal;
        }
        public override IObject FindObjectDeep(int nOid)
        {
            // Same wrapper around the deep search. An exception from below is logged by
            // InternalFindObjectDeep and again here before it propagates.
            IObject objRetVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                objRetVal = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Group.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRetVal != null)
                {
                    Logger.DoLog("Group[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objRetVal.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("Group[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return objRetVal;
        }
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The dictionary is checked before anything else. It is filled by the internal walk,
            // and the final log reports its count after the walk, including entries the caller had
            // already put in it.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Group.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("Group[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The list must not be null. The internal walk appends this group, then its lead's
            // sub-objects, then whatever the hook adds.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Group.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Logs around InternalFindServerObject in the same way as FindObject, including the
            // "did not find" line when an exception escapes.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objRetVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                objRetVal = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Group.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRetVal != null)
                {
                    Logger.DoLog("Group[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objRetVal.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("Group[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return objRetVal;
        }
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Wrapper around InternalIsReferencedInHierarchy. The returned flag is logged in
            // finally, so an exception logs false before it propagates.
            bool bRetVal = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                bRetVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Group.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("Group[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, OID);
            }
            return bRetVal;
        }
        void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is undone. The recorded value is cast back
            // to the field's type and written straight into the field: no service call, no
            // transaction and no new rollback entry. Each case first logs the current and the
            // original value.
            UndoProperty prop = operation[0];
            T::PropertyId enumPropId = prop.Id;    // property being reset

            object objValue = prop.Value;    // value of property to be reset
            switch (enumPropId)
            {
                // For example, if NumberOfLeads was changed from 4 to 6, RollbackManager recorded
                // 4. Undo logs 6 and 4 and sets the field back to 4, and the getter then returns
                // 4.
                case T::PropertyId.Group_NumberOfLeads:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] " +
                                                                     "PropertyId [" + enumPropId + "] Value ] [" + _fieldNumberOfLeads + "] " +
                                                                     "Orig Value = [" + objValue + "].", "Undo");

                        object objNumberOfLeads = _fieldNumberOfLeads;
                        _fieldNumberOfLeads = (int)objValue;
                        objValue = objNumberOfLeads;
                        break;
                    }
                case T::PropertyId.Group_Pitch:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] " +
                                                                     "PropertyId [" + enumPropId + "] Value ] [" + _fieldPitch + "] " +
                                                                     "Orig Value = [" + objValue + "].", "Undo");

                        object objPitch = _fieldPitch;
                        _fieldPitch = (double)objValue;
                        objValue = objPitch;
                        break;
                    }
                case T::PropertyId.Group_Angle:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] " +
                                                                     "PropertyId [" + enumPropId + "] Value ] [" + _fieldAngle + "] " +
                                                                     "Orig Value = [" + objValue + "].", "Undo");

                        object objAngle = _fieldAngle;
                        _fieldAngle = (double)objValue;
                        objValue = objAngle;
                        break;
                    }
                case T::PropertyId.Group_OffsetX:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] " +
                                                                     "PropertyId [" + enumPropId + "] Value ] [" + _fieldOffsetX + "] " +
                                                                     "Orig Value = [" + objValue + "].", "Undo");

                        object objOffsetX = _fieldOffsetX;
                        _fieldOffsetX = (double)objValue;
                        objValue = objOffsetX;
                        break;
                    }
                case T::PropertyId.Group_OffsetY:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] " +
                                                                     "PropertyId [" + enumPropId + "] Value ] [" + _fieldOffsetY + "] " +
                                                                     "Orig Value = [" + objValue + "].", "Undo");

                        object objOffsetY = _fieldOffsetY;
                        _fieldOffsetY = (double)objValue;
                        objValue = objOffsetY;
                        break;
                    }
                case T::PropertyId.Group_PitchLimitError:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] " +
                                                                     "PropertyId [" + enumPropId + "] Value ] [" + _fieldPitchLimitError + "] " +
                                                                     "Orig Value = [" + objValue + "].", "Undo");

                        object objPitchLimitError = _fieldPitchLimitError;
                        _fieldPitchLimitError = (double)objValue;
                        objValue = objPitchLimitError;
                        break;
                    }
                case T::PropertyId.Group_ColinearityTolerance:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] " +
                                                                     "PropertyId [" + enumPropId + "] Value ] [" + _fieldColinearityTolerance + "] " +
                                                                     "Orig Value = [" + objValue + "].", "Undo");

                        object objColinearityTolerance = _fieldColinearityTolerance;
                        _fieldColinearityTolerance = (double)objValue;
                        objValue = objColinearityTolerance;
                        break;
                    }
                case T::PropertyId.Group_SymetricalPitchLimits:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] " +
                                                                     "PropertyId [" + enumPropId + "] Value ] [" + _fieldSymetricalPitchLimits + "] " +
                                                                     "Orig Value = [" + objValue + "].", "Undo");

                        object objSymetricalPitchLimits = _fieldSymetricalPitchLimits;
                        _fieldSymetricalPitchLimits = (bool)objValue;
                        objValue = objSymetricalPitchLimits;
                        break;
                    }
                case T::PropertyId.Group_PitchLimitErrorY:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] " +
                                                                     "PropertyId [" + enumPropId + "] Value ] [" + _fieldPitchLimitErrorY + "] " +
                                                                     "Orig Value = [" + objValue + "].", "Undo");

                        object objPitchLimitErrorY = _fieldPitchLimitErrorY;
                        _fieldPitchLimitErrorY = (double)objValue;
                        objValue = objPitchLimitErrorY;
                        break;
                    }
                case T::PropertyId.Group_Alignment:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] " +
                                                                     "PropertyId [" + enumPropId + "] Value ] [" + _fieldAlignment + "] " +
                                                                     "Orig Value = [" + objValue + "].", "Undo");

                        object objAlignment = _fieldAlignment;
                        _fieldAlignment = (int)objValue;
                        objValue = objAlignment;
                        break;
                    }
                case T::PropertyId.Group_LeadType:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] " +
                                                                     "PropertyId [" + enumPropId + "] Value ] [" + _fieldLeadType + "] " +
                                                                     "Orig Value = [" + objValue + "].", "Undo");

                        object objLeadType = _fieldLeadType;
                        _fieldLeadType = (B::LeadType)objValue;
                        objValue = objLeadType;
                        break;
                    }
                case T::PropertyId.Group_Lead:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] " +
                                                                     "PropertyId [" + enumPropId + "] Value ] [" + _fieldLead + "] " +
                                                                     "Orig Value = [" + objValue + "].", "Undo");

                        // Mirrors the Lead setter locally. A different current lead is detached,
                        // the recorded lead, which may be null, is put back, and a non-null one is
                        // made a child of this group again and re-added to the sub-object cache.
                        if (_fieldLead != null && !ReferenceEquals(_fieldLead, (ObjectBase)objValue))
                        {
                            _fieldLead.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        object objLead = _fieldLead;
                        _fieldLead = (ObjectBase)objValue;
                        if (_fieldLead != null)
                        {
                            _fieldLead.SetParent(this);
                            _fieldLead.AddToServerObjectSubObjectCache(this);
                        }
                        objValue = objLead;
                        break;
                    }
                case T::PropertyId.Group_OffsetZ:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] " +
                                                                     "PropertyId [" + enumPropId + "] Value ] [" + _fieldOffsetZ + "] " +
                                                                     "Orig Value = [" + objValue + "].", "Undo");

                        object objOffsetZ = _fieldOffsetZ;
                        _fieldOffsetZ = (double)objValue;
                        objValue = objOffsetZ;
                        break;
                    }
                // Ids this class does not handle, Name among them since its setter records
                // nothing, are passed to OnCustomUndo.
                default:
                    objValue = OnCustomUndo(enumPropId, objValue);
                    break;
            }
        }
        // Find methods
        public override IObject InternalFindObject(int nOid)
        {
            // Search order: this group, then anything the lead finds below itself, then the lead's
            // own OID, and finally OnInternalFindObject. The first match wins, so an object
            // reachable in more than one way is returned from the earliest step.
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                IObject objRetVal = null;
                if (_fieldLead != null)
                {
                    objRetVal = _fieldLead.InternalFindObject(nOid);
                    if (objRetVal != null)
                    {
                        return objRetVal;
                    }
                    if (_fieldLead.OID == nOid)
                    {
                        return _fieldLead;
                    }
                }
                objRetVal = OnInternalFindObject(nOid);
                return objRetVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Group.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Same order as InternalFindObject but calls the deep variant on the lead and the deep
            // hook. A lead without a match below still matches by its own OID before the hook is
            // asked.
            try
            {
                IObject objRetVal = null;
                if (OID == nOid)
                {
                    return this;
                }
                if (_fieldLead != null)
                {
                    objRetVal = _fieldLead.InternalFindObjectDeep(nOid);
                    if (objRetVal != null)
                    {
                        return objRetVal;
                    }
                    if (_fieldLead.OID == nOid)
                    {
                        return _fieldLead;
                    }
                }
                objRetVal = OnInternalFindObjectDeep(nOid);
                return objRetVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Group.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Unlike the other searches, the group's own id is not compared here: only the lead's
            // subtree and then OnInternalFindServerObject are asked. A null from both gives null.
            try
            {
                IObject objRetVal = null;
                if (_fieldLead != null)
                {
                    objRetVal = _fieldLead.InternalFindServerObject(nServerObjectId);
                    if (objRetVal != null)
                    {
                        return objRetVal;
                    }
                }
                objRetVal = OnInternalFindServerObject(nServerObjectId);
                return objRetVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Group.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before recursing, so the lead is visited one level deeper
                // than the caller passed in; with 2 passed in, the lead and the hook both see 3. A
                // lead that is a resource object is skipped.
                nHierarchyLevel++;
                if ((_fieldLead != null) &&
                    (!_fieldLead.IsResourceObject))
                {
                    _fieldLead.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Group.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // The group adds itself first. Then its lead's sub-objects are added, unless the
                // lead is a resource object or a named object, and then the hook's additions. An
                // empty list passed in therefore always starts with this group.
                childObjects.Add(this);
                if ((_fieldLead != null) &&
                    (!_fieldLead.IsResourceObject) &&
                    (!_fieldLead.IsNamedObject))
                {
                    _fieldLead.InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Group.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // True if nOid is this group, something the lead reports as referenced below it,
                // the lead itself, or whatever OnInternalIsReferencedInHierarchy accepts. False
                // only after all four checks fail.
                if (OID == nOid)
                {
                    return true;
                }
                if (_fieldLead != null)
                {
                    if (_fieldLead.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldLead.OID == nOid)
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Group.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}
