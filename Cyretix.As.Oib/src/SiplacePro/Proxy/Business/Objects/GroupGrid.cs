/*
 * Client-side proxy for a group grid object held by a remote service. Each creating constructor
 * and property setter sends its change through the channel from GetChannel and then mirrors it in
 * a private field. Every remote call runs in the same loop under LockObject: check SessionInstance
 * liveness, call the service, and on CommunicationException or SocketException let
 * ReliableChannelHelper adjust the retry count; any other exception is logged and rethrown.
 * LoadData is the single path that copies a data contract into the fields, the GroupGridsMissing
 * list and the Lead sub-object. Scalar setters record old values with RollbackManager for
 * IUndo.Undo, and server notifications come in through the Process*Notification methods.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using DataContractBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using DataContractArchObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using DataContractArchNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using ServiceContract = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGroupGrid;
    
    
    ///<Summary>
    ///
    ///</Summary>
    [Serializable()]
    public sealed class GroupGrid : NonServerObjectBase, IDeserializationCallback,IProxy, IUndo
    {
        
        
        #region Fields
        /// <summary>
        /// Angle in radians, as last loaded from or sent to the service. AngleDegrees reads and
        /// writes this same value through a conversion, so the class keeps only one stored angle.
        /// </summary>
        private double _fieldAngle;
        
        /// <summary>
        /// X offset in mm. The setter writes it only after the service accepts the new value;
        /// LoadData, update notifications and Undo can also overwrite it.
        /// </summary>
        private double _fieldOffsetX;
        
        /// <summary>
        /// Y offset in mm. It is kept in step with the service the same way as the X offset: setter
        /// after a successful call, LoadData, update notifications and Undo.
        /// </summary>
        private double _fieldOffsetY;
        
        /// <summary>
        /// The initial 0.5 matches the DefaultValue on GroupPitch. It only lasts until LoadData or
        /// an update notification overwrites it. This matters for the internal constructors that
        /// build an object without calling LoadData, because they keep this value until the server
        /// sends one.
        /// </summary>
        private double _fieldGroupPitch = 0.5;
        
        /// <summary>
        /// Holds the GroupGridMissing children. It stays null until LoadData or one of the internal
        /// sub-object constructors creates it, and LoadData treats null as the first load: it
        /// builds the list and fills it, and on later loads it syncs the existing list instead.
        /// </summary>
        private ListProxy<GroupGridMissing> _fieldGroupGridsMissing;
        
        /// <summary>
        /// The initial 0.75 matches the DefaultValue on Pitch and holds only until data or an
        /// update notification arrives from the service.
        /// </summary>
        private double _fieldPitch = 0.75;
        
        /// <summary>
        /// The initial 0.15 matches the DefaultValue on PitchLimitError. Like the other
        /// initializers, it is seen only by objects that have not yet loaded server data.
        /// </summary>
        private double _fieldPitchLimitError = 0.15;
        
        /// <summary>
        /// The initial 0.15 matches the DefaultValue on PitchLimitErrorY. It is replaced by
        /// LoadData, by the setter or by a GroupGrid_PitchLimitErrorY update packet.
        /// </summary>
        private double _fieldPitchLimitErrorY = 0.15;
        
        /// <summary>
        /// Starts as true, matching the DefaultValue on SymetricalPitchLimits, until server data
        /// replaces it.
        /// </summary>
        private bool _fieldSymetricalPitchLimits = true;
        
        /// <summary>
        /// Alignment value. Its RangeValue attribute is 0 to 9999. It starts at the int default of
        /// 0 until LoadData runs.
        /// </summary>
        private int _fieldAlignment;
        
        /// <summary>
        /// Kept as the proxy enum but exchanged with the service as an int. LoadData, the setter
        /// and the LeadType update packet all convert through (int).
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType _fieldLeadType;
        
        /// <summary>
        /// Holds whichever lead object is current, typed as ObjectBase because it can be any of the
        /// twelve types named in the UnionType attribute on Lead. It is null when the service
        /// reports no lead.
        /// </summary>
        private ObjectBase _fieldLead;
        
        private double _fieldOffsetZ;
        #endregion
        #region Constructors

        /// <summary>
        /// Creates a new group grid on the service with the given initial values, using the
        /// parameterless base constructor and so the default session. A null argument leaves that
        /// member of the data contract at the contract object's own initial value, so only the
        /// supplied values are sent.
        /// </summary>
        [ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use GroupGrid(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public GroupGrid(double? dAngle, double? dOffsetX, double? dOffsetY, double? dGroupPitch, double? dPitch, double? dPitchLimitError, double? dOffsetZ, double? dPitchLimitErrorY, bool? bSymetricalPitchLimits, int? nAlignment, LeadType? objLeadType, ObjectBase objLead) :
                base()
        {
            // The debug check keeps the log call from running when debug logging is off. The
            // message is a fixed string, so no argument values are formatted into it.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupGrid(dAngle,dOffsetX,dOffsetY,dGroupPitch,dPitch,dPitchLimitError,dOffsetZ,dPitchLimitErrorY,bSymetricalPitchLimits,nAlignment,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
            }

            // The scope is committed only after the retry loop ends. If an exception escapes, the
            // using block disposes the scope without calling Commit.
            using(TransactionScope scope = new TransactionScope( SessionInstance ) )
            {
                // Counts attempts for this one call. ForceCheckAlive and HandleCommunicationError
                // receive it by reference, so they decide how it moves toward
                // SessionInstance.MaxNumberOfRetryAttempts.
                int nRetry = 0;
                // The lock on LockObject is held across all attempts, so other locked calls on
                // this object cannot run between a failed attempt and its retry.
                lock( LockObject )
                {
                    // The loop ends by break on success, by a rethrown exception, or when nRetry,
                    // as changed by the helpers, reaches MaxNumberOfRetryAttempts.
                    while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            // While the session is still initializing, the call goes ahead even if
                            // IsServiceAlive is false, so no reconnect is attempted during
                            // initialization.
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // The first attempt failed on a fatal error so try to re-establish a new session
                                // (if it works) and start the original attempt over again.
                                ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                // The continue goes back to the loop test, so the nRetry value
                                // left by ForceCheckAlive decides whether another attempt is made.
                                continue;
                            }
                
                            // A fresh data contract is built on every attempt, so a retry never
                            // sends values left over from an earlier failed attempt.
                            DataContractBizObjects.GroupGrid objData = new DataContractBizObjects.GroupGrid();
                            if (dAngle.HasValue)
                            {
                                objData.Angle = dAngle.Value;
                            }
                            if (dOffsetX.HasValue)
                            {
                                objData.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY.HasValue)
                            {
                                objData.OffsetY = dOffsetY.Value;
                            }
                            if (dGroupPitch.HasValue)
                            {
                                objData.GroupPitch = dGroupPitch.Value;
                            }
                            if (dPitch.HasValue)
                            {
                                objData.Pitch = dPitch.Value;
                            }
                            if (dPitchLimitError.HasValue)
                            {
                                objData.PitchLimitError = dPitchLimitError.Value;
                            }
                            if (dOffsetZ.HasValue)
                            {
                                objData.OffsetZ = dOffsetZ.Value;
                            }
                            if (dPitchLimitErrorY.HasValue)
                            {
                                objData.PitchLimitErrorY = dPitchLimitErrorY.Value;
                            }
                            if (bSymetricalPitchLimits.HasValue)
                            {
                                objData.SymetricalPitchLimits = bSymetricalPitchLimits.Value;
                            }
                            if (nAlignment.HasValue)
                            {
                                objData.Alignment = nAlignment.Value;
                            }
                            if (objLeadType.HasValue)
                            {
                                // The lead type goes over the wire as its integer value in
                                // LeadType_Int.
                                objData.LeadType_Int = (int)objLeadType.Value;
                            }
                            // Only the lead's OID is sent, wrapped in a bare architecture
                            // ObjectBase contract. With no lead, Lead is set to null explicitly so
                            // the service receives no lead reference.
                            if (objLead != null)
                            {
                                objData.Lead = new DataContractArchObjects.ObjectBase();
                                objData.Lead.OID_Long = (long) ((ProxyArch.ObjectBase)objLead).OID_Long;
                            }
                            else
                            {
                                objData.Lead = null;
                            }

                            // The service creates the object and returns its full data. LoadData
                            // then sets the OID, the fields, the GroupGridsMissing list and the
                            // Lead from that reply, so local state reflects what the server
                            // stored, not just the arguments.
                            LoadData( GetChannel().CreateWithInitialData(objData) );
                            // Success marks the service alive again, so later calls skip the
                            // ForceCheckAlive path.
                            SessionInstance.IsServiceAlive = true;
                            // The break leaves the loop so the scope can be committed below.
                            break;
                        }
                        catch( CommunicationException ex )
                        {
                            // Transport failures do not propagate here. The helper updates nRetry
                            // through ref and the loop tries again while the count is below the
                            // limit.
                            ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                        }
                        catch( SocketException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                        }
                        catch(Exception ex)
                        {
                            // Any other exception is logged at error level and rethrown unchanged,
                            // which leaves the scope uncommitted.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid(double? dAngle,double? dOffsetX,double? dOffsetY,double? dGroupPitch,double? dPitch,double? dPitchLimitError,double? dOffsetZ,double? dPitchLimitErrorY,bool? bSymetricalPitchLimits,int? nAlignment,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Commit runs whenever the loop ends without an exception. That includes the loop
                // ending because nRetry reached the limit.
                scope.Commit();
            }
        }


        /// <summary>
        /// Same creation sequence as the obsolete overload, but the base constructor receives the
        /// given session. SessionInstance, the channel and the transaction scope therefore all
        /// belong to that session, which is needed when more than one adapter is connected.
        /// </summary>
        public GroupGrid(double? dAngle, double? dOffsetX, double? dOffsetY, double? dGroupPitch, double? dPitch, double? dPitchLimitError, double? dOffsetZ, double? dPitchLimitErrorY, bool? bSymetricalPitchLimits, int? nAlignment, LeadType? objLeadType, ObjectBase objLead, Session session) :
                base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupGrid(dAngle,dOffsetX,dOffsetY,dGroupPitch,dPitch,dPitchLimitError,dOffsetZ,dPitchLimitErrorY,bSymetricalPitchLimits,nAlignment,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
            }

            using(TransactionScope scope = new TransactionScope( SessionInstance ) )
            {
                int nRetry = 0;
                lock( LockObject )
                {
                    while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            // The same liveness rule applies here: the reconnect path is skipped
                            // while the session is initializing.
                            if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // The first attempt failed on a fatal error so try to re-establish a new session
                                // (if it works) and start the original attempt over again.
                                ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                continue;
                            }
                
                            DataContractBizObjects.GroupGrid objData = new DataContractBizObjects.GroupGrid();
                            if (dAngle.HasValue)
                            {
                                objData.Angle = dAngle.Value;
                            }
                            if (dOffsetX.HasValue)
                            {
                                objData.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY.HasValue)
                            {
                                objData.OffsetY = dOffsetY.Value;
                            }
                            if (dGroupPitch.HasValue)
                            {
                                objData.GroupPitch = dGroupPitch.Value;
                            }
                            if (dPitch.HasValue)
                            {
                                objData.Pitch = dPitch.Value;
                            }
                            if (dPitchLimitError.HasValue)
                            {
                                objData.PitchLimitError = dPitchLimitError.Value;
                            }
                            if (dOffsetZ.HasValue)
                            {
                                objData.OffsetZ = dOffsetZ.Value;
                            }
                            if (dPitchLimitErrorY.HasValue)
                            {
                                objData.PitchLimitErrorY = dPitchLimitErrorY.Value;
                            }
                            if (bSymetricalPitchLimits.HasValue)
                            {
                                objData.SymetricalPitchLimits = bSymetricalPitchLimits.Value;
                            }
                            if (nAlignment.HasValue)
                            {
                                objData.Alignment = nAlignment.Value;
                            }
                            if (objLeadType.HasValue)
                            {
                                objData.LeadType_Int = (int)objLeadType.Value;
                            }
                            if (objLead != null)
                            {
                                objData.Lead = new DataContractArchObjects.ObjectBase();
                                objData.Lead.OID_Long = (long) ((ProxyArch.ObjectBase)objLead).OID_Long;
                            }
                            else
                            {
                                objData.Lead = null;
                            }

                            // The reply from CreateWithInitialData replaces any local defaults
                            // through LoadData, including the OID used by every later call.
                            LoadData( GetChannel().CreateWithInitialData(objData) );
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch( CommunicationException ex )
                        {
                            // A communication failure on the explicit session is handed to the
                            // helper with that same session, so reconnect and retry act on it and
                            // not on a default session.
                            ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                        }
                        catch( SocketException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                        }
                        catch(Exception ex)
                        {
                            // Logged with the full overload signature so it can be told apart from
                            // the other constructors in the log, then rethrown.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid(double? dAngle,double? dOffsetX,double? dOffsetY,double? dGroupPitch,double? dPitch,double? dPitchLimitError,double? dOffsetZ,double? dPitchLimitErrorY,bool? bSymetricalPitchLimits,int? nAlignment,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Reached after a successful break, or when the retry count ran out without an
                // exception.
                scope.Commit();
            }
        }

        /// <summary>
        /// Shorter obsolete overload without PitchLimitErrorY, SymetricalPitchLimits and Alignment.
        /// Those contract members keep the data contract object's initial values when sent to the
        /// service.
        /// </summary>
        [ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use GroupGrid(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public GroupGrid(double? dAngle, double? dOffsetX, double? dOffsetY, double? dGroupPitch, double? dPitch, double? dPitchLimitError, double? dOffsetZ, LeadType? objLeadType, ObjectBase objLead) :
                base()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupGrid(dAngle,dOffsetX,dOffsetY,dGroupPitch,dPitch,dPitchLimitError,dOffsetZ,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
            }

            using(TransactionScope scope = new TransactionScope( SessionInstance ) )
            {
                int nRetry = 0;
                lock( LockObject )
                {
                    while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive )
                            {
                                // The first attempt failed on a fatal error so try to re-establish a new session
                                // (if it works) and start the original attempt over again.
                                ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                continue;
                            }
                
                            // Built fresh on every attempt, as in the longer overloads.
                            DataContractBizObjects.GroupGrid objData = new DataContractBizObjects.GroupGrid();
                            if (dAngle.HasValue)
                            {
                                objData.Angle = dAngle.Value;
                            }
                            if (dOffsetX.HasValue)
                            {
                                objData.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY.HasValue)
                            {
                                objData.OffsetY = dOffsetY.Value;
                            }
                            if (dGroupPitch.HasValue)
                            {
                                objData.GroupPitch = dGroupPitch.Value;
                            }
                            if (dPitch.HasValue)
                            {
                                objData.Pitch = dPitch.Value;
                            }
                            if (dPitchLimitError.HasValue)
                            {
                                objData.PitchLimitError = dPitchLimitError.Value;
                            }
                            if (dOffsetZ.HasValue)
                            {
                                objData.OffsetZ = dOffsetZ.Value;
                            }
                            if (objLeadType.HasValue)
                            {
                                objData.LeadType = (DataContractBizTypes.LeadType)objLeadType.Value;
                            }
                            if (objLead != null)
                            {
                                objData.Lead = new DataContractArchObjects.ObjectBase();
                                objData.Lead.OID_Long = (long) ((ProxyArch.ObjectBase)objLead).OID_Long;
                            }
                            else
                            {
                                objData.Lead = null;
                            }

                            // The server's reply is loaded into this proxy, so its OID and values
                            // come from the service.
                            LoadData( GetChannel().CreateWithInitialData(objData) );
                            break;
                        }
                        catch( CommunicationException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                        }
                        catch( SocketException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                        }
                        catch(Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid(double? dAngle,double? dOffsetX,double? dOffsetY,double? dGroupPitch,double? dPitch,double? dPitchLimitError,double? dOffsetZ,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Session-bound form of the shorter overload. It sends the same subset of values through
        /// the channel of the given session.
        /// </summary>
        public GroupGrid(double? dAngle, double? dOffsetX, double? dOffsetY, double? dGroupPitch, double? dPitch, double? dPitchLimitError, double? dOffsetZ, LeadType? objLeadType, ObjectBase objLead, Session session) :
                base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupGrid(dAngle,dOffsetX,dOffsetY,dGroupPitch,dPitch,dPitchLimitError,dOffsetZ,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
            }

            using(TransactionScope scope = new TransactionScope( SessionInstance ) )
            {
                int nRetry = 0;
                lock( LockObject )
                {
                    while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                    {
                        try
                        {
                            if( !SessionInstance.IsServiceAlive )
                            {
                                // The first attempt failed on a fatal error so try to re-establish a new session
                                // (if it works) and start the original attempt over again.
                                ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                continue;
                            }
                
                            DataContractBizObjects.GroupGrid objData = new DataContractBizObjects.GroupGrid();
                            if (dAngle.HasValue)
                            {
                                objData.Angle = dAngle.Value;
                            }
                            if (dOffsetX.HasValue)
                            {
                                objData.OffsetX = dOffsetX.Value;
                            }
                            if (dOffsetY.HasValue)
                            {
                                objData.OffsetY = dOffsetY.Value;
                            }
                            if (dGroupPitch.HasValue)
                            {
                                objData.GroupPitch = dGroupPitch.Value;
                            }
                            if (dPitch.HasValue)
                            {
                                objData.Pitch = dPitch.Value;
                            }
                            if (dPitchLimitError.HasValue)
                            {
                                objData.PitchLimitError = dPitchLimitError.Value;
                            }
                            if (dOffsetZ.HasValue)
                            {
                                objData.OffsetZ = dOffsetZ.Value;
                            }
                            if (objLeadType.HasValue)
                            {
                                // The lead type goes over the wire as its integer value.
                                objData.LeadType_Int = (int)objLeadType.Value;
                            }
                            if (objLead != null)
                            {
                                objData.Lead = new DataContractArchObjects.ObjectBase();
                                objData.Lead.OID_Long = (long) ((ProxyArch.ObjectBase)objLead).OID_Long;
                            }
                            else
                            {
                                objData.Lead = null;
                            }

                            // LoadData fills the proxy from the created object the service
                            // returns.
                            LoadData( GetChannel().CreateWithInitialData(objData) );
                            break;
                        }
                        catch( CommunicationException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                        }
                        catch( SocketException ex )
                        {
                            ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                        }
                        catch(Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid(double? dAngle,double? dOffsetX,double? dOffsetY,double? dGroupPitch,double? dPitch,double? dPitchLimitError,double? dOffsetZ,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>
        /// Delegates to the twelve-argument obsolete constructor with Alignment passed as null, so
        /// the creation logic is not repeated and Alignment keeps the contract's initial value.
        /// </summary>
        [ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use GroupGrid(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public GroupGrid(double? dAngle, double? dOffsetX, double? dOffsetY, double? dGroupPitch, double? dPitch, double? dPitchLimitError, double? dOffsetZ, double? dPitchLimitErrorY, bool? bSymetricalPitchLimits, LeadType? objLeadType, ObjectBase objLead) :
                this(dAngle, dOffsetX, dOffsetY, dGroupPitch, dPitch, dPitchLimitError, dOffsetZ,
                dPitchLimitErrorY, bSymetricalPitchLimits, (int?)null, objLeadType, objLead)
        {
        }

        /// <summary>
        /// Session-bound counterpart that delegates with a null Alignment to the twelve-argument
        /// session constructor.
        /// </summary>
        public GroupGrid(double? dAngle, double? dOffsetX, double? dOffsetY, double? dGroupPitch, double? dPitch, double? dPitchLimitError, double? dOffsetZ, double? dPitchLimitErrorY, bool? bSymetricalPitchLimits, LeadType? objLeadType, ObjectBase objLead, Session session) :
                this(dAngle, dOffsetX, dOffsetY, dGroupPitch, dPitch, dPitchLimitError, dOffsetZ,
                dPitchLimitErrorY, bSymetricalPitchLimits, (int?)null, objLeadType, objLead, session)
        {
        }

        // Completes the deserialization process.
        void IDeserializationCallback.OnDeserialization(object sender)
		{
            // Always called first in the callback
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Register ourselves in the ResourceObjectCache if we are a static non-server object
            if (_session != null && IsResourceObject)
            {
                // Resource objects go into the session's static non-server cache under OID_Long,
                // the same registration LoadData makes at its end. _session is checked first
                // because it is used directly here.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Always called last in the callback
            SetParentsAfterDeserialization();
		}

        /// <summary>
        /// Creates an empty group grid on the service with the default session. Unlike the
        /// constructors with initial values, this one runs its retry loop without a
        /// TransactionScope.
        /// </summary>
        [ObsoleteAttribute("This constructor only works when connecting to one SPI adapter. Please use GroupGrid(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public GroupGrid() :
                base()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupGrid()");
            }

            int nRetry = 0;
            lock( LockObject )
            {
                while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // The first attempt failed on a fatal error so try to re-establish a new session
                            // (if it works) and start the original attempt over again.
                            ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                            continue;
                        }
                
                        // Create takes no arguments, so every member comes from whatever the
                        // service returns, and LoadData copies it in.
                        LoadData( GetChannel().Create() );
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch( CommunicationException ex )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                    }
                    catch( SocketException ex )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                    }
                    catch(Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }

        }


        /// <summary>
        /// Session-bound counterpart of the parameterless constructor. The object is created on the
        /// given session's service.
        /// </summary>
        public GroupGrid(Session session) :
                base(session)
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupGrid()");
            }

            int nRetry = 0;
            lock( LockObject )
            {
                while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // The first attempt failed on a fatal error so try to re-establish a new session
                            // (if it works) and start the original attempt over again.
                            ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                            continue;
                        }
                
                        // The created object's data, including its OID, is loaded from the service
                        // reply.
                        LoadData( GetChannel().Create() );
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch( CommunicationException ex )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                    }
                    catch( SocketException ex )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                    }
                    catch(Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }

        }


        /// <summary>
        /// Wraps data the service already returned as a child of parent, with no remote call.
        /// SetParent runs before LoadData, and registration in the parent's sub-object cache comes
        /// last, once the OID has been set.
        /// </summary>
        internal GroupGrid(DataContractBizObjects.GroupGrid data, IObject parent, Session session) :
                base(session)
        {
            SetParent( parent, true, true );
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the constructor above, but it calls SetParent with a different second argument
        /// and stores the association id. OnUpdatedAssociation later sends that id to the service.
        /// </summary>
        internal GroupGrid(DataContractBizObjects.GroupGrid data, IObject parent, AssociationId aid, Session session) :
                base(session)
        {
            SetParent( parent, false, true );
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the object from a server create notification without calling LoadData. Fields
        /// keep their initializer defaults unless the embedded update notification overwrites them.
        /// </summary>
        internal GroupGrid(IObject parent, DataContractArchNotifications.NotificationCreateSubObject notificationCreate, Session session) :
                base(session, notificationCreate)
        {
            
            SetParent( parent, false, true );

            UpdateObjectType( ObjectType.GroupGrid );

            // A create notification may carry initial values. They are applied through the same
            // packet handling used for later updates.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // The list is tied to the GroupGridsMissing association, and its five change handlers
            // are attached so that every later add, remove, clear, swap or move is sent to the
            // service.
            _fieldGroupGridsMissing = new ListProxy<GroupGridMissing>( SessionInstance, this, AssociationId.GroupGrid_m_spGroupGridsMissing, false, false );
            _fieldGroupGridsMissing.ListAdding += OnGroupGridsMissingAdding;
            _fieldGroupGridsMissing.ListRemoving += OnGroupGridsMissingRemoving;
            _fieldGroupGridsMissing.ListClearing += OnGroupGridsMissingClearing;
            _fieldGroupGridsMissing.ListSwapping += OnGroupGridsMissingSwapping;
            _fieldGroupGridsMissing.ListMoving += OnGroupGridsMissingMoving;

            // Marked loaded even though LoadData never ran, so a later LoadData on a resource
            // object will return early.
            IsLoaded = true;

            // Registered in the parent's sub-object cache only after the object is fully set up.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty child under parent for the given association, with no server data and
        /// no remote call. Scalar fields keep their initializer defaults, such as 0.5 for
        /// GroupPitch and 0.75 for Pitch.
        /// </summary>
        internal GroupGrid(IObject parent, AssociationId aid, Session session) :
                base(session)
        {
            SetParent( parent, false, true );

            UpdateObjectType( ObjectType.GroupGrid );

            _fieldGroupGridsMissing = new ListProxy<GroupGridMissing>( SessionInstance, this, AssociationId.GroupGrid_m_spGroupGridsMissing, false, false );
            _fieldGroupGridsMissing.ListAdding += OnGroupGridsMissingAdding;
            _fieldGroupGridsMissing.ListRemoving += OnGroupGridsMissingRemoving;
            _fieldGroupGridsMissing.ListClearing += OnGroupGridsMissingClearing;
            _fieldGroupGridsMissing.ListSwapping += OnGroupGridsMissingSwapping;
            _fieldGroupGridsMissing.ListMoving += OnGroupGridsMissingMoving;

            // The association id is stored so OnUpdatedAssociation can report it to the service.
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Runs after the Name setter commits. When the grandparent is a DIPF, it reloads that DIPF
        /// and registers it for reload on rollback, so the name change is reflected in the
        /// grandparent's cached state.
        /// </summary>
        private void OnBusinessRuleCheckSetName()
        {
            // Both levels are checked for null because a detached object or a direct child of the
            // root has no grandparent. In those cases nothing is reloaded.
            if (Parent != null && Parent.Parent != null)
            {
                DIPF dipf = Parent.Parent as DIPF;
                if (dipf != null)
                {
                    dipf.Reload();
                    // Registering the DIPF means a rollback of the session reloads it again, so it
                    // does not keep a name the rollback undid.
                    SessionInstance.RequiresReloadOnRollback(dipf);
                }
            }
        }

        /// <summary>
        /// Runs after the NumberOfLeads setter commits. The service may change other members as a
        /// result, so the whole object is reloaded and marked to reload again on rollback.
        /// </summary>
        private void OnBusinessRuleCheckSetNumberOfLeads()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Runs after the NumberOfGroups setter commits. It reloads this object and registers it
        /// for reload on rollback, the same as for the lead count.
        /// </summary>
        private void OnBusinessRuleCheckSetNumberOfGroups()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Runs after the Lead setter commits. It reloads so that the fields and lead data match
        /// the server, and registers the object for reload on rollback.
        /// </summary>
        private void OnBusinessRuleCheckSetLead()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Runs after the LeadType setter commits. The reload picks up any lead object the service
        /// replaced because of the new type.
        /// </summary>
        private void OnBusinessRuleCheckSetLeadType()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        /// <summary>
        /// Entry point used when a caller holds data only as the architecture base type. Data of
        /// any other contract type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(DataContractArchObjects.ObjectBase data)
		{
			var objectData = data as DataContractBizObjects.GroupGrid;
            if (objectData != null)
			{
				LoadData(objectData);
			}
		}

		/// <summary>
		/// Copies a GroupGrid data contract into this proxy under LockObject. It resolves the OID,
		/// fills the base, caches the object, sets the scalar fields, syncs the GroupGridsMissing
		/// list and the lead, and sets IsLoaded to true only at the end.
		/// </summary>
		internal void LoadData(DataContractBizObjects.GroupGrid data)
        {
            lock ( LockObject )
            {
                // A resource object that is already loaded is never reloaded, so repeated LoadData
                // or Reload calls leave its fields as they are.
                if( IsLoaded && IsResourceObject )
                {
                  return;
                }
                // This log call is not guarded by IsDebugEnabled, so it runs on every load.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog( "Loading GroupGrid with OID: {0}", data.OID_Long );
                
                // IsLoaded stays false for the whole load, so other code can tell that the object
                // is partly filled.
                IsLoaded = false;

                // A negative OID is a temporary id that the session may already have mapped to a
                // server id. For example, if MapOids maps -5 to 1234, the data is rewritten to
                // 1234 before SetOid runs. An unmapped negative id is kept as it is.
                if(data.OID_Long < 0 &&
                    SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[(long)data.OID_Long];
                }
                SetOid(data.OID_Long);

                // The base class loads its shared members from the same data before the
                // GroupGrid-specific fields are copied.
                base.LoadData(data);

                // The object is cached under the resolved OID, so lookups by that OID find this
                // instance.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated( OID_Long, this );

                _fieldAngle = (double)(data.Angle);
                _fieldOffsetX = (double)(data.OffsetX);
                _fieldOffsetY = (double)(data.OffsetY);
                _fieldGroupPitch = (double)(data.GroupPitch);
                _fieldPitch = (double)(data.Pitch);
                _fieldPitchLimitError = (double)(data.PitchLimitError);
                _fieldPitchLimitErrorY = (double)(data.PitchLimitErrorY);
                _fieldSymetricalPitchLimits = (bool)(data.SymetricalPitchLimits);
                _fieldAlignment = (int)(data.Alignment);
                // The wire value is an int and is cast straight to the enum. A value with no
                // matching enum member is still stored.
                _fieldLeadType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType)(data.LeadType_Int);
                _fieldOffsetZ = (double)(data.OffsetZ);
                // A null list means this is the first load. Later loads keep the same list
                // instance and sync its contents, so references to GroupGridsMissing held
                // elsewhere stay valid.
                if( _fieldGroupGridsMissing == null )
                {
                    // A resource object gets a list without an association id and without change
                    // handlers, so edits to it are not sent to the service.
                    if( IsResourceObject )
                    {
                        _fieldGroupGridsMissing = new ListProxy<GroupGridMissing>( SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldGroupGridsMissing = new ListProxy<GroupGridMissing>( SessionInstance, this, AssociationId.GroupGrid_m_spGroupGridsMissing, false, false );
                        _fieldGroupGridsMissing.ListAdding += OnGroupGridsMissingAdding;
                        _fieldGroupGridsMissing.ListRemoving += OnGroupGridsMissingRemoving;
                        _fieldGroupGridsMissing.ListClearing += OnGroupGridsMissingClearing;
                        _fieldGroupGridsMissing.ListSwapping += OnGroupGridsMissingSwapping;
                        _fieldGroupGridsMissing.ListMoving += OnGroupGridsMissingMoving;
                    }
                    // A null list in the data leaves the new list empty.
                    if( data.GroupGridsMissing != null )
                    {
                        foreach( DataContractBizObjects.GroupGridMissing xsdGroupGridsMissing in data.GroupGridsMissing )
                        {
                            // Each entry becomes an existing cached proxy or a new one, bound to
                            // this list and the GroupGridsMissing association.
                            GroupGridMissing item = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizObjects.GroupGridMissing, GroupGridMissing>(
                                SessionInstance, xsdGroupGridsMissing, _fieldGroupGridsMissing, AssociationId.GroupGrid_m_spGroupGridsMissing);
                            _fieldGroupGridsMissing.AddInternal( item );
                        }
                    }
                }
                else
                {
                    if( data.GroupGridsMissing != null )
                    {
                        // Maps positions in the incoming data to list items that can be reused.
                        Dictionary<long, GroupGridMissing> indexesAndObjectsToReuse = CollectionHelper.GetNewIndexesAndObjects<DataContractBizObjects.GroupGridMissing, GroupGridMissing>( _fieldGroupGridsMissing, data.GroupGridsMissing);

                        // Example: with three incoming entries and reuse keys 0 and 2, the items
                        // at 0 and 2 are reloaded in place and entry 1 is fetched or created.
                        // newData then holds three items in server order.
                        List<GroupGridMissing> newData = new List<GroupGridMissing>(data.GroupGridsMissing.Count);
                        int i = 0;
                        foreach( DataContractBizObjects.GroupGridMissing xsdGroupGridsMissing in data.GroupGridsMissing )
                        {
                            GroupGridMissing item = null;
                            // The counter i must track the position in data.GroupGridsMissing,
                            // because the reuse keys are indexes into the incoming sequence.
                            if(indexesAndObjectsToReuse.ContainsKey(i))
                            {
                                item = indexesAndObjectsToReuse[i];
                                item.LoadData(xsdGroupGridsMissing);
                            }
                            else
                            {
                                item = ObjectInstanceHelper.GetOrCreateNonserver<DataContractBizObjects.GroupGridMissing, GroupGridMissing>(
                                    SessionInstance, xsdGroupGridsMissing, _fieldGroupGridsMissing, AssociationId.GroupGrid_m_spGroupGridsMissing);
                            }
                            
                            newData.Add( item );
                            ++i;
                        }
                        // The list is replaced by the new sequence in one internal sync rather
                        // than by individual list operations.
                        _fieldGroupGridsMissing.SyncInternal( newData );
                    }
                    else
                    {
                        // A null list from the server empties the existing local list.
                        _fieldGroupGridsMissing.ClearInternal();
                    }
                }
                // The lead is resolved by the type code the server sends. Each block below checks
                // for one lead type, so at most one block matches. A code that matches none of
                // them leaves _fieldLead as it was.
                if( data.Lead != null )
                {
                    if ((int)data.Lead.ObjectType_Int == 209) // LeadBallCircle
                    {
                        // When the current lead has the same OID, the existing instance is
                        // reloaded in place, so references to it stay valid. Otherwise a cached or
                        // new instance of the matching type replaces it.
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadBallCircle)data.Lead);
                        }
                        else
                        {
                            // GetOrCreateUnion returns the proxy for this OID, creating one with
                            // this object as its parent if none exists, and casts the data to the
                            // concrete contract type.
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadBallCircle, LeadBallCircle>(SessionInstance, (DataContractBizObjects.LeadBallCircle)data.Lead, this);
                        }
                    }
                    if ((int)data.Lead.ObjectType_Int == 89) // LeadGullwing
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadGullwing)data.Lead);
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadGullwing, LeadGullwing>(SessionInstance, (DataContractBizObjects.LeadGullwing)data.Lead, this);
                        }
                    }
                    if ((int)data.Lead.ObjectType_Int == 99) // LeadJBend
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadJBend)data.Lead);
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadJBend, LeadJBend>(SessionInstance, (DataContractBizObjects.LeadJBend)data.Lead, this);
                        }
                    }
                    if ((int)data.Lead.ObjectType_Int == 158) // LeadWraparound
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadWraparound)data.Lead);
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadWraparound, LeadWraparound>(SessionInstance, (DataContractBizObjects.LeadWraparound)data.Lead, this);
                        }
                    }
                    if ((int)data.Lead.ObjectType_Int == 252) // LeadBlob
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadBlob)data.Lead);
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadBlob, LeadBlob>(SessionInstance, (DataContractBizObjects.LeadBlob)data.Lead, this);
                        }
                    }
                    if ((int)data.Lead.ObjectType_Int == 250) // LeadColumn
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadColumn)data.Lead);
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadColumn, LeadColumn>(SessionInstance, (DataContractBizObjects.LeadColumn)data.Lead, this);
                        }
                    }
                    if ((int)data.Lead.ObjectType_Int == 257) // LeadCorner
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadCorner)data.Lead);
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadCorner, LeadCorner>(SessionInstance, (DataContractBizObjects.LeadCorner)data.Lead, this);
                        }
                    }
                    if ((int)data.Lead.ObjectType_Int == 251) // LeadPolygonCircle
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadPolygonCircle)data.Lead);
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadPolygonCircle, LeadPolygonCircle>(SessionInstance, (DataContractBizObjects.LeadPolygonCircle)data.Lead, this);
                        }
                    }
                    if ((int)data.Lead.ObjectType_Int == 276) // LeadCenteringPin
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadCenteringPin)data.Lead);
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadCenteringPin, LeadCenteringPin>(SessionInstance, (DataContractBizObjects.LeadCenteringPin)data.Lead, this);
                        }
                    }
                    if ((int)data.Lead.ObjectType_Int == 318) // LeadRectangle
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadRectangle)data.Lead);
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadRectangle, LeadRectangle>(SessionInstance, (DataContractBizObjects.LeadRectangle)data.Lead, this);
                        }
                    }
                    if ((int)data.Lead.ObjectType_Int == 393) // LeadPinRectangle
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadPinRectangle)data.Lead);
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadPinRectangle, LeadPinRectangle>(SessionInstance, (DataContractBizObjects.LeadPinRectangle)data.Lead, this);
                        }
                    }
                    if ((int)data.Lead.ObjectType_Int == 394) // LeadPinRound
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            _fieldLead.LoadDataFromBase((DataContractBizObjects.LeadPinRound)data.Lead);
                        }
                        else
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateUnion<DataContractBizObjects.LeadPinRound, LeadPinRound>(SessionInstance, (DataContractBizObjects.LeadPinRound)data.Lead, this);
                        }
                    }
                }
                else
                {
                    // No lead in the data clears the local lead reference.
                    _fieldLead = null;
                }

                // Only resource objects are added to the static non-server cache. The
                // newly-created cache registration above applies to every object.
                if( IsResourceObject )
                {
                    SessionInstance.ObjectCache.AddStaticNonServer( OID_Long, this );
                }

                // The object type is fixed to GroupGrid after the base load, whatever that load
                // set.
                UpdateObjectType( ObjectType.GroupGrid );

                // This hook runs while the lock is still held and before IsLoaded becomes true.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches this object's current data from the service by OID, parent id and server object
        /// id, and passes it through LoadData. A resource object that is already loaded ignores the
        /// reply because of the early return in LoadData.
        /// </summary>
        public override void Reload()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupGrid.Reload()");
            }

            int nRetry = 0;
            lock( LockObject )
            {
                while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // The first attempt failed on a fatal error so try to re-establish a new session
                            // (if it works) and start the original attempt over again.
                            ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                            continue;
                        }
                
                        DataContractBizObjects.GroupGrid obj = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData( obj );
                        SessionInstance.IsServiceAlive = true;

                        // Success returns straight from the loop. If the retry count runs out, the
                        // method ends without loading and without an exception.
                        return;
                    }
                    catch( CommunicationException ex )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                    }
                    catch( SocketException ex )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                    }
                    catch(Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Runs when an item is added to GroupGridsMissing and sends the item's OID to the service
        /// inside a transaction. It returns -1 in every case, so no index is passed back to the
        /// list.
        /// </summary>
        private long OnGroupGridsMissingAdding(object sender, ListChangeArgs args)
        {
            long nIndex = -1;
            using(TransactionScope scope = new TransactionScope( SessionInstance ) )
            {
                // Checked before the transaction and lock are used, so an item from another
                // session is rejected before any remote call is made.
                ValidateObjectSessionInstances(args.Item);
                lock( LockObject )
                {
                    GetChannel().GroupGridsMissingAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((GroupGridMissing)args.Item).OID_Long);
                }
                scope.Commit();
            }
            return nIndex;
        }

        /// <summary>
        /// Sends the item's current position in GroupGridsMissing, found by IndexOf, rather than
        /// its OID. The service therefore removes by index.
        /// </summary>
        private long OnGroupGridsMissingRemoving(object sender, ListChangeArgs args)
        {
            long nIndex = -1;
            using(TransactionScope scope = new TransactionScope( SessionInstance ) )
            {
                lock( LockObject )
                {
                    GetChannel().GroupGridsMissingRemove_Long(OID_Long, ParentId_Long, ServerObjectId, GroupGridsMissing.IndexOf(((GroupGridMissing)args.Item)));
                }
                scope.Commit();
            }
            return nIndex;
        }

        /// <summary>
        /// Asks the service to clear the whole collection with one call, and returns -1.
        /// </summary>
        private long OnGroupGridsMissingClearing(object sender, ListChangeArgs args)
        {
            long nIndex = -1;
            using(TransactionScope scope = new TransactionScope( SessionInstance ) )
            {
                lock( LockObject )
                {
                    GetChannel().GroupGridsMissingClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                }
                scope.Commit();
            }
            return nIndex;
        }

        /// <summary>
        /// Passes the two values from ListChangeArgs straight through to the swap call. This
        /// handler has no retry loop, so a communication failure reaches the list caller.
        /// </summary>
        private long OnGroupGridsMissingSwapping(object sender, ListChangeArgs args)
        {
            long nIndex = -1;
            using(TransactionScope scope = new TransactionScope( SessionInstance ) )
            {
                lock( LockObject )
                {
                    GetChannel().GroupGridsMissingSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return nIndex;
        }

        /// <summary>
        /// Forwards the two ListChangeArgs values to the move call inside a committed transaction,
        /// and returns -1 like the other handlers.
        /// </summary>
        private long OnGroupGridsMissingMoving(object sender, ListChangeArgs args)
        {
            long nIndex = -1;
            using(TransactionScope scope = new TransactionScope( SessionInstance ) )
            {
                lock( LockObject )
                {
                    GetChannel().GroupGridsMissingMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return nIndex;
        }

        #endregion
        #region Properties

        /// <summary>
		/// Assign the angle of rotation (degrees)
		/// </summary>
        [Documentation("Assign the angle of rotation (degrees)")]
        [DefaultValue(0d)]
        public double AngleDegrees
        {
            // Derived on every read from the radian value, so it always follows Angle, including
            // changes from Undo or notifications.
            get
            {
                return Globals.RADTODEG * Angle;
            }
            set
            {
                // Writes through the Angle setter, so the converted radian value is sent to the
                // service with the same equality check, retry and rollback recording.
                Angle = value * Globals.DEGTORAD;
            }
        }

        /// <summary>
		/// Angle as expressed in radians for offset purposes. Default: 0.0
		/// </summary>
        [RangeValue(-3.14159265358979,3.14159265358979)]
        [DefaultValue(0)]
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
                // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so setting
                // either of those again makes no remote call and records no rollback entry.
                if( _fieldAngle.Equals( value ) )
                {
                    return;
                }

                // The scope covers the remote set and the rollback record, and commits only after
                // the loop ends without an exception.
                using(TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
                    int nRetry = 0;
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The first attempt failed on a fatal error so try to re-establish a new session
                                    // (if it works) and start the original attempt over again.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                    continue;
                                }
                    
                                // The service is called first. If it throws, the rollback record
                                // and the field assignment below never run, so local state stays
                                // unchanged.
                                GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                // The old value is recorded only after the service accepted the
                                // new one, so an undo restores what was in place before this
                                // change.
                                RollbackManager.Set(_fieldAngle, PropertyId.GroupGrid_Angle, this);

                                _fieldAngle = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:double Angle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }

            }
        }

        /// <summary>
		/// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
		/// </summary>
        [RangeValue(-300,300)]
        [DefaultValue(0)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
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
                // The RangeValue attribute gives -300 to 300 mm, but this setter sends any value
                // to the service without checking it. An equal value returns early.
                if( _fieldOffsetX.Equals( value ) )
                {
                    return;
                }

                using(TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
                    int nRetry = 0;
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The first attempt failed on a fatal error so try to re-establish a new session
                                    // (if it works) and start the original attempt over again.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                    continue;
                                }
                    
                                // Sent with OID, parent id and server object id, which together
                                // identify this object on the service.
                                GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                // Recorded under GroupGrid_OffsetX, which is the case IUndo.Undo
                                // uses to restore the field.
                                RollbackManager.Set(_fieldOffsetX, PropertyId.GroupGrid_OffsetX, this);

                                _fieldOffsetX = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:double OffsetX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }

            }
        }

        /// <summary>
		/// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
		/// </summary>
        [RangeValue(-300,300)]
        [DefaultValue(0)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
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
                // Equal values skip the call. Otherwise the new Y offset goes to the service
                // before the local field changes.
                if( _fieldOffsetY.Equals( value ) )
                {
                    return;
                }

                using(TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
                    int nRetry = 0;
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The first attempt failed on a fatal error so try to re-establish a new session
                                    // (if it works) and start the original attempt over again.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                    continue;
                                }
                    
                                GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                // Recorded under GroupGrid_OffsetY so that Undo can put the
                                // previous offset back.
                                RollbackManager.Set(_fieldOffsetY, PropertyId.GroupGrid_OffsetY, this);

                                _fieldOffsetY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:double OffsetY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }

            }
        }

        /// <summary>
		/// Spacing between rows of leads in mm's.
		/// </summary>
        [RangeValue(0,300)]
        [DefaultValue(0.5)]
        [Documentation("Spacing between rows of leads in mm's.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double GroupPitch
        {
            get
            {
                return _fieldGroupPitch;
            }
            set
            {
                // An equal value returns without a remote call. The RangeValue attribute of 0 to
                // 300 is not enforced here.
                if( _fieldGroupPitch.Equals( value ) )
                {
                    return;
                }

                using(TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
                    int nRetry = 0;
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The first attempt failed on a fatal error so try to re-establish a new session
                                    // (if it works) and start the original attempt over again.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                    continue;
                                }
                    
                                GetChannel().set_GroupPitch_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                // Recorded under GroupGrid_GroupPitch before the field is
                                // overwritten, so the stored value is the previous pitch.
                                RollbackManager.Set(_fieldGroupPitch, PropertyId.GroupGrid_GroupPitch, this);

                                _fieldGroupPitch = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:double GroupPitch: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }

            }
        }

        /// <summary>
		/// Link to access GroupGridMissing objects, which are used to disable rows or columns of LeadBallCircle objects.
		/// </summary>
        [Documentation("Link to access GroupGridMissing objects, which are used to disable rows or columns of LeadBallCircle objects.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("GroupGridMissing", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.GroupGridMissingCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<GroupGridMissing> GroupGridsMissing
        {
            // Read-only: callers change the collection through the list itself, and for
            // non-resource objects the handlers forward each change to the service. It returns
            // null until the list has been created.
            get
            {
                return _fieldGroupGridsMissing;
            }
        }

        /// <summary>
		/// Spacing of the columns of leads (mm), based on the center of the lead.
		/// </summary>
        [RangeValue(0,300)]
        [DefaultValue(0.75)]
        [Documentation("Spacing of the columns of leads (mm), based on the center of the lead.")]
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
                // Skips equal values. Otherwise it sends the new column pitch and records the old
                // one before updating the field.
                if( _fieldPitch.Equals( value ) )
                {
                    return;
                }

                using(TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
                    int nRetry = 0;
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The first attempt failed on a fatal error so try to re-establish a new session
                                    // (if it works) and start the original attempt over again.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                    continue;
                                }
                    
                                GetChannel().set_Pitch_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                // Recorded under GroupGrid_Pitch for Undo.
                                RollbackManager.Set(_fieldPitch, PropertyId.GroupGrid_Pitch, this);

                                _fieldPitch = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:double Pitch: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }

            }
        }

        /// <summary>
		/// The amount that the pitch can vary by before a error is reported.  For example if a lead is slightly out of position it will be fine if the distance it is off is less than the pitch limit error.
		/// </summary>
        [RangeValue(0,100)]
        [DefaultValue(0.15)]
        [Documentation("The amount that the pitch can vary by before a error is reported.  For example if a lead is slightly out of position it will be fine if the distance it is off is less than the pitch limit error.")]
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
                // Equal values return early. A new tolerance is sent to the service and the old
                // one is kept for rollback.
                if( _fieldPitchLimitError.Equals( value ) )
                {
                    return;
                }

                using(TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
                    int nRetry = 0;
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The first attempt failed on a fatal error so try to re-establish a new session
                                    // (if it works) and start the original attempt over again.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                    continue;
                                }
                    
                                GetChannel().set_PitchLimitError_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                // Recorded under GroupGrid_PitchLimitError so Undo can restore the
                                // previous tolerance.
                                RollbackManager.Set(_fieldPitchLimitError, PropertyId.GroupGrid_PitchLimitError, this);

                                _fieldPitchLimitError = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:double PitchLimitError: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }

            }
        }

        /// <summary>
		/// The amount that the pitch in Y direction can vary by before a error is reported.  For example if a lead is slightly out of position it will be fine if the distance it is off is less than the pitch limit error.
		/// </summary>
        [RangeValue(0,100)]
        [DefaultValue(0.15)]
        [Documentation("The amount that the pitch in Y direction can vary by before a error is reported.  For example if a lead is slightly out of position it will be fine if the distance it is off is less than the pitch limit error.")]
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
                // Follows the same sequence as the X tolerance: equality check, remote set,
                // rollback record, then field update.
                if( _fieldPitchLimitErrorY.Equals( value ) )
                {
                    return;
                }

                using(TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
                    int nRetry = 0;
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The first attempt failed on a fatal error so try to re-establish a new session
                                    // (if it works) and start the original attempt over again.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                    continue;
                                }
                    
                                GetChannel().set_PitchLimitErrorY_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                // Recorded under GroupGrid_PitchLimitErrorY for Undo.
                                RollbackManager.Set(_fieldPitchLimitErrorY, PropertyId.GroupGrid_PitchLimitErrorY, this);

                                _fieldPitchLimitErrorY = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:double PitchLimitErrorY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }

            }
        }

        /// <summary>
		/// Determines if the pitch limit can be different in X and Y direction. Can be used in conjunction with THT pins in case the PCB has slot holes. If true the PitchLimitError and the PitchLimitErrorY will be the same. If false the PitchLimitError contains the X limit and the PitchLimitErrorY contains the Y limit.
		/// </summary>
        [DefaultValue(true)]
        [Documentation("Determines if the pitch limit can be different in X and Y direction. Can be used in conjunction with THT pins in case the PCB has slot holes. If true the PitchLimitError and the PitchLimitErrorY will be the same. If false the PitchLimitError contains the X limit and the PitchLimitErrorY contains the Y limit.")]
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
                // bool.Equals makes setting the current value a no-op. Nothing here changes the
                // two pitch limit fields when this flag changes; any such effect would come only
                // from server updates.
                if( _fieldSymetricalPitchLimits.Equals( value ) )
                {
                    return;
                }

                using(TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
                    int nRetry = 0;
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The first attempt failed on a fatal error so try to re-establish a new session
                                    // (if it works) and start the original attempt over again.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                    continue;
                                }
                    
                                GetChannel().set_SymetricalPitchLimits_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                // Recorded under GroupGrid_SymetricalPitchLimits before the field
                                // flips.
                                RollbackManager.Set(_fieldSymetricalPitchLimits, PropertyId.GroupGrid_SymetricalPitchLimits, this);

                                _fieldSymetricalPitchLimits = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:bool SymetricalPitchLimits: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }

            }
        }

        /// <summary>
		/// Additional information used for Special Position Evaluation
		/// </summary>
        [RangeValue(0,9999)]
        [DefaultValue(0)]
        [Documentation("Additional information used for Special Position Evaluation")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Alignment
        {
            get
            {
                return _fieldAlignment;
            }
            set
            {
                // Integer equality skips unchanged values. The RangeValue attribute of 0 to 9999
                // is not checked before the value is sent.
                if( _fieldAlignment.Equals( value ) )
                {
                    return;
                }

                using(TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
                    int nRetry = 0;
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The first attempt failed on a fatal error so try to re-establish a new session
                                    // (if it works) and start the original attempt over again.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                    continue;
                                }
                    
                                GetChannel().set_Alignment_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                // Recorded under GroupGrid_Alignment for Undo.
                                RollbackManager.Set(_fieldAlignment, PropertyId.GroupGrid_Alignment, this);

                                _fieldAlignment = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:int Alignment: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }

            }
        }

        /// <summary>
		/// Extended version of NumberOfLeads property.  Now includes som business logic.
		/// </summary>
        [Documentation("Extended version of NumberOfLeads property.  Now includes som business logic.")]
        [Model(false)]
        public int NumberOfLeads
        {
            // Not cached: every read is a remote call. There is no backing field for this value.
            get
            {
                int nValue = 0;
                int nRetry = 0;
                // Without a session the getter makes no call and returns 0.
                if (SessionInstance != null)
                {
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                  // The first attempt failed on a fatal error so try to re-establish a new session
                                  // (if it works) and start the original attempt over again.
                                  ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                  continue;
                                }

                                // The value is read from the service, so it reflects any change
                                // made there since the last LoadData.
                                nValue = GetChannel().get_NumberOfLeads_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:int NumberOfLeads: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                // Returns 0 if the session is null or the retry count ran out before a successful
                // call.
                return nValue;
            }
            set
            {
                // Unlike the stored properties, there is no equality check and no rollback record.
                // The value is always sent, and the object is reloaded afterwards so local state
                // matches what the service derived.
                using(TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
                    int nRetry = 0;
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The first attempt failed on a fatal error so try to re-establish a new session
                                    // (if it works) and start the original attempt over again.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                    continue;
                                }
                    
                                GetChannel().set_NumberOfLeads_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:int NumberOfLeads: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
                // Called after the scope has been disposed, outside the lock. The reload therefore
                // sees the committed change.
                OnBusinessRuleCheckSetNumberOfLeads();
            }
        }

        /// <summary>
		/// Extended version of NumberOfGroups property.  Now includes som business logic.
		/// </summary>
        [Documentation("Extended version of NumberOfGroups property.  Now includes som business logic.")]
        [Model(false)]
        public int NumberOfGroups
        {
            // Read from the service on every access. It returns 0 with no session or when retries
            // run out.
            get
            {
                int nValue = 0;
                int nRetry = 0;
                if (SessionInstance != null)
                {
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                  // The first attempt failed on a fatal error so try to re-establish a new session
                                  // (if it works) and start the original attempt over again.
                                  ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                  continue;
                                }

                                nValue = GetChannel().get_NumberOfGroups_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:int NumberOfGroups: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return nValue;
            }
            set
            {
                // Always sent with no equality check or rollback entry. The reload that follows
                // brings every field back in line with the server.
                using(TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
                    int nRetry = 0;
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The first attempt failed on a fatal error so try to re-establish a new session
                                    // (if it works) and start the original attempt over again.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                    continue;
                                }
                    
                                GetChannel().set_NumberOfGroups_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:int NumberOfGroups: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
                // Reloads this object after the committed change and registers it for reload on
                // rollback.
                OnBusinessRuleCheckSetNumberOfGroups();
            }
        }

        [Model(false)]
        public string Name
        {
            // Not stored locally. Each read asks the service and returns null when there is no
            // session or no successful call.
            get
            {
                string sValue = null;
                int nRetry = 0;
                if (SessionInstance != null)
                {
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                  // The first attempt failed on a fatal error so try to re-establish a new session
                                  // (if it works) and start the original attempt over again.
                                  ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                  continue;
                                }

                                sValue = GetChannel().get_Name_Long(OID_Long, ParentId_Long, ServerObjectId);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:string Name: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return sValue;
            }
            set
            {
                // Sent without comparing to the current name and without a rollback entry. The
                // business rule afterwards updates the grandparent's state.
                using(TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
                    int nRetry = 0;
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The first attempt failed on a fatal error so try to re-establish a new session
                                    // (if it works) and start the original attempt over again.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                    continue;
                                }
                    
                                GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:string Name: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
                // When the grandparent is a DIPF, it is reloaded, so a name change on this object
                // shows up in the DIPF's cached data.
                OnBusinessRuleCheckSetName();
            }
        }

        /// <summary>
		/// Put the lead type
		/// </summary>
        [Documentation("Put the lead type")]
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType LeadType
        {
            get
            {
                return _fieldLeadType;
            }
            set
            {
                // Enum equality skips an unchanged type before any transaction or remote call.
                if( _fieldLeadType.Equals( value ) )
                {
                    return;
                }

                using(TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
                    int nRetry = 0;
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The first attempt failed on a fatal error so try to re-establish a new session
                                    // (if it works) and start the original attempt over again.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                    continue;
                                }
                    
                                // Sent as its integer value, the same form LoadData reads back
                                // from LeadType_Int.
                                GetChannel().set_LeadType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);

                                RollbackManager.Set(_fieldLeadType, PropertyId.GroupGrid_LeadType, this);

                                _fieldLeadType = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:ProxyBizTypes.LeadType LeadType: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
                // Runs only on a real change, because equal values returned early. The reload can
                // replace _fieldLead with a lead object of the new type.
                OnBusinessRuleCheckSetLeadType();
            }
        }

        /// <summary>
		/// Assign the interface
		/// </summary>
        [Documentation("Assign the interface")]
        [Model(true)]
        [UnionType(typeof(LeadBallCircle),typeof(LeadGullwing),typeof(LeadJBend),typeof(LeadWraparound),typeof(LeadBlob),typeof(LeadColumn),typeof(LeadCorner),typeof(LeadPolygonCircle),typeof(LeadCenteringPin),typeof(LeadRectangle),typeof(LeadPinRectangle),typeof(LeadPinRound))]
        public ObjectBase Lead
        {
            get
            {
                return _fieldLead;
            }
            set
            {
                // The equality short-circuit applies only when a lead is set, so assigning null
                // when there is already no lead still makes the remote call.
                if( _fieldLead != null && _fieldLead.Equals(value) )
                {
                    return;
                }

                // Checked before any transaction or remote call, so a lead from another session is
                // rejected with no side effects.
                ValidateObjectSessionInstances(value);

                using(TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
                    int nRetry = 0;
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The first attempt failed on a fatal error so try to re-establish a new session
                                    // (if it works) and start the original attempt over again.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                    continue;
                                }
                    
                                // A different previous lead is detached from the sub-object cache
                                // and its parent is cleared, so it is no longer found under this
                                // object.
                                if( _fieldLead != null && !ReferenceEquals(_fieldLead, value) )
                                {
                                    _fieldLead.RemoveFromSubObjectCacheAndSetParentNull();
                                }
                                if( value != null )
                                {
                                    // Only the new lead's OID is sent to the service.
                                    GetChannel().set_Lead_Long(OID_Long, ParentId_Long, ServerObjectId, (long?)((ProxyArch.ObjectBase)value).OID_Long);

                                    // The previous lead object itself is recorded, so Undo can
                                    // reattach that same instance.
                                    RollbackManager.Set(_fieldLead, PropertyId.GroupGrid_Lead, this);

                                    _fieldLead = value;
                                    // The new lead gets this object as its parent and joins the
                                    // sub-object cache, so hierarchy searches through _fieldLead
                                    // find it.
                                    _fieldLead.SetParent( this, false, true );
                                    _fieldLead.AddToServerObjectSubObjectCache(this);
                                }
                                else
                                {
                                    // A null long is sent to clear the lead on the service.
                                    GetChannel().set_Lead_Long(OID_Long, ParentId_Long, ServerObjectId, (long?)null);

                                    RollbackManager.Set(_fieldLead, PropertyId.GroupGrid_Lead, this);

                                    _fieldLead = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:ProxyArchBase.ObjectBase Lead: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
                // After commit, the object is reloaded so the lead and related fields match what
                // the service stored.
                OnBusinessRuleCheckSetLead();
            }
        }

        /// <summary>
		/// Vector from the lower edge of the component shape to the level where the leads of the group are located.
		/// </summary>
        [RangeValue(-300,300)]
        [DefaultValue(0)]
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
                if( _fieldOffsetZ.Equals( value ) )
                {
                    return;
                }

                using(TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
                    int nRetry = 0;
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The first attempt failed on a fatal error so try to re-establish a new session
                                    // (if it works) and start the original attempt over again.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                    continue;
                                }
                    
                                GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                RollbackManager.Set(_fieldOffsetZ, PropertyId.GroupGrid_OffsetZ, this);

                                _fieldOffsetZ = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch(Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid:double OffsetZ: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }

            }
        }
        #endregion
        #region Operations

        /// <summary>
        /// Asks the service to create a lead of the given type for this grid and returns the proxy
        /// for it, or null if the service returned no data. This object is reloaded twice along the
        /// way so its fields and lead match the server.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase NewLeadType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType newVal)
        {
            try
            {
                int  nnewVal = (int)newVal;
                ObjectBase newLead = null;
                DataContractArchObjects.ObjectBase resultObjectData = null;
                using(TransactionScope scope = new TransactionScope( SessionInstance ) )
                {
                    int nRetry = 0;
                    lock( LockObject )
                    {
                        while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                        {
                            try
                            {
                                if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // The first attempt failed on a fatal error so try to re-establish a new session
                                    // (if it works) and start the original attempt over again.
                                    ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                                    continue;
                                }
                    
                                // The enum is sent as an int. The returned data describes the new
                                // lead object.
                                resultObjectData = GetChannel().NewLeadType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, nnewVal);

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch( CommunicationException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                            catch( SocketException ex )
                            {
                                ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                            }
                        }
                        // Reload runs once the loop ends, whether by success or because the retry
                        // count ran out, so this object refreshes its lead before the returned
                        // data is mapped.
                        Reload();
                        if(resultObjectData != null)
                        {
                            // The returned data is mapped to a proxy of its concrete lead type
                            // with this object as its parent. It may be the instance the Reload
                            // above has already cached.
                            newLead = ObjectInstanceHelper.GetOrCreateUnionType(SessionInstance, resultObjectData, this, true);
                        }
                    }

                    scope.Commit();
                }
                // Runs after the scope commits and reloads this object again. BusinessRuleReload
                // then runs, and the proxy is returned unchanged.
                newLead = OnNewLeadType_IntBusinessRuleCheck(newLead, newVal);
                return newLead;
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid.NewLeadType_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// The newVal argument is not read. The rule consists of a reload and BusinessRuleReload.
        /// </summary>
        private ObjectBase OnNewLeadType_IntBusinessRuleCheck(ObjectBase proxyReturn, LeadType newVal)
        {
            Reload();
            BusinessRuleReload();
            return proxyReturn;
        }


        /// <summary>
        /// Tells the service which association this object sits under, using the _aid stored by the
        /// constructors. It uses the same retry loop but no TransactionScope.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupGrid.OnUpdatedAssociation()");
            }
            
            int nRetry = 0;
            lock( LockObject )
            {
                while( nRetry < SessionInstance.MaxNumberOfRetryAttempts )
                {
                    try
                    {
                        if( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // The first attempt failed on a fatal error so try to re-establish a new session
                            // (if it works) and start the original attempt over again.
                            ReliableChannelHelper.ForceCheckAlive( SessionInstance, ref nRetry );
                            continue;
                        }
            
                        // ServerObjectId appears twice in the call, once as it is and once cast to
                        // long, and the association id is sent as an int.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, (long) ServerObjectId, (int) _aid);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch( CommunicationException ex )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                    }
                    catch( SocketException ex )
                    {
                        ReliableChannelHelper.HandleCommunicationError( ref nRetry, ex, SessionInstance );
                    }
                    catch(Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }


        /// <summary>
        /// Resolves the IGroupGrid service channel for this object's session on every call. Each
        /// remote operation in the class therefore uses whatever channel the session manager
        /// currently provides.
        /// </summary>
        private ServiceContract GetChannel()
        {
            return SessionManager.GetChannel<ServiceContract>("IGroupGrid", SessionInstance);
        }

        /// <summary>
        /// Explicit IProxy member that gives callers the same service channel this class uses for
        /// its own calls.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Sends a server create notification to the right member by association id.
        /// GroupGridsMissing entries go to the list, leads are resolved by type code, and other ids
        /// go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(DataContractArchNotifications.NotificationCreateSubObject notificationCreate)
        {
            switch (notificationCreate.AID_Int)
            {
                case (int)AssociationId.GroupGrid_m_spGroupGridsMissing:
                    // The list proxy builds and inserts the new entry itself.
                    _fieldGroupGridsMissing.ProcessCreateNotification(notificationCreate);
                    break;
                case (int)AssociationId.GroupGrid_m_spLead:
                    // Each block checks for one lead type code. A new lead is created only when
                    // there is no lead yet or the current one has OID 0, so an existing lead with
                    // a real OID is kept.
                    if (notificationCreate.ObjectType_Int == 209) //LeadBallCircle
                    {
                        if (_fieldLead == null || _fieldLead.OID_Long == 0)
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadBallCircle>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 89) //LeadGullwing
                    {
                        if (_fieldLead == null || _fieldLead.OID_Long == 0)
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadGullwing>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 99) //LeadJBend
                    {
                        if (_fieldLead == null || _fieldLead.OID_Long == 0)
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadJBend>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 158) //LeadWraparound
                    {
                        if (_fieldLead == null || _fieldLead.OID_Long == 0)
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadWraparound>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 252) //LeadBlob
                    {
                        if (_fieldLead == null || _fieldLead.OID_Long == 0)
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadBlob>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 250) //LeadColumn
                    {
                        if (_fieldLead == null || _fieldLead.OID_Long == 0)
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadColumn>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 257) //LeadCorner
                    {
                        if (_fieldLead == null || _fieldLead.OID_Long == 0)
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadCorner>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 251) //LeadPolygonCircle
                    {
                        if (_fieldLead == null || _fieldLead.OID_Long == 0)
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadPolygonCircle>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 276) //LeadCenteringPin
                    {
                        if (_fieldLead == null || _fieldLead.OID_Long == 0)
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadCenteringPin>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 318) //LeadRectangle
                    {
                        if (_fieldLead == null || _fieldLead.OID_Long == 0)
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadRectangle>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 393) //LeadPinRectangle
                    {
                        if (_fieldLead == null || _fieldLead.OID_Long == 0)
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadPinRectangle>(SessionInstance, notificationCreate, this);
                        }
                    }
                    if (notificationCreate.ObjectType_Int == 394) //LeadPinRound
                    {
                        if (_fieldLead == null || _fieldLead.OID_Long == 0)
                        {
                            _fieldLead = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<LeadPinRound>(SessionInstance, notificationCreate, this);
                        }
                    }
                    break;
                default:
                    // Association ids not handled here go to OnCustomProcessCreateNotification.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Returns true when the deleted OID belonged to this object's children. The list is
        /// checked first, then the lead, and otherwise the custom hook decides.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (_fieldGroupGridsMissing.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldLead != null && _fieldLead.OID_Long == nDeleteSubObjectOid)
            {
                // The lead is also removed from the named server parent's records when there is
                // one. The local reference is cleared in either case.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldLead);
                }
                _fieldLead = null;
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }


        /// <summary>
        /// Applies each packet in turn. Packets for properties this class stores go through
        /// SetVersionAndUpdate with their version; unknown ids go to the custom hook. Lead and
        /// collection changes come through the create and delete notifications instead.
        /// </summary>
        internal override void ProcessUpdateNotification(DataContractArchNotifications.NotificationUpdate notificationUpdate)
        {
            foreach (DataContractArchNotifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nVersion = packet.Version;
                switch(packet.PropertyId_Int)
                {
                    case (int)PropertyId.GroupGrid_Angle:
                        {
                            // The version travels with the value so SetVersionAndUpdate can decide
                            // how to apply it. The (double) unboxing needs a boxed double, so a
                            // packet carrying another numeric type throws InvalidCastException.
                            SetVersionAndUpdate( PropertyId.GroupGrid_Angle, nVersion,
                                ref _fieldAngle, (double)packet.NewValue );
                            break;
                        }

                    case (int)PropertyId.GroupGrid_OffsetX:
                        {
                            SetVersionAndUpdate( PropertyId.GroupGrid_OffsetX, nVersion,
                                ref _fieldOffsetX, (double)packet.NewValue );
                            break;
                        }

                    case (int)PropertyId.GroupGrid_OffsetY:
                        {
                            SetVersionAndUpdate( PropertyId.GroupGrid_OffsetY, nVersion,
                                ref _fieldOffsetY, (double)packet.NewValue );
                            break;
                        }

                    case (int)PropertyId.GroupGrid_GroupPitch:
                        {
                            SetVersionAndUpdate( PropertyId.GroupGrid_GroupPitch, nVersion,
                                ref _fieldGroupPitch, (double)packet.NewValue );
                            break;
                        }

                    case (int)PropertyId.GroupGrid_Pitch:
                        {
                            SetVersionAndUpdate( PropertyId.GroupGrid_Pitch, nVersion,
                                ref _fieldPitch, (double)packet.NewValue );
                            break;
                        }

                    case (int)PropertyId.GroupGrid_PitchLimitError:
                        {
                            SetVersionAndUpdate( PropertyId.GroupGrid_PitchLimitError, nVersion,
                                ref _fieldPitchLimitError, (double)packet.NewValue );
                            break;
                        }

                    case (int)PropertyId.GroupGrid_PitchLimitErrorY:
                        {
                            SetVersionAndUpdate( PropertyId.GroupGrid_PitchLimitErrorY, nVersion,
                                ref _fieldPitchLimitErrorY, (double)packet.NewValue );
                            break;
                        }

                    case (int)PropertyId.GroupGrid_SymetricalPitchLimits:
                        {
                            SetVersionAndUpdate( PropertyId.GroupGrid_SymetricalPitchLimits, nVersion,
                                ref _fieldSymetricalPitchLimits, (bool)packet.NewValue );
                            break;
                        }

                    case (int)PropertyId.GroupGrid_Alignment:
                        {
                            SetVersionAndUpdate( PropertyId.GroupGrid_Alignment, nVersion,
                                ref _fieldAlignment, (int)packet.NewValue );
                            break;
                        }

                    case (int)PropertyId.GroupGrid_LeadType:
                        {
                            // The packet value is unboxed as an int first, because an object
                            // holding a boxed int cannot be unboxed straight to the enum type.
                            SetVersionAndUpdate( PropertyId.GroupGrid_LeadType, nVersion,
                                ref _fieldLeadType, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType)(int)packet.NewValue );
                            break;
                        }

                    case (int)PropertyId.GroupGrid_OffsetZ:
                        {
                            SetVersionAndUpdate( PropertyId.GroupGrid_OffsetZ, nVersion,
                                ref _fieldOffsetZ, (double)packet.NewValue );
                            break;
                        }

                    default:
                        // Property ids outside this class, including those of the base, go to
                        // OnCustomProcessUpdateNotification.
                        OnCustomProcessUpdateNotification(packet);
                        break;

                }
            }
        }

        /// <summary>
        /// The int overload widens the id to long and forwards it, so both overloads return the
        /// same result.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Wraps InternalFindObject with logging. The finally block logs whether the object was
        /// found even when an exception is on its way out, and that log is not guarded by
        /// IsDebugEnabled.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject resultObject = null;
            if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupGrid[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                resultObject = InternalFindObject(nOid);
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if(resultObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid[{2}].FindObject({0}) found object type: {1}", nOid, resultObject.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return resultObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        public override IObject FindObjectDeep(long nOid)
        {
            IObject resultObject = null;
            if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupGrid[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                resultObject = InternalFindObjectDeep(nOid);
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if(resultObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid[{2}].FindObjectDeep({0}) found object type: {1}", nOid, resultObject.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return resultObject;
        }

        /// <summary>
        /// Adds the server objects found below this object to dictServerObjects, keyed to their
        /// hierarchy level. A null dictionary is rejected before any logging or traversal.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
        {
            if( dictServerObjects == null )
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupGrid[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count is logged in finally, so it reflects whatever was added before an
                // exception.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Collects this object and its non-resource, non-named children into childObjects. A null
        /// list throws ArgumentNullException before anything is added.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if( childObjects == null )
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Logs and delegates to InternalFindServerObject. Found or not, the outcome is logged in
        /// finally.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject resultObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupGrid[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                resultObject = InternalFindServerObject(nServerObjectId);
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if(resultObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, resultObject.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return resultObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Reports whether the OID is this object or anything below it. The result is logged in
        /// finally even when an exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bResult = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupGrid[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                bResult = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID_Long);
            }
            return bResult;
        }

        /// <summary>
        /// Restores one field from a rollback entry locally, without calling the service. Only the
        /// first property in the operation is read. There are no cases for NumberOfLeads,
        /// NumberOfGroups or Name, because their setters record no rollback entry.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
		{
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object propertyVal = undoProperty.Value;
			switch(propertyId)
			{
                case PropertyId.GroupGrid_Angle:
                    {
                        // Logs the current and recorded values for each undone property under the
                        // Undo category.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldAngle.ToString() + "] Orig Value = [" + (propertyVal != null ? propertyVal.ToString() : null) + "].", "Undo" );
                        // The current value is saved before the field is overwritten from the
                        // rollback entry. The local propertyVal then holds the replaced value.
                        object temp = _fieldAngle;
                        _fieldAngle = (double)propertyVal;
                        propertyVal = temp;
                        break;
                    }

                case PropertyId.GroupGrid_OffsetX:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (propertyVal != null ? propertyVal.ToString() : null) + "].", "Undo" );
                        object temp = _fieldOffsetX;
                        _fieldOffsetX = (double)propertyVal;
                        propertyVal = temp;
                        break;
                    }

                case PropertyId.GroupGrid_OffsetY:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (propertyVal != null ? propertyVal.ToString() : null) + "].", "Undo" );
                        object temp = _fieldOffsetY;
                        _fieldOffsetY = (double)propertyVal;
                        propertyVal = temp;
                        break;
                    }

                case PropertyId.GroupGrid_GroupPitch:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldGroupPitch.ToString() + "] Orig Value = [" + (propertyVal != null ? propertyVal.ToString() : null) + "].", "Undo" );
                        object temp = _fieldGroupPitch;
                        _fieldGroupPitch = (double)propertyVal;
                        propertyVal = temp;
                        break;
                    }

                case PropertyId.GroupGrid_Pitch:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPitch.ToString() + "] Orig Value = [" + (propertyVal != null ? propertyVal.ToString() : null) + "].", "Undo" );
                        object temp = _fieldPitch;
                        _fieldPitch = (double)propertyVal;
                        propertyVal = temp;
                        break;
                    }

                case PropertyId.GroupGrid_PitchLimitError:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPitchLimitError.ToString() + "] Orig Value = [" + (propertyVal != null ? propertyVal.ToString() : null) + "].", "Undo" );
                        object temp = _fieldPitchLimitError;
                        _fieldPitchLimitError = (double)propertyVal;
                        propertyVal = temp;
                        break;
                    }

                case PropertyId.GroupGrid_PitchLimitErrorY:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPitchLimitErrorY.ToString() + "] Orig Value = [" + (propertyVal != null ? propertyVal.ToString() : null) + "].", "Undo" );
                        object temp = _fieldPitchLimitErrorY;
                        _fieldPitchLimitErrorY = (double)propertyVal;
                        propertyVal = temp;
                        break;
                    }

                case PropertyId.GroupGrid_SymetricalPitchLimits:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSymetricalPitchLimits.ToString() + "] Orig Value = [" + (propertyVal != null ? propertyVal.ToString() : null) + "].", "Undo" );
                        object temp = _fieldSymetricalPitchLimits;
                        _fieldSymetricalPitchLimits = (bool)propertyVal;
                        propertyVal = temp;
                        break;
                    }

                case PropertyId.GroupGrid_Alignment:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldAlignment.ToString() + "] Orig Value = [" + (propertyVal != null ? propertyVal.ToString() : null) + "].", "Undo" );
                        object temp = _fieldAlignment;
                        _fieldAlignment = (int)propertyVal;
                        propertyVal = temp;
                        break;
                    }

                case PropertyId.GroupGrid_LeadType:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldLeadType.ToString() + "] Orig Value = [" + (propertyVal != null ? propertyVal.ToString() : null) + "].", "Undo" );
                        object temp = _fieldLeadType;
                        _fieldLeadType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LeadType)propertyVal;
                        propertyVal = temp;
                        break;
                    }

                // Restoring a lead is more than a field write. A different current lead is
                // detached, and the restored one gets its parent and cache entry back, the same
                // steps the Lead setter performs.
                case PropertyId.GroupGrid_Lead:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + ((_fieldLead != null) ? _fieldLead.ToString() : null) + "] Orig Value = [" + (propertyVal != null ? propertyVal.ToString() : null) + "].", "Undo" );
                        if( _fieldLead != null && !ReferenceEquals(_fieldLead, (ObjectBase)propertyVal) )
                        {
                            _fieldLead.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        ObjectBase temp = _fieldLead;
                        _fieldLead = (ObjectBase)propertyVal;
                        if( _fieldLead != null )
                        {
                            // Only a non-null restored lead is reattached. Restoring null just
                            // clears the reference.
                            _fieldLead.SetParent( this, false, true );
                            _fieldLead.AddToServerObjectSubObjectCache(this);
                        }
                        propertyVal = temp;
                        break;
                    }

                case PropertyId.GroupGrid_OffsetZ:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetZ.ToString() + "] Orig Value = [" + (propertyVal != null ? propertyVal.ToString() : null) + "].", "Undo" );
                        object temp = _fieldOffsetZ;
                        _fieldOffsetZ = (double)propertyVal;
                        propertyVal = temp;
                        break;
                    }

                default:
                    // Property ids not handled here go to OnCustomUndo.
                    propertyVal = OnCustomUndo(propertyId, propertyVal);
                    break;
			}
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Searches in a fixed order: this object, the GroupGridsMissing list and its contents, the
        /// lead and its contents, then the custom hook. The first match is returned.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            IObject resultObject;

            try
            {
                if(OID_Long == nOid)
                {
                  resultObject = this;
                  return resultObject;
                }


                IObject resultObj = null;
                if(_fieldGroupGridsMissing != null)
                {
                    if(_fieldGroupGridsMissing.OID_Long == nOid)
                    {
                       resultObject = _fieldGroupGridsMissing;
                       return resultObject;
                    }
                    // The list is searched through the InternalIObject interface, so its entries
                    // and their descendants are included.
                    resultObj = ((InternalIObject)_fieldGroupGridsMissing).InternalFindObject(nOid);
                    if(resultObj != null)
                    {
                        resultObject = resultObj;
                        return resultObject;
                    }
                }
                if(_fieldLead != null)
                {
                    if(_fieldLead.OID_Long == nOid)
                    {
                       resultObject = _fieldLead;
                       return resultObject;
                    }
                    resultObj = _fieldLead.InternalFindObject(nOid);
                    if(resultObj != null)
                    {
                        resultObject = resultObj;
                        return resultObject;
                    }
                }

                // The hook is asked only when neither child matched. Its result, which may be
                // null, is returned.
                resultObj = OnInternalFindObject(nOid);

                resultObject = resultObj;
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            return resultObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same search order as InternalFindObject, but it calls the deep variant on each child, so
        /// the search goes through the full hierarchy.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject resultObject = null;

                if(OID_Long == nOid)
                {
                  return this;
                }

                if(_fieldGroupGridsMissing != null)
                {
                    if(_fieldGroupGridsMissing.OID_Long == nOid)
                    {
                       return _fieldGroupGridsMissing;
                    }
                    resultObject = ((InternalIObject)_fieldGroupGridsMissing).InternalFindObjectDeep(nOid);
                    if(resultObject != null)
                    {
                        return resultObject;
                    }
                }
                if(_fieldLead != null)
                {
                    if(_fieldLead.OID_Long == nOid)
                    {
                       return _fieldLead;
                    }
                    resultObject = _fieldLead.InternalFindObjectDeep(nOid);
                    if(resultObject != null)
                    {
                        return resultObject;
                    }
                }

                resultObject = OnInternalFindObjectDeep(nOid);

                return resultObject;
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Does not compare this object's own ids. It asks the list, then the lead, then the custom
        /// hook, and returns the first non-null result.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject resultObject = null;

                if(_fieldGroupGridsMissing != null)
                {
                    resultObject = ((InternalIObject)_fieldGroupGridsMissing).InternalFindServerObject(nServerObjectId);
                    if(resultObject != null)
                    {
                        return resultObject;
                    }
                }
                if(_fieldLead != null)
                {
                    resultObject = _fieldLead.InternalFindServerObject(nServerObjectId);
                    if(resultObject != null)
                    {
                        return resultObject;
                    }
                }

                resultObject = OnInternalFindServerObject(nServerObjectId);

                return resultObject;
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds server objects below this one to the dictionary, skipping children that are
        /// resource objects.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so a call at level 2 passes 3 to both
                // children and to the hook.
                ++nHierarchyLevel;
                if(_fieldGroupGridsMissing != null && _fieldGroupGridsMissing.IsResourceObject == false)
                {
                    ((InternalIObject)_fieldGroupGridsMissing).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if(_fieldLead != null && _fieldLead.IsResourceObject == false)
                {
                    _fieldLead.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds this object first, then the children that are neither resource nor named objects,
        /// so the list runs from parent to descendants.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);

                if(_fieldGroupGridsMissing != null && _fieldGroupGridsMissing.IsResourceObject == false && _fieldGroupGridsMissing.IsNamedObject == false)
                {
                    ((InternalIObject)_fieldGroupGridsMissing).InternalGetChildSubObjects(childObjects);
                }

                if(_fieldLead != null && _fieldLead.IsResourceObject == false && _fieldLead.IsNamedObject == false)
                {
                    _fieldLead.InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true as soon as the OID matches this object, the list, the lead, or anything
        /// below them. Otherwise the custom hook gives the answer.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if(OID_Long == nOid)
                {
                  return true;
                }

                if(_fieldGroupGridsMissing != null)
                {
                    if(_fieldGroupGridsMissing.OID_Long == nOid)
                    {
                       return true;
                    }
                    if(((InternalIObject)_fieldGroupGridsMissing).InternalIsReferencedInHierarchy(nOid))
                    {
                       return true;
                    }
                }
                if(_fieldLead != null)
                {
                    if(_fieldLead.OID_Long == nOid)
                    {
                       return true;
                    }
                    if(_fieldLead.InternalIsReferencedInHierarchy(nOid))
                    {
                       return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupGrid.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}

#pragma warning restore 1591
