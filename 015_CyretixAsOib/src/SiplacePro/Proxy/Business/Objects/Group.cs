/*
 * Keeps a client-side copy of one lead group held by a remote service: pitch, offsets, tolerances,
 * alignment, lead type and a single polymorphic lead sub-object, with every change written through
 * an IGroup channel. Each remote call follows one shape: take LockObject, loop while retries
 * remain, call only when the session reports the service alive or initializing, hand communication
 * and socket failures to ReliableChannelHelper, and log then rethrow anything else. Value setters
 * call the service first, then record the old value with RollbackManager, then update the field,
 * inside a TransactionScope that commits when the loop exits without an exception. LoadData, the
 * create, update and delete notification handlers and IUndo.Undo change the cached fields without
 * a service call. The Find and GetChild methods walk this group, then its lead, then the On*
 * hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArchBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Sealed and serializable. After binary deserialization, the IDeserializationCallback handler
    /// binds it to a session and restores parent links. IProxy exposes the service channel. IUndo
    /// lets rollback swap recorded values straight back into the private fields, with no call to
    /// the service. Most state lives in the private fields below; only Name and AngleDegrees have
    /// no field of their own.
    /// </summary>
    [Serializable]
    public sealed class Group : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {

        /// <summary>
        /// Backing store for NumberOfLeads. It is zero until LoadData or an update notification
        /// writes it, which matches the property's declared default of 0.
        /// </summary>
        private Int32 _fieldNumberOfLeads;
        /// <summary>
        /// Starts at 0.75, the same value as Pitch's DefaultValue attribute, so a proxy read before
        /// any LoadData reports the advertised default. LoadData, update notifications and Undo
        /// overwrite it.
        /// </summary>
        private double _fieldPitch = 0.75;
        /// <summary>
        /// Radians. AngleDegrees has no field of its own and converts to and from this value
        /// through the Angle property.
        /// </summary>
        private double _fieldAngle;
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        /// <summary>
        /// Starts at 0.15, matching the DefaultValue on PitchLimitError. It is independent of
        /// _fieldPitchLimitErrorY: nothing in this class copies one into the other.
        /// </summary>
        private double _fieldPitchLimitError = 0.15;
        private double _fieldColinearityTolerance;
        /// <summary>
        /// Starts true, matching the property's DefaultValue. It is only a flag sent to the
        /// service; this class never uses it to tie the X and Y limits together.
        /// </summary>
        private bool _fieldSymetricalPitchLimits = true;
        /// <summary>
        /// Starts at 0.15 like the X limit, and is replaced by LoadData or notifications just the
        /// same.
        /// </summary>
        private double _fieldPitchLimitErrorY = 0.15;
        private Int32 _fieldAlignment;
        /// <summary>
        /// Held as the proxy enum but sent as an int. LoadData casts LeadType_Int into it, and the
        /// setter casts it back with (int)value for set_LeadType_Int_Long.
        /// </summary>
        private ProxyBizTypes.LeadType _fieldLeadType;
        /// <summary>
        /// The one lead sub-object. At runtime it is one of the eleven types named in the Lead
        /// property's UnionType attribute. The group acts as its parent: it attaches the lead with
        /// SetParent and the sub-object cache, and detaches the old lead when the setter or Undo
        /// replaces it.
        /// </summary>
        private ProxyArchBase.ObjectBase _fieldLead;
        /// <summary>
        /// Backing store for OffsetZ. It is zero until loaded, the same as its declared default.
        /// </summary>
        private double _fieldOffsetZ;

        #region Constructors

        /// <summary>
        /// Creates a new group on the service with initial values. No session is passed to a base
        /// constructor here, so SessionInstance is whatever the parameterless base constructor
        /// binds. Each nullable argument left null is simply not written into the data contract, so
        /// that member keeps the contract's own initial value. objLead travels only as a bare
        /// ObjectBase carrying its OID_Long.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Group(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Group(Int32? nNumberOfLeads, double? dPitch, double? dAngle, double? dOffsetX, double? dOffsetY, double? dPitchLimitError, double? dColinearityTolerance, bool? bSymetricalPitchLimits, double? dPitchLimitErrorY, Int32? nAlignment, ProxyBizTypes.LeadType? objLeadType, ProxyArchBase.ObjectBase objLead, double? dOffsetZ)
        {
            // The scope labels every log line written inside this constructor, including those
            // from the retry helper, with the name Group.
            using (new Log4NetRuntimeContextScope("Group"))
            {
                if (Logger.IsDebugEnabled)
                {
                    // Logged only when debug logging is enabled. The message is fixed text that
                    // lists the parameter names, not their values.
                    Logger.DoLog("Starting Group(nNumberOfLeads,dPitch,dAngle,dOffsetX,dOffsetY,dPitchLimitError,dColinearityTolerance,bSymetricalPitchLimits,dPitchLimitErrorY,nAlignment,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID,dOffsetZ)");
                }
                // Creation runs inside a TransactionScope on the session. Commit below is reached
                // only when the retry loop exits without an exception. If an exception is
                // rethrown, the using block disposes the scope without calling Commit.
                using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                {
                    // Counts attempts for this one call. It is passed by ref to
                    // ReliableChannelHelper. The while condition against MaxNumberOfRetryAttempts
                    // is the loop's only bound, so the loop ends by break, by a rethrow, or by the
                    // helper moving nRetries up to the maximum.
                    Int32 nRetries = 0;
                    // LockObject serialises this proxy's service calls and field writes. The whole
                    // retry loop, waits included, runs under the lock, so another thread using the
                    // same object is blocked until every attempt has finished.
                    lock (LockObject)
                    {
                        while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The service is called only while the session believes it alive
                                // or is still initializing. Otherwise the else branch has the
                                // helper probe the service, and the loop goes round again without
                                // calling.
                                if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                {
                                    // This is the data-contract Group, written out in full because
                                    // it has the same simple name as this proxy class. It is
                                    // filled only with the arguments that have values.
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group();
                                    // Example: nNumberOfLeads = 4 and dPitch = null give
                                    // data.NumberOfLeads = 4, while data.Pitch is left as the
                                    // contract set it. The pattern repeats for every nullable
                                    // argument below.
                                    if(nNumberOfLeads.HasValue == true)
                                    {
                                        data.NumberOfLeads = nNumberOfLeads.Value;
                                    }
                                    if(dPitch.HasValue == true)
                                    {
                                        data.Pitch = dPitch.Value;
                                    }
                                    if(dAngle.HasValue == true)
                                    {
                                        data.Angle = dAngle.Value;
                                    }
                                    if(dOffsetX.HasValue == true)
                                    {
                                        data.OffsetX = dOffsetX.Value;
                                    }
                                    if(dOffsetY.HasValue == true)
                                    {
                                        data.OffsetY = dOffsetY.Value;
                                    }
                                    if(dPitchLimitError.HasValue == true)
                                    {
                                        data.PitchLimitError = dPitchLimitError.Value;
                                    }
                                    if(dColinearityTolerance.HasValue == true)
                                    {
                                        data.ColinearityTolerance = dColinearityTolerance.Value;
                                    }
                                    if(bSymetricalPitchLimits.HasValue == true)
                                    {
                                        data.SymetricalPitchLimits = bSymetricalPitchLimits.Value;
                                    }
                                    if(dPitchLimitErrorY.HasValue == true)
                                    {
                                        data.PitchLimitErrorY = dPitchLimitErrorY.Value;
                                    }
                                    if(nAlignment.HasValue == true)
                                    {
                                        data.Alignment = nAlignment.Value;
                                    }
                                    if(objLeadType.HasValue == true)
                                    {
                                        // The enum is converted to its int value because the
                                        // contract stores the lead type as LeadType_Int.
                                        data.LeadType_Int = (int)(objLeadType.Value);
                                    }
                                    if(objLead != null)
                                    {
                                        // Only the OID of the existing lead is sent, wrapped in a
                                        // fresh contract ObjectBase. None of the lead's other
                                        // values go with the request.
                                        data.Lead = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase { OID_Long = objLead.OID_Long };
                                    }
                                    if(dOffsetZ.HasValue == true)
                                    {
                                        data.OffsetZ = dOffsetZ.Value;
                                    }
                                    // CreateWithInitialData returns the created group as a data
                                    // contract. LoadData copies it into this proxy, which sets the
                                    // new OID, registers the object in the session cache and
                                    // resolves the lead proxy.
                                    LoadData(GetChannel().CreateWithInitialData(data));
                                    //We connected to the service so we know it is alive
                                    SessionInstance.IsServiceAlive = true;
                                }
                                else
                                {
                                    // ForceCheckAlive takes nRetries by ref, so probing a down
                                    // service can use up attempts. continue skips the break and
                                    // goes back to the while test.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }
                                // Reached only after a successful call; it ends the retry loop.
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                // Communication failures go to the helper together with the retry
                                // count and the session, and then the loop tries again. nRetries
                                // is how this path eventually stops.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                continue;
                            }
                            catch (SocketException e)
                            {
                                // Socket errors get the same handling as WCF communication errors:
                                // retried, not rethrown.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                continue;
                            }
                            catch(Exception e)
                            {
                                // Any exception other than those two is not retried. It is logged
                                // at Error level with the constructor's signature and rethrown, so
                                // the original stack trace is kept.
                                Logger.DoLog("Group(int? nNumberOfLeads,double? dPitch,double? dAngle,double? dOffsetX,double? dOffsetY,double? dPitchLimitError,double? dColinearityTolerance,bool? bSymetricalPitchLimits,double? dPitchLimitErrorY,int? nAlignment,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead,double? dOffsetZ): Got exception!", Logger.LogLevel.Error, e);
                                throw; // don't log it twice
                            }
                        }
                    }
                    // Reached when the loop exits without an exception. Commit runs after the lock
                    // is released but while the scope is still open.
                    objTransactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// The same creation path as the overload above, but bound to an explicit session given to
        /// the base class. SessionInstance, GetChannel, the retry limit and the transaction all
        /// then refer to that session. The shorter session-taking overloads below all end up here.
        /// </summary>
        public Group(Int32? nNumberOfLeads, double? dPitch, double? dAngle, double? dOffsetX, double? dOffsetY, double? dPitchLimitError, double? dColinearityTolerance, bool? bSymetricalPitchLimits, double? dPitchLimitErrorY, Int32? nAlignment, ProxyBizTypes.LeadType? objLeadType, ProxyArchBase.ObjectBase objLead, double? dOffsetZ, Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("Group"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Group(nNumberOfLeads,dPitch,dAngle,dOffsetX,dOffsetY,dPitchLimitError,dColinearityTolerance,bSymetricalPitchLimits,dPitchLimitErrorY,nAlignment,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID,dOffsetZ)");
                }
                // The transaction belongs to the session passed in, not to one chosen by default.
                using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                {
                    Int32 nRetries = 0;
                    lock (LockObject)
                    {
                        // MaxNumberOfRetryAttempts is read from the given session on every pass,
                        // so the retry limit is that session's setting.
                        while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The same alive-or-initializing gate as in every remote call of
                                // this class; during session initialization the call goes ahead
                                // even before the service is confirmed alive.
                                if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                {
                                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group();
                                    if (nNumberOfLeads.HasValue == true)
                                    {
                                        data.NumberOfLeads = nNumberOfLeads.Value;
                                    }
                                    if (dPitch.HasValue == true)
                                    {
                                        data.Pitch = dPitch.Value;
                                    }
                                    if (dAngle.HasValue == true)
                                    {
                                        data.Angle = dAngle.Value;
                                    }
                                    if (dOffsetX.HasValue == true)
                                    {
                                        data.OffsetX = dOffsetX.Value;
                                    }
                                    if (dOffsetY.HasValue == true)
                                    {
                                        data.OffsetY = dOffsetY.Value;
                                    }
                                    if (dPitchLimitError.HasValue == true)
                                    {
                                        data.PitchLimitError = dPitchLimitError.Value;
                                    }
                                    if (dColinearityTolerance.HasValue == true)
                                    {
                                        data.ColinearityTolerance = dColinearityTolerance.Value;
                                    }
                                    if (bSymetricalPitchLimits.HasValue == true)
                                    {
                                        data.SymetricalPitchLimits = bSymetricalPitchLimits.Value;
                                    }
                                    if (dPitchLimitErrorY.HasValue == true)
                                    {
                                        data.PitchLimitErrorY = dPitchLimitErrorY.Value;
                                    }
                                    if (nAlignment.HasValue == true)
                                    {
                                        data.Alignment = nAlignment.Value;
                                    }
                                    if (objLeadType.HasValue == true)
                                    {
                                        data.LeadType_Int = (int)(objLeadType.Value);
                                    }
                                    if (objLead != null)
                                    {
                                        // As in the other overload, only the lead's OID_Long is
                                        // sent; the lead must already have an OID the service
                                        // knows.
                                        data.Lead = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase { OID_Long = objLead.OID_Long };
                                    }
                                    if (dOffsetZ.HasValue == true)
                                    {
                                        data.OffsetZ = dOffsetZ.Value;
                                    }
                                    // LoadData replaces every cached field with what the service
                                    // returned, including the defaults the service applied to
                                    // arguments left null.
                                    LoadData(GetChannel().CreateWithInitialData(data));
                                    //We connected to the service so we know it is alive
                                    SessionInstance.IsServiceAlive = true;
                                }
                                else
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                    continue;
                                }
                                break;
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                continue;
                            }
                            catch (SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                continue;
                            }
                            catch (Exception e)
                            {
                                // The logged signature names the session parameter, which tells
                                // this overload's failures apart from the session-less one in the
                                // log.
                                Logger.DoLog("Group(int? nNumberOfLeads,double? dPitch,double? dAngle,double? dOffsetX,double? dOffsetY,double? dPitchLimitError,double? dColinearityTolerance,bool? bSymetricalPitchLimits,double? dPitchLimitErrorY,int? nAlignment,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead,double? dOffsetZ, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                                throw; // don't log it twice
                            }
                        }
                    }
                    // The commit happens only after creation succeeded without an exception.
                    objTransactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// Older parameter order, with dOffsetZ before dColinearityTolerance. It reorders the
        /// arguments and chains to the session-less overload that ends in (dColinearityTolerance,
        /// objLeadType, objLead, dOffsetZ). Example: dOffsetZ = 1.2 and dColinearityTolerance =
        /// 0.05 still reach the contract as OffsetZ 1.2 and ColinearityTolerance 0.05.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Group(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Group(Int32? nNumberOfLeads, double? dPitch, double? dAngle, double? dOffsetX, double? dOffsetY, double? dPitchLimitError, double? dOffsetZ, double? dColinearityTolerance, ProxyBizTypes.LeadType? objLeadType, ProxyArchBase.ObjectBase objLead)
            : this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance, objLeadType, objLead, dOffsetZ)
        {
            // This body runs only after the chained constructor has already created the group on
            // the service, so this 'Starting' line is logged after the creation, not before it.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group(nNumberOfLeads,dPitch,dAngle,dOffsetX,dOffsetY,dPitchLimitError,dOffsetZ,dColinearityTolerance,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
            }
        }

        /// <summary>
        /// Session-taking twin of the reordering overload above. It swaps dOffsetZ and
        /// dColinearityTolerance back into place and chains to the overload at the next step, which
        /// leads to the full session constructor.
        /// </summary>
        [Obsolete("This constructor parameters were refactored. Please use the new constructors available (without the Obsolete attribute).")]
        public Group(Int32? nNumberOfLeads, double? dPitch, double? dAngle, double? dOffsetX, double? dOffsetY, double? dPitchLimitError, double? dOffsetZ, double? dColinearityTolerance, ProxyBizTypes.LeadType? objLeadType, ProxyArchBase.ObjectBase objLead, Session session)
            : this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance, objLeadType, objLead, dOffsetZ, session)
        {
            // As with the session-less twin, this log line comes after the group already exists on
            // the service.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group(nNumberOfLeads,dPitch,dAngle,dOffsetX,dOffsetY,dPitchLimitError,dOffsetZ,dColinearityTolerance,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
            }
        }

        /// <summary>
        /// Passes null for bSymetricalPitchLimits and dPitchLimitErrorY, so neither is written into
        /// the contract and the service's defaults apply.
        /// </summary>
        public Group(Int32? nNumberOfLeads, double? dPitch, double? dAngle, double? dOffsetX, double? dOffsetY, double? dPitchLimitError, double? dColinearityTolerance, ProxyBizTypes.LeadType? objLeadType, ProxyArchBase.ObjectBase objLead, double? dOffsetZ, Session session)
            :this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance, null, null, objLeadType, objLead, dOffsetZ, session)
        {

        }
        /// <summary>
        /// Adds the symmetric-limit arguments and passes null for nAlignment, which therefore stays
        /// unset in the data contract.
        /// </summary>
        public Group(Int32? nNumberOfLeads, double? dPitch, double? dAngle, double? dOffsetX, double? dOffsetY, double? dPitchLimitError, double? dColinearityTolerance, bool? bSymetricalPitchLimits, double? dPitchLimitErrorY, ProxyBizTypes.LeadType? objLeadType, ProxyArchBase.ObjectBase objLead, double? dOffsetZ, Session session)
            :this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance, bSymetricalPitchLimits, dPitchLimitErrorY, null, objLeadType, objLead, dOffsetZ, session)
        {

        }

        /// <summary>
        /// Session-less form of the overload above. It passes null for nAlignment and reaches the
        /// first constructor, which uses the session the base default constructor binds.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Group(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Group(Int32? nNumberOfLeads, double? dPitch, double? dAngle, double? dOffsetX, double? dOffsetY, double? dPitchLimitError, double? dColinearityTolerance, bool? bSymetricalPitchLimits, double? dPitchLimitErrorY, ProxyBizTypes.LeadType? objLeadType, ProxyArchBase.ObjectBase objLead, double? dOffsetZ)
            :this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance, bSymetricalPitchLimits, dPitchLimitErrorY, null, objLeadType, objLead, dOffsetZ)
        {

        }

        /// <summary>
        /// Session-less chain start. It supplies null for both symmetric-limit arguments, then the
        /// next overload adds a null alignment, so three contract members are left unset.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Group(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Group(Int32? nNumberOfLeads, double? dPitch, double? dAngle, double? dOffsetX, double? dOffsetY, double? dPitchLimitError, double? dColinearityTolerance, ProxyBizTypes.LeadType? objLeadType, ProxyArchBase.ObjectBase objLead, double? dOffsetZ)
            :this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance, null, null, objLeadType, objLead, dOffsetZ)
        {

        }
        #endregion
        #region Properties

        /// <summary>
        /// Degree view of Angle with no field of its own. The getter multiplies the stored radians
        /// by Globals.RADTODEG. The setter multiplies by Globals.DEGTORAD and assigns through
        /// Angle, so it triggers that setter's service call, rollback record and transaction.
        /// </summary>
        [Documentation("Assign the angle of rotation (degrees)")]
        [DefaultValueAttribute(0d)]
        public double AngleDegrees
        {
            get{return Globals.RADTODEG * Angle;}
            // Because Angle compares with double.Equals, a degree value whose converted radians
            // exactly equal the stored angle makes no service call.
            set{Angle = value*Globals.DEGTORAD;}
        }
        #endregion
        #region BusinessRuleChecks
        /// <summary>
        /// Runs after a committed Name change. When the grandparent, Parent.Parent, is a DIPF, it
        /// is reloaded from the service and registered with the session for another reload on
        /// rollback. With no parent, no grandparent, or a grandparent of another type, nothing
        /// happens.
        /// </summary>
        private void OnBusinessRuleCheckSetName()
        {
            if (Parent != null && Parent.Parent != null)
            {
                DIPF dipf = Parent.Parent as DIPF;
                if (dipf != null)
                {
                    dipf.Reload();
                    SessionInstance.RequiresReloadOnRollback(dipf);
                }
            }
        }
        /// <summary>
        /// Called after the Lead setter has committed. It reloads this group from the service, so
        /// every cached field matches the service, then registers the group so a rollback also
        /// triggers a reload.
        /// </summary>
        private void OnBusinessRuleCheckSetLead()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }
        /// <summary>
        /// The same reload-and-register step, run after a LeadType change has been committed.
        /// </summary>
        private void OnBusinessRuleCheckSetLeadType()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }
        #endregion
        #region IDeserializationCallback implementation

        /// <summary>
        /// Called by the serializer once the whole object graph has been deserialized. The session
        /// comes from Session.InitializingSessionForDeserialization, so that value must be set
        /// before deserializing. A resource object is registered in the static non-server cache
        /// under its OID, and parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(
           object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // When the initializing session is null, nothing is cached, but parent links are still
            // set on the next line.
            if (_session != null && IsResourceObject == true)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }


        #endregion
        #region Transient Constructors

        /// <summary>
        /// This constructor will create a new Group in database.
        /// The new Group will be bound to this object instance and be
        /// visible through all other proxies pointing at the new Group.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Group(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Group()
        {
            // Unlike the value-taking constructors, this default creation path opens no
            // TransactionScope. It asks the service for a group with service-side defaults and
            // loads the returned data.
            using (new Log4NetRuntimeContextScope("Group()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Group()");
                }
                Int32 nRetries = 0;
                lock (LockObject)
                {
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                            {
                                // Create takes no arguments. The returned contract, including the
                                // new OID, goes through LoadData, which also adds the object to
                                // the session's newly-created cache.
                                LoadData(GetChannel().Create());
                                //We connected to the service so we know it is alive
                                SessionInstance.IsServiceAlive = true;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                continue;
                            }
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                            continue;
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                            continue;
                        }
                        catch(Exception e)
                        {
                            Logger.DoLog("Group(): Got exception!", Logger.LogLevel.Error, e);
                            throw; // don't log it twice
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The same default creation as Group(), but against the given session. The base
        /// constructor binds the session before the loop reads
        /// SessionInstance.MaxNumberOfRetryAttempts.
        /// </summary>
        public Group(Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("Group(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Group()");
                }
                Int32 nRetries = 0;
                lock (LockObject)
                {
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                            {
                                // As in Group(), the call is not wrapped in a transaction, so
                                // there is nothing to commit here.
                                LoadData(GetChannel().Create());
                                //We connected to the service so we know it is alive
                                SessionInstance.IsServiceAlive = true;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                continue;
                            }
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                            continue;
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                            continue;
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("Group(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw; // don't log it twice
                        }
                    }
                }
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Wraps data already fetched, under a known parent, with no service call. The parent is
        /// set first, LoadData then sets the OID, and only then is the object added to the parent's
        /// server-object sub-object cache, so that entry uses the final OID.
        /// </summary>
        internal Group(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group data, IObject parent, Session session)
            : base(session)
        {
            // The second argument is true here and false in the other internal constructors; that
            // is the only difference in how the parent is attached.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// The same as above, plus the association id that says which property of the parent holds
        /// this group. _aid is set after LoadData and is later sent by OnUpdatedAssociation.
        /// </summary>
        internal Group(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification instead of a data contract. The base class
        /// receives the notification, the object type is fixed to Group, and any update packed
        /// inside is applied. Fields that update does not mention keep their initial values, such
        /// as the 0.75 pitch.
        /// </summary>
        internal Group(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.Group);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked as loaded even though LoadData never ran, so the notification's values count
            // as the current state.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// An empty proxy for a parent and association, with no data. Every field keeps its initial
        /// value, the lead stays null and the OID is never set here, yet IsLoaded is true.
        /// </summary>
        internal Group(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.Group);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Entry point for callers that hold only a base ObjectBase contract, for example when a
        /// parent reloads a lead-like child. A contract that is not a data-contract Group is
        /// ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group myData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group;
            if(myData != null)
            {
                LoadData(myData);
            }
        }
        /// <summary>
        /// Copies a data contract into this proxy under LockObject. A resource object that is
        /// already loaded returns at once, so its cached values win over the incoming data. Reload
        /// therefore has no effect on such objects.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group data)
        {
            lock (LockObject)
            {
                if (IsLoaded == true && IsResourceObject == true)
                {
                    return;
                }
                Logger.DoLog("Loading Group with OID: {0}", data.OID_Long);

                // IsLoaded is false during the copy and becomes true only at the end, so an
                // exception partway through leaves the object marked unloaded.
                IsLoaded = false;
                // Negative OIDs are looked up in the session's MapOids. Example: data.OID_Long =
                // -7 mapped to 5012 rewrites the contract and makes SetOid receive 5012. An
                // unmapped -7, or any non-negative OID, is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                // base.LoadData runs after SetOid, so the base class and the cache entry added
                // next both use the final OID.
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Plain assignments, with LeadType converted from its int form. Unlike the
                // property setters, none of them records a rollback entry or calls the service.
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
                _fieldLeadType = (ProxyBizTypes.LeadType)data.LeadType_Int;
                _fieldOffsetZ = data.OffsetZ;
                // The lead is resolved by its ObjectType_Int. For each of the eleven types the
                // pattern is the same: a current lead with the same OID is refreshed in place, so
                // existing references stay valid; otherwise GetOrCreateUnion supplies a proxy with
                // this group as parent. A type matching none of the eleven leaves _fieldLead as it
                // was.
                if(data.Lead != null)
                {
                    // The cast to the concrete contract class inside this branch throws
                    // InvalidCastException if the object is not that class, even though
                    // ObjectType_Int matched.
                    if (data.Lead.ObjectType_Int == (int)ObjectType.LeadBallCircle)
                    {
                        if (_fieldLead!=null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle)(data.Lead));
                        }
                        else
                        {
                            // Example: if _fieldLead has OID 40 and the contract's lead has OID
                            // 41, the field is replaced by the proxy GetOrCreateUnion returns for
                            // 41.
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle, LeadBallCircle>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBallCircle)(data.Lead), this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == (int)ObjectType.LeadGullwing)
                    {
                        if (_fieldLead!=null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing)(data.Lead));
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing, LeadGullwing>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadGullwing)(data.Lead), this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == (int)ObjectType.LeadJBend)
                    {
                        if (_fieldLead!=null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend)(data.Lead));
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend, LeadJBend>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadJBend)(data.Lead), this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == (int)ObjectType.LeadWraparound)
                    {
                        if (_fieldLead!=null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound)(data.Lead));
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound, LeadWraparound>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound)(data.Lead), this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == (int)ObjectType.LeadBlob)
                    {
                        if (_fieldLead!=null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob)(data.Lead));
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob, LeadBlob>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadBlob)(data.Lead), this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == (int)ObjectType.LeadColumn)
                    {
                        if (_fieldLead!=null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn)(data.Lead));
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn, LeadColumn>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadColumn)(data.Lead), this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == (int)ObjectType.LeadCorner)
                    {
                        if (_fieldLead!=null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner)(data.Lead));
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner, LeadCorner>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner)(data.Lead), this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == (int)ObjectType.LeadPolygonCircle)
                    {
                        if (_fieldLead!=null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPolygonCircle)(data.Lead));
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPolygonCircle, LeadPolygonCircle>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadPolygonCircle)(data.Lead), this);
                        }
                    }
                    // Lead centering pins follow the same refresh-or-create rule as the other lead
                    // types.
                    if(data.Lead.ObjectType_Int == (int)ObjectType.LeadCenteringPin)
                    {
                        if(_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCenteringPin)(data.Lead));
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCenteringPin,LeadCenteringPin>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCenteringPin)(data.Lead),this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == (int)ObjectType.LeadRectangle)
                    {
                        if (_fieldLead!=null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadRectangle)(data.Lead));
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadRectangle, LeadRectangle>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadRectangle)(data.Lead), this);
                        }
                    }
                    // PatternFeature is not a Lead* class but is handled exactly like them,
                    // matching its place in the Lead property's UnionType list.
                    if (data.Lead.ObjectType_Int == (int)ObjectType.PatternFeature)
                    {
                        if (_fieldLead!=null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeature)(data.Lead));
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeature, PatternFeature>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeature)(data.Lead), this);
                        }
                    }
                }
                else
                {
                    // A contract with no lead clears the reference, so a lead removed on the
                    // service disappears from this proxy on the next load. The old lead proxy is
                    // not detached here.
                    _fieldLead = null;
                }
                // Resource objects also go into the static non-server cache; deserialization does
                // the same registration.
                if(IsResourceObject == true)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The object type is stamped first, then OnLoadDataComplete receives the raw
                // contract, then IsLoaded becomes true. A hook that reads IsLoaded still sees
                // false.
                UpdateObjectType(ObjectType.Group);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the group's current data by OID, parent id and ServerObjectId, and runs it
        /// through LoadData. No TransactionScope is opened. The business-rule checks call this
        /// method after Lead, LeadType and DIPF-related changes.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Group.Reload()");
                }
                Int32 nRetries = 0;
                lock (LockObject)
                {
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                            {
                                // Reload_Long addresses the group by all three ids; ParentId_Long
                                // and ServerObjectId come from the base class.
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group data =
                                    GetChannel().Reload_Long
                                    (OID_Long
                                        , ParentId_Long, ServerObjectId
                                    );
                                LoadData(data);
                                //We connected to the service so we know it is alive
                                SessionInstance.IsServiceAlive = true;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                continue;
                            }
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                            continue;
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                            continue;
                        }
                        catch(Exception e)
                        {
                            Logger.DoLog("Group.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw; // don't log it twice
                        }
                    }
                }
            }
        }
        #endregion
        #region Public Options
        /// <summary>
        /// Write-through property: the getter returns the cached field, and the setter changes the
        /// service first. Example: going from 4 to 6 sends 6, records 4 with RollbackManager under
        /// Group_NumberOfLeads, then stores 6. Setting 6 again returns at the Equals check, with no
        /// call and no transaction.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute( 0 )]
        [Documentation("Number of leads in the group")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 NumberOfLeads
        {
            get
            {
                return _fieldNumberOfLeads;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int NumberOfLeads"))
                {
                    // The equality check comes before the TransactionScope, so an unchanged value
                    // opens no transaction at all.
                    if (_fieldNumberOfLeads.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        Int32 nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                    {
                                        // The service call comes before the rollback record and
                                        // the field write. If it throws, neither the rollback log
                                        // nor the cached value has changed.
                                        GetChannel().set_NumberOfLeads_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // RollbackManager receives the old value before the
                                        // assignment below. IUndo.Undo later swaps it back in
                                        // under the same PropertyId.
                                        RollbackManager.Set(this._fieldNumberOfLeads, PropertyId.Group_NumberOfLeads, this);
                                        _fieldNumberOfLeads = value;
                                        //We connected to the service so we know it is alive
                                        SessionInstance.IsServiceAlive = true;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("Group:int NumberOfLeads: Got exception!", Logger.LogLevel.Error, e);
                                    throw; // don't log it twice
                                }
                            }
                        }
                        // Reached only when the loop exits without an exception; the commit runs
                        // after the lock is released.
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Declared range 0 to 300 and default 0.75, but the setter sends the value without
        /// checking those bounds. double.Equals skips only an exact match, so changing 0.75 to
        /// 0.7500001 still goes to the service and adds a rollback record.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300)]
        [System.ComponentModel.DefaultValueAttribute( 0.75 )]
        [Documentation("Spacing of the leads (mm), based on the center of the lead.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Pitch
        {
            get
            {
                return _fieldPitch;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Pitch"))
                {
                    if (_fieldPitch.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        Int32 nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                    {
                                        // The channel is fetched afresh for this call, keyed to
                                        // this object's session.
                                        GetChannel().set_Pitch_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The rollback record keeps the pitch as it was before
                                        // this call, not the value from the last LoadData, if a
                                        // notification changed it in between.
                                        RollbackManager.Set(this._fieldPitch, PropertyId.Group_Pitch, this);
                                        _fieldPitch = value;
                                        //We connected to the service so we know it is alive
                                        SessionInstance.IsServiceAlive = true;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("Group:double Pitch: Got exception!", Logger.LogLevel.Error, e);
                                    throw; // don't log it twice
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Radians, declared range -π to π; AngleDegrees writes through this setter. double.Equals
        /// treats NaN as equal to NaN, so assigning NaN when the field already holds NaN is
        /// skipped.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-Math.PI, Math.PI)]
        [System.ComponentModel.DefaultValueAttribute( 0 )]
        [Documentation("Angle as expressed in radians for offset purposes. Default: 0.0")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Angle
        {
            get
            {
                return _fieldAngle;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double Angle"))
                {
                    if (_fieldAngle.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        Int32 nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                    {
                                        // The value goes to the service in radians, just as
                                        // stored, whatever unit the caller thought in when using
                                        // AngleDegrees.
                                        GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(this._fieldAngle, PropertyId.Group_Angle, this);
                                        _fieldAngle = value;
                                        //We connected to the service so we know it is alive
                                        SessionInstance.IsServiceAlive = true;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("Group:double Angle: Got exception!", Logger.LogLevel.Error, e);
                                    throw; // don't log it twice
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Offset along X relative to the parent, declared range -300 to 300 in mm, with the same
        /// write-through steps as Pitch. A value outside that range is still sent unchanged.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-300, 300)]
        [System.ComponentModel.DefaultValueAttribute( 0 )]
        [Documentation("Group Offset X (mm). Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double OffsetX"))
                {
                    if (_fieldOffsetX.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        Int32 nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                    {
                                        // Sends the new X offset; the old one is recorded only if
                                        // this call returns normally.
                                        GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(this._fieldOffsetX, PropertyId.Group_OffsetX, this);
                                        _fieldOffsetX = value;
                                        //We connected to the service so we know it is alive
                                        SessionInstance.IsServiceAlive = true;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("Group:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
                                    throw; // don't log it twice
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Y offset with the same range and steps as OffsetX. The two offsets are set
        /// independently, so moving a group diagonally takes two service calls, two rollback
        /// records and two transactions.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-300, 300)]
        [System.ComponentModel.DefaultValueAttribute( 0 )]
        [Documentation("Group Offset Y (mm), Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double OffsetY"))
                {
                    if (_fieldOffsetY.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        Int32 nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                    {
                                        // Only the Y offset is sent, so the service sees the X and
                                        // Y changes one at a time.
                                        GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(this._fieldOffsetY, PropertyId.Group_OffsetY, this);
                                        _fieldOffsetY = value;
                                        //We connected to the service so we know it is alive
                                        SessionInstance.IsServiceAlive = true;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("Group:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
                                    throw; // don't log it twice
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the X, or shared, pitch tolerance. It never copies the value into
        /// PitchLimitErrorY, whatever SymetricalPitchLimits holds, so keeping the two equal is up
        /// to the caller or the service.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValueAttribute( 0.15 )]
        [Documentation("The amount that the pitch can vary by before a error is reported.  For example if a lead is bent slightly it will be fine if the distance it is off is less than the pitch limit error.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double PitchLimitError
        {
            get
            {
                return _fieldPitchLimitError;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double PitchLimitError"))
                {
                    if (_fieldPitchLimitError.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        Int32 nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                    {
                                        // The call carries only this one tolerance;
                                        // PitchLimitErrorY is not sent with it.
                                        GetChannel().set_PitchLimitError_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(this._fieldPitchLimitError, PropertyId.Group_PitchLimitError, this);
                                        _fieldPitchLimitError = value;
                                        //We connected to the service so we know it is alive
                                        SessionInstance.IsServiceAlive = true;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("Group:double PitchLimitError: Got exception!", Logger.LogLevel.Error, e);
                                    throw; // don't log it twice
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Tolerance for the colinearity check, declared range 0 to 100 and default 0. It uses the
        /// same exact-equality short-circuit and write-through steps.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValueAttribute( 0 )]
        [Documentation("The tolerance value for the colinearity check.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ColinearityTolerance
        {
            get
            {
                return _fieldColinearityTolerance;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double ColinearityTolerance"))
                {
                    if (_fieldColinearityTolerance.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        Int32 nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                    {
                                        // Sent on its own; no other field of the group changes on
                                        // this proxy because of it.
                                        GetChannel().set_ColinearityTolerance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(this._fieldColinearityTolerance, PropertyId.Group_ColinearityTolerance, this);
                                        _fieldColinearityTolerance = value;
                                        //We connected to the service so we know it is alive
                                        SessionInstance.IsServiceAlive = true;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("Group:double ColinearityTolerance: Got exception!", Logger.LogLevel.Error, e);
                                    throw; // don't log it twice
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Changing the flag sends only the flag. Neither PitchLimitError nor PitchLimitErrorY is
        /// touched by this proxy. bool.Equals means only a real true-to-false or false-to-true
        /// change reaches the service.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute( true )]
        [Documentation("Determines if the pitch limit can be different in X and Y direction. Can be used in conjuntion with THT pins in case the PCB has slot holes. If true the PitchLimitError and the PitchLimitErrorY will be the same. If false the PitchLimitError contains the X limit and the PitchLimitErrorY contains the Y limt.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool SymetricalPitchLimits
        {
            get
            {
                return _fieldSymetricalPitchLimits;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool SymetricalPitchLimits"))
                {
                    if (_fieldSymetricalPitchLimits.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        Int32 nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                    {
                                        // The rollback record and the field write follow only
                                        // after this call returns.
                                        GetChannel().set_SymetricalPitchLimits_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(this._fieldSymetricalPitchLimits, PropertyId.Group_SymetricalPitchLimits, this);
                                        _fieldSymetricalPitchLimits = value;
                                        //We connected to the service so we know it is alive
                                        SessionInstance.IsServiceAlive = true;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("Group:bool SymetricalPitchLimits: Got exception!", Logger.LogLevel.Error, e);
                                    throw; // don't log it twice
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Y-direction pitch tolerance, independent of PitchLimitError in this proxy. Example: with
        /// SymetricalPitchLimits true, setting this to 0.2 still stores 0.2 here, even if
        /// PitchLimitError stays 0.15.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValueAttribute( 0.15 )]
        [Documentation("The amount that the pitch in Y direction can vary by before a error is reported.  For example if a lead is bent slightly it will be fine if the distance it is off is less than the pitch limit error.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double PitchLimitErrorY
        {
            get
            {
                return _fieldPitchLimitErrorY;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double PitchLimitErrorY"))
                {
                    if (_fieldPitchLimitErrorY.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        Int32 nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                    {
                                        // Sends only the Y tolerance; the X tolerance keeps its
                                        // cached value.
                                        GetChannel().set_PitchLimitErrorY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(this._fieldPitchLimitErrorY, PropertyId.Group_PitchLimitErrorY, this);
                                        _fieldPitchLimitErrorY = value;
                                        //We connected to the service so we know it is alive
                                        SessionInstance.IsServiceAlive = true;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("Group:double PitchLimitErrorY: Got exception!", Logger.LogLevel.Error, e);
                                    throw; // don't log it twice
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Integer with a declared range of 0 to 9999 and no bound check in the setter. For
        /// example, 10000 is passed to the service as given. Int32.Equals compares by value.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999)]
        [System.ComponentModel.DefaultValueAttribute( 0 )]
        [Documentation("Additional information used for Special Position Evaluation")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 Alignment
        {
            get
            {
                return _fieldAlignment;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int Alignment"))
                {
                    if (_fieldAlignment.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        Int32 nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                    {
                                        // The service receives the raw integer; what the alignment
                                        // value means is not interpreted here.
                                        GetChannel().set_Alignment_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(this._fieldAlignment, PropertyId.Group_Alignment, this);
                                        _fieldAlignment = value;
                                        //We connected to the service so we know it is alive
                                        SessionInstance.IsServiceAlive = true;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("Group:int Alignment: Got exception!", Logger.LogLevel.Error, e);
                                    throw; // don't log it twice
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the plain value setters, a change here is followed by
        /// OnBusinessRuleCheckSetLeadType once the transaction has been committed and disposed.
        /// That reloads the whole group, so the proxy then reflects whatever the service holds for
        /// every field.
        /// </summary>
        [Documentation("Obtain the lead type")]
        [Model(true)]
        public ProxyBizTypes.LeadType LeadType
        {
            get
            {
                return _fieldLeadType;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.LeadType LeadType"))
                {
                    if (_fieldLeadType.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        Int32 nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                    {
                                        // Cast to int because the channel method takes the lead
                                        // type as LeadType_Int.
                                        GetChannel().set_LeadType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        // The boxed enum is what Undo later unboxes with a cast to
                                        // ProxyBizTypes.LeadType.
                                        RollbackManager.Set(this._fieldLeadType, PropertyId.Group_LeadType, this);
                                        _fieldLeadType = value;
                                        //We connected to the service so we know it is alive
                                        SessionInstance.IsServiceAlive = true;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("Group:ProxyBizTypes.LeadType LeadType: Got exception!", Logger.LogLevel.Error, e);
                                    throw; // don't log it twice
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                    // Runs outside both the lock and the TransactionScope. If the setter returned
                    // early because the value was unchanged, no reload happens.
                    OnBusinessRuleCheckSetLeadType();
                }
            }
        }
        /// <summary>
        /// Reference to the lead sub-object, limited by UnionType to the eleven listed types. The
        /// setter detaches the old lead, sends the new lead's OID or null, records the old
        /// reference for rollback, then attaches the new lead as this group's child. A full Reload
        /// follows the commit.
        /// </summary>
        [Documentation("Assign the interface")]
        [UnionType( typeof(LeadBallCircle), typeof(LeadGullwing), typeof(LeadJBend), typeof(LeadWraparound), typeof(LeadBlob), typeof(LeadColumn), typeof(LeadCorner), typeof(LeadPolygonCircle), typeof(LeadCenteringPin), typeof(LeadRectangle), typeof(PatternFeature) )]
        [Model(true)]
        public ProxyArchBase.ObjectBase Lead
        {
            get
            {
                return _fieldLead;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyArchBase.ObjectBase Lead"))
                {
                    // The short-circuit needs a current lead. When both the current and the new
                    // value are null, the call still goes to the service, sending null.
                    if (_fieldLead != null && _fieldLead.Equals(value) == true)
                    {
                        return;
                    }
                    // Called before the TransactionScope opens, so if it throws, nothing has been
                    // sent or changed.
                    ValidateObjectSessionInstances(value);
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        Int32 nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                    {
                                        // Detaching happens only when a different object is
                                        // assigned. Reassigning the same instance keeps its parent
                                        // and its cache entry.
                                        if (_fieldLead != null && _fieldLead != value)
                                        {
                                            _fieldLead.RemoveFromSubObjectCacheAndSetParentNull();
                                        }
                                        if (value != null)
                                        {
                                            // In this branch value is non-null, so the OID is
                                            // always sent. The else branch runs the same
                                            // expression with value null and so sends null.
                                            GetChannel().set_Lead_Long(OID_Long, ParentId_Long, ServerObjectId, (value != null ? value.OID_Long : (Int64?)null));
                                            // The previous reference, possibly null, is what
                                            // rollback restores. Undo's Group_Lead case reattaches
                                            // it as a child.
                                            RollbackManager.Set(_fieldLead, PropertyId.Group_Lead, this);
                                            _fieldLead = value;
                                            // The parent is set before the cache entry, the same
                                            // order the internal constructors use.
                                            _fieldLead.SetParent(this, false, true);
                                            _fieldLead.AddToServerObjectSubObjectCache(this);
                                        }
                                        else
                                        {
                                            GetChannel().set_Lead_Long(OID_Long, ParentId_Long, ServerObjectId, (value != null ? value.OID_Long : (Int64?)null));
                                            RollbackManager.Set(_fieldLead, PropertyId.Group_Lead, this);
                                            _fieldLead = null;
                                        }
                                        //We connected to the service so we know it is alive
                                        SessionInstance.IsServiceAlive = true;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("Group:ProxyArchBase.ObjectBase Lead: Got exception!", Logger.LogLevel.Error, e);
                                    throw; // don't log it twice
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                    // Runs after the commit. It reloads the group from the service, so LoadData
                    // may replace _fieldLead with a proxy resolved from the service's data.
                    OnBusinessRuleCheckSetLead();
                }
            }
        }
        /// <summary>
        /// Name has no backing field. Every get asks the service, and every set goes straight to
        /// the service with no equality check and no rollback record.
        /// </summary>
        [Model(false)]// its a client only property. not for modeling.
        public String Name
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_string Name"))
                {
                    // Stays null if SessionInstance is null or if the retry loop ends without a
                    // successful call, and that null is what the getter returns.
                    string _string_fieldName = null;
                    Int32 nRetries = 0;
                    // Only the getter guards against a missing session; when it is missing, no
                    // lock is taken and no call is made.
                    if(SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // The fetched name lives only in this local. Nothing caches
                                    // it, so two reads mean two service calls.
                                    if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                    { _string_fieldName = GetChannel().get_Name_Long(OID_Long, ParentId_Long, ServerObjectId); //We connected to the service so we know it is alive
                                        SessionInstance.IsServiceAlive = true;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("Group:string Name: Got exception!", Logger.LogLevel.Error, e);
                                    throw; // don't log it twice
                                }
                            }
                        }
                    }
                    return _string_fieldName;
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string Name"))
                {
                    // The setter opens a transaction even when the name is unchanged, because
                    // there is no equality check before this point.
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        Int32 nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                    {
                                        // No RollbackManager.Set follows, so Undo has no Group
                                        // entry for Name and the rollback path cannot restore the
                                        // old name here.
                                        GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        //We connected to the service so we know it is alive
                                        SessionInstance.IsServiceAlive = true;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("Group:string Name: Got exception!", Logger.LogLevel.Error, e);
                                    throw; // don't log it twice
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                    // After the commit, this may reload the DIPF two levels up and register it for
                    // reload on rollback.
                    OnBusinessRuleCheckSetName();
                }
            }
        }

        /// <summary>
        /// Height of the leads' level above the component's lower edge, declared range -300 to 300.
        /// It uses the same write-through steps as the other offsets.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-300, 300)]
        [System.ComponentModel.DefaultValueAttribute( 0 )]
        [Documentation("Vector from the lower edge of the component shape to the level where the leads of the group are located.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZ
        {
            get
            {
                return _fieldOffsetZ;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_double OffsetZ"))
                {
                    if (_fieldOffsetZ.Equals(value) == true)
                    {
                        return;
                    }
                    using (TransactionScope objTransactionScope = new TransactionScope(SessionInstance))
                    {
                        Int32 nRetries = 0;
                        lock (LockObject)
                        {
                            while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                                    {
                                        // Sent alone; a change here does not trigger a reload,
                                        // unlike Lead and LeadType.
                                        GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(this._fieldOffsetZ, PropertyId.Group_OffsetZ, this);
                                        _fieldOffsetZ = value;
                                        //We connected to the service so we know it is alive
                                        SessionInstance.IsServiceAlive = true;
                                    }
                                    else
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                        continue;
                                    }
                                    break;
                                }
                                catch (CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch (SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                                    continue;
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("Group:double OffsetZ: Got exception!", Logger.LogLevel.Error, e);
                                    throw; // don't log it twice
                                }
                            }
                        }
                        objTransactionScope.Commit();
                    }
                }
            }
        }

        #endregion
        #region Notifications utilities functions
        /// <summary>
        /// Tells the service that this group's association changed, sending the stored _aid as an
        /// int. _aid is set only by the internal constructors that take an AssociationId.
        /// ServerObjectId is passed as both the first and the third argument.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Group.OnUpdatedAssociation()");
                }
                Int32 nRetries = 0;
                lock (LockObject)
                {
                    while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true))
                            {
                                // No TransactionScope surrounds this call, unlike the value
                                // setters.
                                GetChannel().AssociationChanged_Int_Long(
                                    ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid
                                );
                                //We connected to the service so we know it is alive
                                SessionInstance.IsServiceAlive = true;
                            }
                            else
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
                                continue;
                            }
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref nRetries, e, SessionInstance );
                            continue;
                        }
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref nRetries, e, SessionInstance );
                            continue;
                        }
                        catch(Exception e)
                        {
                            Logger.DoLog("Group.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                            throw; // don't log it twice
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every remote call in this class gets its channel here, keyed by the contract name IGroup
        /// and this object's session. A group bound to another session therefore talks to that
        /// session's service.
        /// </summary>
        IGroup GetChannel()
        {
            return SessionManager.GetChannel<IGroup>("IGroup", SessionInstance);
        }

        /// <summary>
        /// Explicit IProxy implementation that returns the same channel GetChannel provides, typed
        /// as object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }

        /// <summary>
        /// Only create notifications for the Group_Lead association touch the lead. Each of the
        /// eleven type branches fetches or creates a proxy only when there is no lead yet or the
        /// current lead's OID is 0, so a lead already known is never replaced here. Other
        /// associations go to OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification( NotificationCreateSubObject notificationCreate )
        {
            if(notificationCreate.AID_Int == (int)AssociationId.Group_Lead)
            {
                if (notificationCreate.ObjectType_Int == (int)ObjectType.LeadBallCircle)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadBallCircle>(SessionInstance, notificationCreate,this);
                    }
                }
                if (notificationCreate.ObjectType_Int == (int)ObjectType.LeadGullwing)
                {
                    // Example: a LeadGullwing notification while _fieldLead has OID 812 changes
                    // nothing. With _fieldLead null, GetOrCreateNonserverForCreateNotification
                    // supplies the proxy, with this group passed as its parent.
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadGullwing>(SessionInstance, notificationCreate,this);
                    }
                }
                if (notificationCreate.ObjectType_Int == (int)ObjectType.LeadJBend)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadJBend>(SessionInstance, notificationCreate,this);
                    }
                }
                if (notificationCreate.ObjectType_Int == (int)ObjectType.LeadWraparound)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadWraparound>(SessionInstance, notificationCreate,this);
                    }
                }
                if (notificationCreate.ObjectType_Int == (int)ObjectType.LeadBlob)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadBlob>(SessionInstance, notificationCreate,this);
                    }
                }
                if (notificationCreate.ObjectType_Int == (int)ObjectType.LeadColumn)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadColumn>(SessionInstance, notificationCreate,this);
                    }
                }
                if (notificationCreate.ObjectType_Int == (int)ObjectType.LeadCorner)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadCorner>(SessionInstance, notificationCreate,this);
                    }
                }
                if (notificationCreate.ObjectType_Int == (int)ObjectType.LeadPolygonCircle)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadPolygonCircle>(SessionInstance, notificationCreate,this);
                    }
                }
                if (notificationCreate.ObjectType_Int == (int)ObjectType.LeadCenteringPin)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadCenteringPin>(SessionInstance, notificationCreate,this);
                    }
                }
                if (notificationCreate.ObjectType_Int == (int)ObjectType.LeadRectangle)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadRectangle>(SessionInstance, notificationCreate,this);
                    }
                }
                if (notificationCreate.ObjectType_Int == (int)ObjectType.PatternFeature)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        // As with the lead types, a PatternFeature proxy is created only to fill
                        // an empty or zero-OID slot.
                        _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PatternFeature>(SessionInstance, notificationCreate,this);
                    }
                }
            }
            else
            {
                // No lead branch runs for other associations; the custom hook decides everything
                // for them.
                OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        /// <summary>
        /// Returns true when the deleted OID is this group's lead. The lead is removed from the
        /// named server parent, when there is one, and the field is cleared. Any other OID goes to
        /// OnCustomProcessDeleteSubObjectNotification, whose result is returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification( Int64 nDeleteSubObjectOid )
        {
            if (_fieldLead != null && ((IObject)_fieldLead).OID_Long == nDeleteSubObjectOid)
            {
                if(ServerParentNamed != null)
                {
                    // Removal from ServerParentNamed happens before the field is cleared, so the
                    // lead object is still available to pass in.
                    ServerParentNamed.RemoveSubObject(_fieldLead);
                }
                _fieldLead = null;
                return true;
            }
            else
            {
                return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            }
        }

        /// <summary>
        /// Applies the packets in order. SetVersionAndUpdate receives the packet version and the
        /// field by ref. NewValue is unboxed to the field's exact type, so a boxed value of another
        /// type throws InvalidCastException. Group_Lead has no case here and, like any unknown id,
        /// falls to OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification( NotificationUpdate notificationUpdate )
        {
            foreach( NotificationUpdatePacket notificationPacket in notificationUpdate.Packets )
            {
                int nVersion = notificationPacket.Version;
                switch ((PropertyId)notificationPacket.PropertyId_Int)
                {
                    case PropertyId.Group_NumberOfLeads:
                        // NumberOfLeads and Alignment need a boxed int; a boxed long or double in
                        // NewValue would fail the unbox.
                        SetVersionAndUpdate<int>(PropertyId.Group_NumberOfLeads, nVersion, ref _fieldNumberOfLeads, (int)notificationPacket.NewValue);
                        break;
                    case PropertyId.Group_Pitch:
                        SetVersionAndUpdate<double>(PropertyId.Group_Pitch, nVersion, ref _fieldPitch, (double)notificationPacket.NewValue);
                        break;
                    case PropertyId.Group_Angle:
                        SetVersionAndUpdate<double>(PropertyId.Group_Angle, nVersion, ref _fieldAngle, (double)notificationPacket.NewValue);
                        break;
                    case PropertyId.Group_OffsetX:
                        SetVersionAndUpdate<double>(PropertyId.Group_OffsetX, nVersion, ref _fieldOffsetX, (double)notificationPacket.NewValue);
                        break;
                    case PropertyId.Group_OffsetY:
                        SetVersionAndUpdate<double>(PropertyId.Group_OffsetY, nVersion, ref _fieldOffsetY, (double)notificationPacket.NewValue);
                        break;
                    case PropertyId.Group_PitchLimitError:
                        SetVersionAndUpdate<double>(PropertyId.Group_PitchLimitError, nVersion, ref _fieldPitchLimitError, (double)notificationPacket.NewValue);
                        break;
                    case PropertyId.Group_ColinearityTolerance:
                        SetVersionAndUpdate<double>(PropertyId.Group_ColinearityTolerance, nVersion, ref _fieldColinearityTolerance, (double)notificationPacket.NewValue);
                        break;
                    case PropertyId.Group_SymetricalPitchLimits:
                        SetVersionAndUpdate<bool>(PropertyId.Group_SymetricalPitchLimits, nVersion, ref _fieldSymetricalPitchLimits, (bool)notificationPacket.NewValue);
                        break;
                    case PropertyId.Group_PitchLimitErrorY:
                        SetVersionAndUpdate<double>(PropertyId.Group_PitchLimitErrorY, nVersion, ref _fieldPitchLimitErrorY, (double)notificationPacket.NewValue);
                        break;
                    case PropertyId.Group_Alignment:
                        SetVersionAndUpdate<int>(PropertyId.Group_Alignment, nVersion, ref _fieldAlignment, (int)notificationPacket.NewValue);
                        break;
                    case PropertyId.Group_LeadType:
                        // The value is unboxed straight to the proxy enum; the runtime also
                        // accepts a boxed value of the enum's underlying integer type here.
                        SetVersionAndUpdate<ProxyBizTypes.LeadType>(PropertyId.Group_LeadType, nVersion, ref _fieldLeadType, (ProxyBizTypes.LeadType)notificationPacket.NewValue);
                        break;
                    case PropertyId.Group_OffsetZ:
                        SetVersionAndUpdate<double>(PropertyId.Group_OffsetZ, nVersion, ref _fieldOffsetZ, (double)notificationPacket.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(notificationPacket);
                        break;
                }
            }
        }

        #endregion
        #region Internal Methods and Functions

        /// <summary>
        /// The Int32 overload widens to Int64 and delegates. Every OID-taking search in this class
        /// has such a pair.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Public wrapper: it logs the start, delegates to InternalFindObject, and logs the outcome
        /// in finally. When the search throws, result is still null in finally, so a 'did not find'
        /// line is logged before the exception propagates.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try
            {
                result = InternalFindObject(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("Group.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw; // don't log it twice
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("Group[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("Group[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return result;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Like FindObject, but inside a named logging scope and using the deep search. The finally
        /// logging behaves the same, including a 'did not find' line on exceptions.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject result = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Group[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
                }
                try
                {
                    result = InternalFindObjectDeep(nOid);
                }
                catch(Exception e)
                {
                    Logger.DoLog("Group.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw; // don't log it twice
                }
                finally
                {
                    if (result != null)
                    {
                        Logger.DoLog("Group[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, this.OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("Group[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// A null dictionary is rejected before any logging. The closing count log runs in finally
        /// even after an exception, and reports however many entries the dictionary holds at that
        /// point.
        /// </summary>
        public override void GetChildServerObjects( Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if (dictServerObjects == null)
                {
                    throw new System.ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Group[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Group.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw; // don't log it twice
                }
                finally
                {
                    Logger.DoLog("Group[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Checks the list and delegates, with no logging scope and no start message.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("Group.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw; // don't log it twice
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Same wrapper shape as FindObject, around the server-object search, which does not match
        /// this group itself.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch(Exception e)
            {
                Logger.DoLog("Group.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw; // don't log it twice
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("Group[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("Group[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
            return result;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// The finally block logs the value being returned. After an exception it logs false before
        /// the exception propagates.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                Boolean result = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting Group[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
                }
                try
                {
                    result = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("Group.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw; // don't log it twice
                }
                finally
                {
                    Logger.DoLog("Group[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.OID_Long);
                }
                return result;
            }
        }
        /// <summary>
        /// Reverses one recorded change by swapping the stored value into the matching private
        /// field. Nothing is sent to the service, and no transaction or rollback record is made.
        /// Example: after Pitch went from 0.75 to 0.8, the record holds 0.75; Undo logs the current
        /// 0.8 and restores 0.75.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read; any further entries are ignored
            // here.
            UndoProperty undoProperty = operation[0];
            PropertyId eProp = undoProperty.Id;
            object oVal = undoProperty.Value;
            switch ( eProp )
            {
                case PropertyId.Group_NumberOfLeads:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProp.ToString() + "] Value ] [" + this._fieldNumberOfLeads.ToString() + "] Orig Value = [" + (oVal != null ? oVal.ToString() : null ) + "].", "Undo");
                    // nVal, dVal, bVal and eVal are declared in the first case that needs them and
                    // reused by later cases, because every case of a switch shares one scope.
                    int nVal = this._fieldNumberOfLeads;
                    // The unbox needs a boxed int, which is what RollbackManager.Set received from
                    // _fieldNumberOfLeads in the setter.
                    this._fieldNumberOfLeads = (int)oVal;
                    oVal = nVal;
                    break;
                case PropertyId.Group_Pitch:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProp.ToString() + "] Value ] [" + this._fieldPitch.ToString() + "] Orig Value = [" + (oVal != null ? oVal.ToString() : null ) + "].", "Undo");
                    double dVal = this._fieldPitch;
                    this._fieldPitch = (double)oVal;
                    oVal = dVal;
                    break;
                case PropertyId.Group_Angle:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProp.ToString() + "] Value ] [" + this._fieldAngle.ToString() + "] Orig Value = [" + (oVal != null ? oVal.ToString() : null ) + "].", "Undo");
                    dVal = this._fieldAngle;
                    this._fieldAngle = (double)oVal;
                    oVal = dVal;
                    break;
                case PropertyId.Group_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProp.ToString() + "] Value ] [" + this._fieldOffsetX.ToString() + "] Orig Value = [" + (oVal != null ? oVal.ToString() : null ) + "].", "Undo");
                    dVal = this._fieldOffsetX;
                    this._fieldOffsetX = (double)oVal;
                    oVal = dVal;
                    break;
                case PropertyId.Group_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProp.ToString() + "] Value ] [" + this._fieldOffsetY.ToString() + "] Orig Value = [" + (oVal != null ? oVal.ToString() : null ) + "].", "Undo");
                    dVal = this._fieldOffsetY;
                    this._fieldOffsetY = (double)oVal;
                    oVal = dVal;
                    break;
                case PropertyId.Group_PitchLimitError:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProp.ToString() + "] Value ] [" + this._fieldPitchLimitError.ToString() + "] Orig Value = [" + (oVal != null ? oVal.ToString() : null ) + "].", "Undo");
                    dVal = this._fieldPitchLimitError;
                    this._fieldPitchLimitError = (double)oVal;
                    oVal = dVal;
                    break;
                case PropertyId.Group_ColinearityTolerance:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProp.ToString() + "] Value ] [" + this._fieldColinearityTolerance.ToString() + "] Orig Value = [" + (oVal != null ? oVal.ToString() : null ) + "].", "Undo");
                    dVal = this._fieldColinearityTolerance;
                    this._fieldColinearityTolerance = (double)oVal;
                    oVal = dVal;
                    break;
                case PropertyId.Group_SymetricalPitchLimits:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProp.ToString() + "] Value ] [" + this._fieldSymetricalPitchLimits.ToString() + "] Orig Value = [" + (oVal != null ? oVal.ToString() : null ) + "].", "Undo");
                    bool bVal = this._fieldSymetricalPitchLimits;
                    this._fieldSymetricalPitchLimits = (bool)oVal;
                    oVal = bVal;
                    break;
                case PropertyId.Group_PitchLimitErrorY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProp.ToString() + "] Value ] [" + this._fieldPitchLimitErrorY.ToString() + "] Orig Value = [" + (oVal != null ? oVal.ToString() : null ) + "].", "Undo");
                    dVal = this._fieldPitchLimitErrorY;
                    this._fieldPitchLimitErrorY = (double)oVal;
                    oVal = dVal;
                    break;
                case PropertyId.Group_Alignment:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProp.ToString() + "] Value ] [" + this._fieldAlignment.ToString() + "] Orig Value = [" + (oVal != null ? oVal.ToString() : null ) + "].", "Undo");
                    nVal = this._fieldAlignment;
                    this._fieldAlignment = (int)oVal;
                    oVal = nVal;
                    break;
                case PropertyId.Group_LeadType:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProp.ToString() + "] Value ] [" + this._fieldLeadType.ToString() + "] Orig Value = [" + (oVal != null ? oVal.ToString() : null ) + "].", "Undo");
                    ProxyBizTypes.LeadType eVal = this._fieldLeadType;
                    this._fieldLeadType = (ProxyBizTypes.LeadType)oVal;
                    oVal = eVal;
                    break;
                // Lead undo mirrors the setter. The current lead is detached if it differs from
                // the recorded one, the recorded reference is restored, and a non-null restored
                // lead is reattached as a child. A null record simply clears the lead.
                case PropertyId.Group_Lead:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProp.ToString() + "] Value ] [" + (this._fieldLead != null ? this._fieldLead.ToString() : null)  + "] Orig Value = [" + (oVal != null ? oVal.ToString() : null) + "].", "Undo");
                    if(_fieldLead != null && _fieldLead != (ProxyArchBase.ObjectBase)oVal)
                    {
                        _fieldLead.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    ProxyArchBase.ObjectBase previousLead = this._fieldLead;
                    _fieldLead = (ProxyArchBase.ObjectBase)oVal;
                    if(_fieldLead != null)
                    {
                        _fieldLead.SetParent(this, false, true);
                        _fieldLead.AddToServerObjectSubObjectCache(this);
                    }
                    oVal = previousLead;
                    break;
                case PropertyId.Group_OffsetZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProp.ToString() + "] Value ] [" + this._fieldOffsetZ.ToString() + "] Orig Value = [" + (oVal != null ? oVal.ToString() : null ) + "].", "Undo");
                    dVal = this._fieldOffsetZ;
                    this._fieldOffsetZ = (double)oVal;
                    oVal = dVal;
                    break;
                default:
                    // Any other id goes to OnCustomUndo, which receives the recorded value.
                    oVal = OnCustomUndo( eProp, oVal ); 
                    break;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }

        /// <summary>
        /// Search order: this object, then the lead itself, then recursively inside the lead, then
        /// OnInternalFindObject; the first hit wins. Example: asking for the lead's own OID returns
        /// the lead without recursing.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                IObject result = null;
                if (_fieldLead != null)
                {
                    if (_fieldLead.OID_Long == nOid)
                    {
                        return _fieldLead;
                    }
                    // The lead is cast to InternalIObject to reach the recursive search. A lead
                    // that does not implement it throws InvalidCastException, which the catch
                    // below logs and rethrows.
                    result = ((InternalIObject)_fieldLead).InternalFindObject(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }
                result = OnInternalFindObject(nOid);
                return result;
            }
            catch(Exception e)
            {
                Logger.DoLog("Group.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw; // don't log it twice
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Same order as InternalFindObject, but the recursion into the lead uses the deep variant.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject result = null;
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldLead != null)
                {
                    if (_fieldLead.OID_Long == nOid)
                    {
                        return _fieldLead;
                    }
                    result = ((InternalIObject)_fieldLead).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                }
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("Group.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw; // don't log it twice
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Unlike the OID searches, this one never compares against this group itself. It asks only
        /// the lead's subtree and then OnInternalFindServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject result = null;
                if (_fieldLead != null)
                {
                    result = ((InternalIObject)_fieldLead).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch(Exception e)
            {
                Logger.DoLog("Group.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw; // don't log it twice
            }
        }

        /// <summary>
        /// nHierarchyLevel is incremented once before either call, so the lead and the hook both
        /// get the caller's level plus one. For example, a call with 2 passes 3. The increment
        /// changes only this method's copy.
        /// </summary>
        public override void InternalGetChildServerObjects( Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                // Resource leads are skipped, so their server objects are never collected through
                // this group.
                if (_fieldLead != null && _fieldLead.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldLead).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("Group.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw; // don't log it twice
            }
        }

        /// <summary>
        /// Adds this group first, then the lead's subtree only when the lead is neither a resource
        /// nor a named object, then whatever the hook adds. This group always comes before its
        /// descendants. Duplicates are not checked.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                if (_fieldLead != null && _fieldLead.IsResourceObject == false && _fieldLead.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldLead).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Group.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw; // don't log it twice
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Returns true when the OID is this group, its lead, or anything inside the lead;
        /// otherwise OnInternalIsReferencedInHierarchy decides the answer.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldLead != null)
                {
                    if (_fieldLead.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldLead).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("Group.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw; // don't log it twice
            }
        }
        #endregion
    } // end Group
} // end Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
