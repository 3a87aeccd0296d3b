using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyBaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchInterface = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using DataContractArchNotifications = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using DataContractArchBaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using DataContractBusinessObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    //---------------------------------------------------------------------------------------------
    [Serializable()]
    public sealed class Group : ProxyBaseClasses.NonServerObjectBase
        , ProxyArchInterface.IProxy
        , ProxyArchInterface.IUndo
        , IDeserializationCallback
    {
        //---------------------------------------------------------------------------------------------
        #region Fields
        //---------------------------------------------------------------------------------------------
        private int _fieldNumberOfLeads;
        private double _fieldAngle;
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        private double _fieldColinearityTolerance;
        private int _fieldAlignment;
        private ProxyBizTypes.LeadType _fieldLeadType;
        private ProxyArch.BaseClasses.ObjectBase _fieldLead;
        private double _fieldOffsetZ;
        /// <summary>
        /// These field defaults match the DefaultValue attributes on the properties. They apply
        /// only until LoadData overwrites them with server values.
        /// </summary>
        private double _fieldPitch = 0.75;
        private double _fieldPitchLimitError = 0.15;
        private bool _fieldSymetricalPitchLimits = true;
        private double _fieldPitchLimitErrorY = 0.15;
        #endregion

        //---------------------------------------------------------------------------------------------
        #region Constructors
        //---------------------------------------------------------------------------------------------
        /// <summary>
        /// Creates a new group on the server with the specified initial property values.
        /// </summary>
        /// <param name="nNumberOfLeads">Number of leads in the group</param>
        /// <param name="dPitch">Spacing of the leads (mm), based on the center of the lead.</param>
        /// <param name="dAngle">Angle as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="dOffsetX">Group Offset X (mm). Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dOffsetY">Group Offset Y (mm), Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dPitchLimitError">The amount that the pitch can vary by before a error is reported.  For example if a lead is bent slightly it will be fine if the distance it is off is less than the pitch limit error.</param>
        /// <param name="dColinearityTolerance">The tolerance value for the colinearity check.</param>
        /// <param name="objLeadType">Obtain the lead type</param>
        /// <param name="objLead">Assign the interface</param>
        /// <param name="dOffsetZ">Vector from the lower edge of the component shape to the level where the leads of the group are located.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Group(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Group(
              Nullable<int> nNumberOfLeads
            , Nullable<double> dPitch
            , Nullable<double> dAngle
            , Nullable<double> dOffsetX
            , Nullable<double> dOffsetY
            , Nullable<double> dPitchLimitError
            , Nullable<double> dColinearityTolerance
            , Nullable<bool> bSymetricalPitchLimits
            , Nullable<double> dPitchLimitErrorY
            , Nullable<int> nAlignment
            , Nullable<ProxyBizTypes.LeadType> objLeadType
            , ProxyArch.BaseClasses.ObjectBase objLead
            , Nullable<double> dOffsetZ)
        {

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group(nNumberOfLeads,dPitch,dAngle,dOffsetX,dOffsetY,dPitchLimitError,dColinearityTolerance,bSymetricalPitchLimits,dPitchLimitErrorY,nAlignment,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID,dOffsetZ)");
            }

            // The whole create runs in one transaction. Commit is called only after the retry
            // loop, so an exception thrown from the loop leaves the scope uncommitted when
            // disposed.
            using (ProxyArchObjects.TransactionScope trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {

                //-----------------------------------------------------------------------------------
                int nRetryAttempt = 0;
                // The lock keeps LoadData and other setters on this object from interleaving with
                // the creation.
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        //-------------------------------------------------------------------
                        try
                        {
                            if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                    SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                // Only supplied values are copied. For an omitted argument the
                                // contract keeps its own default, and the server fills in the
                                // rest.
                                DataContractBusinessObjects.Group objData =
                                    new DataContractBusinessObjects.Group();
                                if (nNumberOfLeads.HasValue)
                                {
                                    objData.NumberOfLeads = nNumberOfLeads.Value;

                                }
                                if (dPitch.HasValue)
                                {
                                    objData.Pitch = dPitch.Value;

                                }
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
                                if (dPitchLimitError.HasValue)
                                {
                                    objData.PitchLimitError = dPitchLimitError.Value;

                                }
                                if (dColinearityTolerance.HasValue)
                                {
                                    objData.ColinearityTolerance = dColinearityTolerance.Value;

                                }
                                if (bSymetricalPitchLimits.HasValue)
                                {
                                    objData.SymetricalPitchLimits = bSymetricalPitchLimits.Value;

                                }
                                if (dPitchLimitErrorY.HasValue)
                                {
                                    objData.PitchLimitErrorY = dPitchLimitErrorY.Value;

                                }
                                if (nAlignment.HasValue)
                                {
                                    objData.Alignment = nAlignment.Value;

                                }
                                if (objLeadType.HasValue)
                                {
                                    // The enum goes over the wire as its int value.
                                    objData.LeadType_Int = (int)objLeadType.Value;
                                }
                                if (objLead != null)
                                {
                                    // Only the lead's OID is sent. The server links the existing
                                    // object and does not receive a copy of it.
                                    objData.Lead = new DataContractArchBaseClasses.ObjectBase()
                                    {
                                        OID_Long = objLead.OID_Long
                                    };

                                }
                                if (dOffsetZ.HasValue)
                                {
                                    objData.OffsetZ = dOffsetZ.Value;
                                }
                                
                                // get the channel back and tell it that we want an object instantiated. 
                                // The service thread allocates the memory and returns all of the property values. 
                                // then have the client object load all of its data, setting all of the member 
                                // instance variables.
                                LoadData(GetChannel().CreateWithInitialData(objData));

                                // If we got here then the channel call succeeded and we should not retry.  
                                SessionInstance.IsServiceAlive = true;
                                // Leaving the loop marks success. Without the break the group
                                // would be created again on every pass.
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(
                                ref nRetryAttempt, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(
                                ref nRetryAttempt, e, SessionInstance);
                        }
                        catch (Exception objException)
                        {
                            // Non-network errors are not retried. They are logged with the full
                            // signature and rethrown as is.
                            Logger.DoLog(
                                "Group(int? nNumberOfLeads,double? dPitch,double? dAngle,double? dOffsetX,double? dOffsetY,double? dPitchLimitError,double? dColinearityTolerance,"
                                + "bool? bSymetricalPitchLimits,double? dPitchLimitErrorY,int? nAlignment,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead,double? dOffsetZ): Got exception!",
                                Logger.LogLevel.Error, objException);
                            throw;
                        }
                        //-------------------------------------------------------------------
                    } // try until success or max attempts
                } // lock
                // Reached after the loop ends, whether it succeeded or used up its retries.
                trans.Commit();

            } // trans
        } // ctor Nullable<int> nNumberOfLeads,...
        /// <summary>
        /// Creates a new group on the server with the specified initial property values.
        /// </summary>
        /// <param name="nNumberOfLeads">Number of leads in the group</param>
        /// <param name="dPitch">Spacing of the leads (mm), based on the center of the lead.</param>
        /// <param name="dAngle">Angle as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="dOffsetX">Group Offset X (mm). Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dOffsetY">Group Offset Y (mm), Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dPitchLimitError">The amount that the pitch can vary by before a error is reported.  For example if a lead is bent slightly it will be fine if the distance it is off is less than the pitch limit error.</param>
        /// <param name="dColinearityTolerance">The tolerance value for the colinearity check.</param>
        /// <param name="objLeadType">Obtain the lead type</param>
        /// <param name="objLead">Assign the interface</param>
        /// <param name="dOffsetZ">Vector from the lower edge of the component shape to the level where the leads of the group are located.</param>
        /// <param name="session">The session instance used to call the service for this object.  If null the main session object will be used.</param>
        public Group(
              Nullable<int> nNumberOfLeads
            , Nullable<double> dPitch
            , Nullable<double> dAngle
            , Nullable<double> dOffsetX
            , Nullable<double> dOffsetY
            , Nullable<double> dPitchLimitError
            , Nullable<double> dColinearityTolerance
            , Nullable<bool> bSymetricalPitchLimits
            , Nullable<double> dPitchLimitErrorY
            , Nullable<int> nAlignment
            , Nullable<ProxyBizTypes.LeadType> objLeadType
            , ProxyArch.BaseClasses.ObjectBase objLead
            , Nullable<double> dOffsetZ
            , ProxyArchObjects.Session session)
            : base(session)
        {

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group(nNumberOfLeads,dPitch,dAngle,dOffsetX,dOffsetY,dPitchLimitError,dColinearityTolerance,bSymetricalPitchLimits,dPitchLimitErrorY,nAlignment,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID,dOffsetZ)");
            }

            // Same flow as the session-less constructor. Here base(session) chooses which session
            // and channel are used.
            using (ProxyArchObjects.TransactionScope trans = new ProxyArchObjects.TransactionScope(SessionInstance))
            {

                //-----------------------------------------------------------------------------------
                int nRetryAttempt = 0;
                lock (LockObject)
                {
                    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        //-------------------------------------------------------------------
                        try
                        {
                            if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                            {
                                ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                    SessionInstance, ref nRetryAttempt);
                            }
                            else
                            {
                                DataContractBusinessObjects.Group objData =
                                    new DataContractBusinessObjects.Group();
                                if (nNumberOfLeads.HasValue)
                                {
                                    objData.NumberOfLeads = nNumberOfLeads.Value;

                                }
                                if (dPitch.HasValue)
                                {
                                    objData.Pitch = dPitch.Value;

                                }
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
                                if (dPitchLimitError.HasValue)
                                {
                                    objData.PitchLimitError = dPitchLimitError.Value;

                                }
                                if (dColinearityTolerance.HasValue)
                                {
                                    objData.ColinearityTolerance = dColinearityTolerance.Value;

                                }
                                if (bSymetricalPitchLimits.HasValue)
                                {
                                    objData.SymetricalPitchLimits = bSymetricalPitchLimits.Value;

                                }
                                if (dPitchLimitErrorY.HasValue)
                                {
                                    objData.PitchLimitErrorY = dPitchLimitErrorY.Value;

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
                                    objData.Lead = new DataContractArchBaseClasses.ObjectBase()
                                    {
                                        OID_Long = objLead.OID_Long
                                    };

                                }
                                if (dOffsetZ.HasValue)
                                {
                                    objData.OffsetZ = dOffsetZ.Value;
                                }
                                
                                // get the channel back and tell it that we want an object instantiated. 
                                // The service thread allocates the memory and returns all of the property values. 
                                // then have the client object load all of its data, setting all of the member 
                                // instance variables.
                                LoadData(GetChannel().CreateWithInitialData(objData));

                                // If we got here then the channel call succeeded and we should not retry.  
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(
                                ref nRetryAttempt, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(
                                ref nRetryAttempt, e, SessionInstance);
                        }
                        catch (Exception objException)
                        {
                            Logger.DoLog(
                                "Group(int? nNumberOfLeads,double? dPitch,double? dAngle,double? dOffsetX,double? dOffsetY,double? dPitchLimitError,double? dColinearityTolerance,"
                                + "bool? bSymetricalPitchLimits,double? dPitchLimitErrorY,int? nAlignment,ProxyBizTypes.LeadType? objLeadType,ProxyArchBase.ObjectBase objLead,double? dOffsetZ, ProxyArch.Session session): Got exception!",
                                Logger.LogLevel.Error, objException);
                            throw;
                        }
                        //-------------------------------------------------------------------
                    } // try until success or max attempts
                } // lock
                trans.Commit();

            } // trans
        } // ctor Session
        /// <summary>
        /// Creates a new group on the server with the specified initial property values.
        /// </summary>
        /// <param name="nNumberOfLeads">Number of leads in the group</param>
        /// <param name="dPitch">Spacing of the leads (mm), based on the center of the lead.</param>
        /// <param name="dAngle">Angle as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="dOffsetX">Group Offset X (mm). Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dOffsetY">Group Offset Y (mm), Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dPitchLimitError">The amount that the pitch can vary by before a error is reported.  For example if a lead is bent slightly it will be fine if the distance it is off is less than the pitch limit error.</param>
        /// <param name="dOffsetZ">Vector from the lower edge of the component shape to the level where the leads of the group are located.</param>
        /// <param name="dColinearityTolerance">The tolerance value for the colinearity check.</param>
        /// <param name="objLeadType">Obtain the lead type</param>
        /// <param name="objLead">Assign the interface</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Group(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Group(
              Nullable<int> nNumberOfLeads
            , Nullable<double> dPitch
            , Nullable<double> dAngle
            , Nullable<double> dOffsetX
            , Nullable<double> dOffsetY
            , Nullable<double> dPitchLimitError
            , Nullable<double> dOffsetZ
            , Nullable<double> dColinearityTolerance
            , Nullable<ProxyBizTypes.LeadType> objLeadType
            , ProxyArch.BaseClasses.ObjectBase objLead)
            : this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance, objLeadType, objLead, dOffsetZ)
        {
            // Runs only after the chained constructor has already created the group on the server,
            // so this log line comes after the creation.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group(nNumberOfLeads,dPitch,dAngle,dOffsetX,dOffsetY,dPitchLimitError,dOffsetZ,dColinearityTolerance,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
            }
        }

        /// <summary>
        /// Creates a new group on the server with the specified initial property values.
        /// </summary>
        /// <param name="nNumberOfLeads">Number of leads in the group</param>
        /// <param name="dPitch">Spacing of the leads (mm), based on the center of the lead.</param>
        /// <param name="dAngle">Angle as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="dOffsetX">Group Offset X (mm). Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dOffsetY">Group Offset Y (mm), Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dPitchLimitError">The amount that the pitch can vary by before a error is reported.  For example if a lead is bent slightly it will be fine if the distance it is off is less than the pitch limit error.</param>
        /// <param name="dOffsetZ">Vector from the lower edge of the component shape to the level where the leads of the group are located.</param>
        /// <param name="dColinearityTolerance">The tolerance value for the colinearity check.</param>
        /// <param name="objLeadType">Obtain the lead type</param>
        /// <param name="objLead">Assign the interface</param>
        /// <param name="session">The session instance used to call the service for this object.  If null the main session object will be used.</param>
        [Obsolete("This constructor parameters were refactored. Please use the new constructors available (without the Obsolete attribute).")]
        public Group(
              Nullable<int> nNumberOfLeads
            , Nullable<double> dPitch
            , Nullable<double> dAngle
            , Nullable<double> dOffsetX
            , Nullable<double> dOffsetY
            , Nullable<double> dPitchLimitError
            , Nullable<double> dOffsetZ
            , Nullable<double> dColinearityTolerance
            , Nullable<ProxyBizTypes.LeadType> objLeadType
            , ProxyArch.BaseClasses.ObjectBase objLead
            , ProxyArchObjects.Session session)
            : this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance, objLeadType, objLead, dOffsetZ, session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group(nNumberOfLeads,dPitch,dAngle,dOffsetX,dOffsetY,dPitchLimitError,dOffsetZ,dColinearityTolerance,(DataContractBizTypes.LeadType)(int)objLeadType,objLead==null?0:objLead.OID)");
            }
        }
        /// <summary>
        /// Creates a new group on the server with the specified initial property values.
        /// </summary>
        /// <param name="nNumberOfLeads">Number of leads in the group</param>
        /// <param name="dPitch">Spacing of the leads (mm), based on the center of the lead.</param>
        /// <param name="dAngle">Angle as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="dOffsetX">Group Offset X (mm). Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dOffsetY">Group Offset Y (mm), Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dPitchLimitError">The amount that the pitch can vary by before a error is reported.  For example if a lead is bent slightly it will be fine if the distance it is off is less than the pitch limit error.</param>
        /// <param name="dColinearityTolerance">The tolerance value for the colinearity check.</param>
        /// <param name="objLeadType">Obtain the lead type</param>
        /// <param name="objLead">Assign the interface</param>
        /// <param name="dOffsetZ">Vector from the lower edge of the component shape to the level where the leads of the group are located.</param>
        /// <param name="session">The session instance used to call the service for this object.  If null the main session object will be used.</param>
        public Group(
              Nullable<int> nNumberOfLeads
            , Nullable<double> dPitch
            , Nullable<double> dAngle
            , Nullable<double> dOffsetX
            , Nullable<double> dOffsetY
            , Nullable<double> dPitchLimitError
            , Nullable<double> dColinearityTolerance
            , Nullable<ProxyBizTypes.LeadType> objLeadType
            , ProxyArch.BaseClasses.ObjectBase objLead
            , Nullable<double> dOffsetZ
            , ProxyArchObjects.Session session)
            : this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance, null, null, objLeadType, objLead, dOffsetZ, session)
        {
        }

        /// <summary>
        /// Creates a new group on the server with the specified initial property values.
        /// </summary>
        /// <param name="nNumberOfLeads">Number of leads in the group</param>
        /// <param name="dPitch">Spacing of the leads (mm), based on the center of the lead.</param>
        /// <param name="dAngle">Angle as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="dOffsetX">Group Offset X (mm). Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dOffsetY">Group Offset Y (mm), Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dPitchLimitError">The amount that the pitch can vary by before a error is reported.  For example if a lead is bent slightly it will be fine if the distance it is off is less than the pitch limit error.</param>
        /// <param name="dColinearityTolerance">The tolerance value for the colinearity check.</param>
        /// <param name="objLeadType">Obtain the lead type</param>
        /// <param name="objLead">Assign the interface</param>
        /// <param name="dOffsetZ">Vector from the lower edge of the component shape to the level where the leads of the group are located.</param>
        /// <param name="session">The session instance used to call the service for this object.  If null the main session object will be used.</param>
        public Group(
              Nullable<int> nNumberOfLeads
            , Nullable<double> dPitch
            , Nullable<double> dAngle
            , Nullable<double> dOffsetX
            , Nullable<double> dOffsetY
            , Nullable<double> dPitchLimitError
            , Nullable<double> dColinearityTolerance
            , Nullable<bool> bSymetricalPitchLimits
            , Nullable<double> dPitchLimitErrorY
            , Nullable<ProxyBizTypes.LeadType> objLeadType
            , ProxyArch.BaseClasses.ObjectBase objLead
            , Nullable<double> dOffsetZ
            , ProxyArchObjects.Session session)
            : this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance, bSymetricalPitchLimits, dPitchLimitErrorY, null, objLeadType, objLead, dOffsetZ, session)
        {
        }

        /// <summary>
        /// Creates a new group on the server with the specified initial property values.
        /// </summary>
        /// <param name="nNumberOfLeads">Number of leads in the group</param>
        /// <param name="dPitch">Spacing of the leads (mm), based on the center of the lead.</param>
        /// <param name="dAngle">Angle as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="dOffsetX">Group Offset X (mm). Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dOffsetY">Group Offset Y (mm), Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dPitchLimitError">The amount that the pitch can vary by before a error is reported.  For example if a lead is bent slightly it will be fine if the distance it is off is less than the pitch limit error.</param>
        /// <param name="dColinearityTolerance">The tolerance value for the colinearity check.</param>
        /// <param name="objLeadType">Obtain the lead type</param>
        /// <param name="objLead">Assign the interface</param>
        /// <param name="dOffsetZ">Vector from the lower edge of the component shape to the level where the leads of the group are located.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Group(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Group(
              Nullable<int> nNumberOfLeads
            , Nullable<double> dPitch
            , Nullable<double> dAngle
            , Nullable<double> dOffsetX
            , Nullable<double> dOffsetY
            , Nullable<double> dPitchLimitError
            , Nullable<double> dColinearityTolerance
            , Nullable<bool> bSymetricalPitchLimits
            , Nullable<double> dPitchLimitErrorY
            , Nullable<ProxyBizTypes.LeadType> objLeadType
            , ProxyArch.BaseClasses.ObjectBase objLead
            , Nullable<double> dOffsetZ)
            : this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance, bSymetricalPitchLimits, dPitchLimitErrorY, null, objLeadType, objLead, dOffsetZ)
        {
        }

        /// <summary>
        /// Creates a new group on the server with the specified initial property values.
        /// </summary>
        /// <param name="nNumberOfLeads">Number of leads in the group</param>
        /// <param name="dPitch">Spacing of the leads (mm), based on the center of the lead.</param>
        /// <param name="dAngle">Angle as expressed in radians for offset purposes. Default: 0.0</param>
        /// <param name="dOffsetX">Group Offset X (mm). Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dOffsetY">Group Offset Y (mm), Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.</param>
        /// <param name="dPitchLimitError">The amount that the pitch can vary by before a error is reported.  For example if a lead is bent slightly it will be fine if the distance it is off is less than the pitch limit error.</param>
        /// <param name="dColinearityTolerance">The tolerance value for the colinearity check.</param>
        /// <param name="objLeadType">Obtain the lead type</param>
        /// <param name="objLead">Assign the interface</param>
        /// <param name="dOffsetZ">Vector from the lower edge of the component shape to the level where the leads of the group are located.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Group(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Group(
              Nullable<int> nNumberOfLeads
            , Nullable<double> dPitch
            , Nullable<double> dAngle
            , Nullable<double> dOffsetX
            , Nullable<double> dOffsetY
            , Nullable<double> dPitchLimitError
            , Nullable<double> dColinearityTolerance
            , Nullable<ProxyBizTypes.LeadType> objLeadType
            , ProxyArch.BaseClasses.ObjectBase objLead
            , Nullable<double> dOffsetZ)
            : this(nNumberOfLeads, dPitch, dAngle, dOffsetX, dOffsetY, dPitchLimitError, dColinearityTolerance, null, null, objLeadType, objLead, dOffsetZ)
        {
        }
        #endregion

        //---------------------------------------------------------------------------------------------
        #region Custom Attributes
        //---------------------------------------------------------------------------------------------
        /// <summary>
        /// Assign the angle of rotation (degrees)
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the angle of rotation (degrees)"), DefaultValue(0.0)]
        public double AngleDegrees
        {
            get
            {
                // The angle is stored only in radians. Degrees are converted on each read, so
                // nothing extra is cached.
                return Globals.RADTODEG * Angle;
            }
            set
            {
                // The conversion goes through the Angle setter, so a change in degrees is sent to
                // the server and recorded for rollback like any other.
                Angle = value * Globals.DEGTORAD;
            }
        }
        #endregion

        //---------------------------------------------------------------------------------------------
        #region Improvements & Modifications

        #region Business Rules
        private void OnBusinessRuleCheckSetName()
        {
            // Only a grandparent that is a DIPF is refreshed. For any other grandparent, or a
            // missing parent, the name change has no client-side follow-up.
            if (Parent != null && Parent.Parent != null)
            {
                DIPF dipf = Parent.Parent as DIPF;
                if (dipf != null)
                {
                    dipf.Reload();
                    // If the transaction rolls back, the DIPF must be reloaded again so it no
                    // longer shows the discarded name.
                    SessionInstance.RequiresReloadOnRollback(dipf);
                }
            }
        }

        private void OnBusinessRuleCheckSetLead()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        private void OnBusinessRuleCheckSetLeadType()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }
        #endregion

        /// <summary>
        /// Deserialized groups get the session that is flagged for deserialization. This must
        /// happen first, because caching and parent links below use it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Initialize the session instance when deserializing...
            SetSessionInstance(ProxyArchObjects.Session.InitializingSessionForDeserialization);

            // Always add the object to the cache...
            if (_session != null && IsResourceObject)
            {
                // Only resource objects go into the static cache. Other deserialized groups are
                // reached through their parents.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Set the parent references (so we don't get Null Reference Exceptions)...
            SetParentsAfterDeserialization();
        }
        #endregion

        //---------------------------------------------------------------------------------------------
        #region Constructors - Client Server (also creates server when object is created)
        //---------------------------------------------------------------------------------------------
        /// <summary>
        /// Creates a new instance of Group from Data Contract Objects 
        /// except those that are defined with the ClientOnly attribute (which will always be null).
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Group(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Group()
        {
            // Creates a group with server defaults only, outside any transaction scope, unlike the
            // constructors that take initial values.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group()");
            }

            //---------------------------------------------------------------------------
            int nRetryAttempt = 0;
            lock (LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    //-------------------------------------------------------------------
                    try
                    {
                        if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                        {
                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {

                            // get the channel back and tell it that we want an object instantiated. 
                            // The service thread allocates the memory and returns all of the property values. 
                            // then have the client object load all of its data, setting all of the member 
                            // instance variables.
                            LoadData(GetChannel().Create());

                            // If we got here then the channel call succeeded and we should not retry.  
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(
                            ref nRetryAttempt, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(
                            ref nRetryAttempt, e, SessionInstance);
                    }
                    catch (Exception objException)
                    {
                        Logger.DoLog(
                            "Group(): Got exception!",
                            Logger.LogLevel.Error, objException);
                        throw;
                    }
                    //-------------------------------------------------------------------
                } // try until success or max attempts
            } // lock
            //---------------------------------------------------------------------------
        }
        /// <summary>
        /// Creates a new instance of Group from Data Contract Objects 
        /// except those that are defined with the ClientOnly attribute (which will always be null).
        /// </summary>
        /// <param name="session">The session instance used to call the service for this object.  If null the main session object will be used.</param>
        public Group(ProxyArchObjects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group()");
            }

            //---------------------------------------------------------------------------
            int nRetryAttempt = 0;
            lock (LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    //-------------------------------------------------------------------
                    try
                    {
                        if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                        {
                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {

                            // get the channel back and tell it that we want an object instantiated. 
                            // The service thread allocates the memory and returns all of the property values. 
                            // then have the client object load all of its data, setting all of the member 
                            // instance variables.
                            LoadData(GetChannel().Create());

                            // If we got here then the channel call succeeded and we should not retry.  
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(
                            ref nRetryAttempt, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(
                            ref nRetryAttempt, e, SessionInstance);
                    }
                    catch (Exception objException)
                    {
                        Logger.DoLog(
                            "Group(ProxyArch.Session session): Got exception!",
                            Logger.LogLevel.Error, objException);
                        throw;
                    }
                    //-------------------------------------------------------------------
                } // try until success or max attempts
            } // lock
            //---------------------------------------------------------------------------
        }
        #endregion

        //---------------------------------------------------------------------------------------------
        #region Constructors - Client Objects (does not create on the server)
        //---------------------------------------------------------------------------------------------
        /// <summary>
        /// Loads the object from a data contract
        /// </summary>
        /// <param name="data">The data contract object</param>
        /// <param name="parent">The parent object (required)</param>
        internal Group(
              DataContractBusinessObjects.Group data
            , ProxyArchInterface.IObject parent
            , ProxyArchObjects.Session session)
            : base(session)
        {
            // Only this constructor removes existing association references on the parent. The
            // variant that takes an AssociationId keeps them.
            SetParent(parent, true /*bRemoveExistingAssociationObjectRefs*/, true /*bSetAsParentNamedObject*/);
            // Load the object from a data contract....
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        internal Group(
              DataContractBusinessObjects.Group data
            , ProxyArchInterface.IObject parent
            , ProxyTypes.AssociationId aid
            , ProxyArchObjects.Session session)
            : base(session)
        {
            SetParent(parent, false /*bRemoveExistingAssociationObjectRefs*/, true /*bSetAsParentNamedObject*/);
            // Load the object from a data contract....
            LoadData(data);
            // The association id is needed later by OnUpdatedAssociation.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        internal Group(
              ProxyArchInterface.IObject parent
            , DataContractArchNotifications.NotificationCreateSubObject notificationCreate
            , ProxyArchObjects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false /*bRemoveExistingAssociationObjectRefs*/, true /*bSetAsParentNamedObject*/);
            // Set the object's type...
            UpdateObjectType(ProxyTypes.ObjectType.Group);
            // A create notification may carry initial values. Without one, the fields keep their
            // declared defaults.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded without a server call, so the next load of a resource object will not
            // overwrite these values.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        internal Group(
              ProxyArchInterface.IObject parent
            , ProxyTypes.AssociationId aid
            , ProxyArchObjects.Session session)
            : base(session)
        {
            SetParent(parent, false /*bRemoveExistingAssociationObjectRefs*/, true /*bSetAsParentNamedObject*/);
            // Set the object's type...
            UpdateObjectType(ProxyTypes.ObjectType.Group);
            _aid = aid;
            // The object is marked loaded with only default field values, and no data is fetched
            // from the server.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        //---------------------------------------------------------------------------------------------
        #region Internal methods
        //---------------------------------------------------------------------------------------------

        internal override void LoadDataFromBase(DataContractArchBaseClasses.ObjectBase data)
        {
            //--------------------------------------------
            DataContractBusinessObjects.Group dataContractIncomingObject = data as DataContractBusinessObjects.Group;
            // Contracts of any other type are ignored without error.
            if (dataContractIncomingObject != null)
            {
                LoadData(dataContractIncomingObject);
            }
            //--------------------------------------------
        }
        /// <summary>
        /// Loads this object's fields from the values of the Data Contract object.
        /// </summary>
        /// <param name="data">Source Data Contract Object.</param>
        internal void LoadData(DataContractBusinessObjects.Group data)
        {
            lock (LockObject)
            {
                //-------------------------------------------------

                //-------------------------------------------------
                if (IsLoaded && IsResourceObject) return;
                //-------------------------------------------------
                Logger.DoLog("Loading Group with OID: {0}", data.OID_Long);
                //-------------------------------------------------
                IsLoaded = false;
                //-------------------------------------------------
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                //-------------------------------------------------
                SetOid(data.OID_Long);
                //-------------------------------------------------
                base.LoadData(data);
                //-------------------------------------------------

                //-------------------------------------------------
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                //-------------------------------------------------

                //-------------------------------------------------
                _fieldNumberOfLeads = data.NumberOfLeads;
                //-------------------------------------------------
                _fieldPitch = data.Pitch;
                //-------------------------------------------------
                _fieldAngle = data.Angle;
                //-------------------------------------------------
                _fieldOffsetX = data.OffsetX;
                //-------------------------------------------------
                _fieldOffsetY = data.OffsetY;
                //-------------------------------------------------
                _fieldPitchLimitError = data.PitchLimitError;
                //-------------------------------------------------
                _fieldColinearityTolerance = data.ColinearityTolerance;

                //-------------------------------------------------
                _fieldSymetricalPitchLimits = data.SymetricalPitchLimits;

                //-------------------------------------------------
                _fieldPitchLimitErrorY = data.PitchLimitErrorY;

                //-------------------------------------------------
                _fieldAlignment = data.Alignment;
                //-------------------------------------------------
                _fieldLeadType = (ProxyBizTypes.LeadType)data.LeadType_Int;
                //-------------------------------------------------
                _fieldOffsetZ = data.OffsetZ;

                //-------------------------------------------------
                if (data.Lead != null)
                {
                    // These checks are not exclusive, but each one tests a distinct type code, so
                    // at most one branch runs. A code not listed here leaves the current lead
                    // unchanged.
                    if (data.Lead.ObjectType_Int == 209)
                    {
                        // Same OID means the same server object, so the existing proxy is
                        // refreshed in place instead of replaced. Parent and cache links stay
                        // intact.
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            // there is no reason to re-create it.   We already have an object that is ready to go!
                            _fieldLead.LoadDataFromBase(data.Lead as DataContractBusinessObjects.LeadBallCircle);
                        }
                        else
                        {
                            _fieldLead = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateUnion<
                                DataContractBusinessObjects.LeadBallCircle, LeadBallCircle>(
                                SessionInstance, data.Lead as DataContractBusinessObjects.LeadBallCircle, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 89)
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            // there is no reason to re-create it.   We already have an object that is ready to go!
                            _fieldLead.LoadDataFromBase(data.Lead as DataContractBusinessObjects.LeadGullwing);
                        }
                        else
                        {
                            _fieldLead = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateUnion<
                                DataContractBusinessObjects.LeadGullwing, LeadGullwing>(
                                SessionInstance, data.Lead as DataContractBusinessObjects.LeadGullwing, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 99)
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            // there is no reason to re-create it.   We already have an object that is ready to go!
                            _fieldLead.LoadDataFromBase(data.Lead as DataContractBusinessObjects.LeadJBend);
                        }
                        else
                        {
                            _fieldLead = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateUnion<
                                DataContractBusinessObjects.LeadJBend, LeadJBend>(
                                SessionInstance, data.Lead as DataContractBusinessObjects.LeadJBend, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 158)
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            // there is no reason to re-create it.   We already have an object that is ready to go!
                            _fieldLead.LoadDataFromBase(data.Lead as DataContractBusinessObjects.LeadWraparound);
                        }
                        else
                        {
                            _fieldLead = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateUnion<
                                DataContractBusinessObjects.LeadWraparound, LeadWraparound>(
                                SessionInstance, data.Lead as DataContractBusinessObjects.LeadWraparound, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 252)
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            // there is no reason to re-create it.   We already have an object that is ready to go!
                            _fieldLead.LoadDataFromBase(data.Lead as DataContractBusinessObjects.LeadBlob);
                        }
                        else
                        {
                            _fieldLead = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateUnion<
                                DataContractBusinessObjects.LeadBlob, LeadBlob>(
                                SessionInstance, data.Lead as DataContractBusinessObjects.LeadBlob, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 250)
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            // there is no reason to re-create it.   We already have an object that is ready to go!
                            _fieldLead.LoadDataFromBase(data.Lead as DataContractBusinessObjects.LeadColumn);
                        }
                        else
                        {
                            _fieldLead = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateUnion<
                                DataContractBusinessObjects.LeadColumn, LeadColumn>(
                                SessionInstance, data.Lead as DataContractBusinessObjects.LeadColumn, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 257)
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            // there is no reason to re-create it.   We already have an object that is ready to go!
                            _fieldLead.LoadDataFromBase(data.Lead as DataContractBusinessObjects.LeadCorner);
                        }
                        else
                        {
                            _fieldLead = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateUnion<
                                DataContractBusinessObjects.LeadCorner, LeadCorner>(
                                SessionInstance, data.Lead as DataContractBusinessObjects.LeadCorner, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 251)
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            // there is no reason to re-create it.   We already have an object that is ready to go!
                            _fieldLead.LoadDataFromBase(data.Lead as DataContractBusinessObjects.LeadPolygonCircle);
                        }
                        else
                        {
                            _fieldLead = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateUnion<
                                DataContractBusinessObjects.LeadPolygonCircle, LeadPolygonCircle>(
                                SessionInstance, data.Lead as DataContractBusinessObjects.LeadPolygonCircle, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 276)
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            // there is no reason to re-create it.   We already have an object that is ready to go!
                            _fieldLead.LoadDataFromBase(data.Lead as DataContractBusinessObjects.LeadCenteringPin);
                        }
                        else
                        {
                            _fieldLead = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateUnion<
                                DataContractBusinessObjects.LeadCenteringPin, LeadCenteringPin>(
                                SessionInstance, data.Lead as DataContractBusinessObjects.LeadCenteringPin, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 318)
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            // there is no reason to re-create it.   We already have an object that is ready to go!
                            _fieldLead.LoadDataFromBase(data.Lead as DataContractBusinessObjects.LeadRectangle);
                        }
                        else
                        {
                            _fieldLead = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateUnion<
                                DataContractBusinessObjects.LeadRectangle, LeadRectangle>(
                                SessionInstance, data.Lead as DataContractBusinessObjects.LeadRectangle, this);
                        }
                    }
                    if (data.Lead.ObjectType_Int == 477)
                    {
                        if (_fieldLead != null && _fieldLead.OID_Long == data.Lead.OID_Long)
                        {
                            // there is no reason to re-create it.   We already have an object that is ready to go!
                            _fieldLead.LoadDataFromBase(data.Lead as DataContractBusinessObjects.PatternFeature);
                        }
                        else
                        {
                            _fieldLead = ProxyArchObjects.ObjectInstanceHelper.GetOrCreateUnion<
                                DataContractBusinessObjects.PatternFeature, PatternFeature>(
                                SessionInstance, data.Lead as DataContractBusinessObjects.PatternFeature, this);
                        }
                    }
                }
                else
                {
                    // A contract without a lead clears the local reference but does not remove the
                    // old lead from any cache.
                    _fieldLead = null;
                }
                //-------------------------------------------------

                //-------------------------------------------------
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                //-------------------------------------------------

                //-------------------------------------------------
                // Set the object's type...
                UpdateObjectType(ProxyTypes.ObjectType.Group);

                //-------------------------------------------------
                OnLoadDataComplete(data);
                //-------------------------------------------------
                IsLoaded = true;
                //-------------------------------------------------

                //-------------------------------------------------
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Reloads the data in this Client Object from the Server Object.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group.Reload()");
            }

            int nRetryAttempt = 0;
            lock (LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    //-------------------------------------------------------------------
                    try
                    {
                        if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                        {
                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            // The current server state replaces the local fields through LoadData.
                            // For a resource object that is already loaded, LoadData returns early
                            // and nothing changes.
                            DataContractBusinessObjects.Group data =
                                GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);

                            // If we got here then the channel call succeeded and we should not retry.  
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(
                            ref nRetryAttempt, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(
                            ref nRetryAttempt, e, SessionInstance);
                    }
                    catch (Exception objException)
                    {
                        Logger.DoLog(
                            "Group.Reload(): Got exception!",
                            Logger.LogLevel.Error, objException);
                        throw;
                    }
                    //-------------------------------------------------------------------
                } // try until success or max attempts
            } // lock
        }


        /// <summary>
        /// Number of leads in the group
        /// </summary>
        [DefaultValue(0), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Number of leads in the group"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int NumberOfLeads
        {
            get
            {
                return _fieldNumberOfLeads;
            }
            set
            {
                // Equals avoids a server round trip for unchanged values. For doubles it also
                // treats NaN as equal to NaN, where == would not.
                if (_fieldNumberOfLeads.Equals(value))
                {
                    return;
                }
                // Each setter opens its own scope. Inside an outer transaction, the changes are
                // committed or rolled back together with it.
                using (ProxyArchObjects.TransactionScope trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // The non-short-circuit & evaluates both flags. The call is made
                                // only when the service is known alive or the session is still
                                // initializing.
                                if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                                {
                                    // This counts toward the same retry budget as communication
                                    // errors.
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                        SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    GetChannel().set_NumberOfLeads_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // Order matters: server first, then record the old value for
                                    // rollback, then update the field. If the server call throws,
                                    // neither the rollback log nor the local value changes.
                                    RollbackManager.Set(
                                        _fieldNumberOfLeads, ProxyTypes.PropertyId.Group_NumberOfLeads, this);
                                    _fieldNumberOfLeads = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                // Network faults are retried until MaxNumberOfRetryAttempts is
                                // reached. Any other exception is logged and rethrown at once.
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog(
                                    "Group:int NumberOfLeads: Got exception!", Logger.LogLevel.Error,
                                    objException);
                                throw;
                            }
                        } // while
                    } // lock
                    // Reached after the loop ends, whether it succeeded or used up its retries.
                    trans.Commit();
                } // trans
            }
        }
        /// <summary>
        /// Spacing of the leads (mm), based on the center of the lead.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 300), DefaultValue(0.75), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Spacing of the leads (mm), based on the center of the lead."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Pitch
        {
            get
            {
                return _fieldPitch;
            }
            set
            {
                if (_fieldPitch.Equals(value))
                {
                    return;
                }
                using (ProxyArchObjects.TransactionScope trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                        SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    GetChannel().set_Pitch_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(
                                        _fieldPitch, ProxyTypes.PropertyId.Group_Pitch, this);
                                    _fieldPitch = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog(
                                    "Group:double Pitch: Got exception!", Logger.LogLevel.Error,
                                    objException);
                                throw;
                            }
                        } // while
                    } // lock
                    trans.Commit();
                } // trans
            }
        }
        /// <summary>
        /// Angle as expressed in radians for offset purposes. Default: 0.0
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-3.14159265358979, 3.14159265358979), DefaultValue(0), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Angle as expressed in radians for offset purposes. Default: 0.0"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double Angle
        {
            get
            {
                return _fieldAngle;
            }
            set
            {
                if (_fieldAngle.Equals(value))
                {
                    return;
                }
                using (ProxyArchObjects.TransactionScope trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                        SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(
                                        _fieldAngle, ProxyTypes.PropertyId.Group_Angle, this);
                                    _fieldAngle = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog(
                                    "Group:double Angle: Got exception!", Logger.LogLevel.Error,
                                    objException);
                                throw;
                            }
                        } // while
                    } // lock
                    trans.Commit();
                } // trans
            }
        }
        /// <summary>
        /// Group Offset X (mm). Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-300, 300), DefaultValue(0), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Group Offset X (mm). Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
            set
            {
                if (_fieldOffsetX.Equals(value))
                {
                    return;
                }
                using (ProxyArchObjects.TransactionScope trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                        SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(
                                        _fieldOffsetX, ProxyTypes.PropertyId.Group_OffsetX, this);
                                    _fieldOffsetX = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog(
                                    "Group:double OffsetX: Got exception!", Logger.LogLevel.Error,
                                    objException);
                                throw;
                            }
                        } // while
                    } // lock
                    trans.Commit();
                } // trans
            }
        }
        /// <summary>
        /// Group Offset Y (mm), Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-300, 300), DefaultValue(0), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Group Offset Y (mm), Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
            set
            {
                if (_fieldOffsetY.Equals(value))
                {
                    return;
                }
                using (ProxyArchObjects.TransactionScope trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                        SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(
                                        _fieldOffsetY, ProxyTypes.PropertyId.Group_OffsetY, this);
                                    _fieldOffsetY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog(
                                    "Group:double OffsetY: Got exception!", Logger.LogLevel.Error,
                                    objException);
                                throw;
                            }
                        } // while
                    } // lock
                    trans.Commit();
                } // trans
            }
        }
        /// <summary>
        /// The amount that the pitch can vary by before a error is reported.  For example if a lead is bent slightly it will be fine if the distance it is off is less than the pitch limit error.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100), DefaultValue(0.15), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The amount that the pitch can vary by before a error is reported.  For example if a lead is bent slightly it will be fine if the distance it is off is less than the pitch limit error."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double PitchLimitError
        {
            get
            {
                return _fieldPitchLimitError;
            }
            set
            {
                if (_fieldPitchLimitError.Equals(value))
                {
                    return;
                }
                using (ProxyArchObjects.TransactionScope trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                        SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    GetChannel().set_PitchLimitError_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(
                                        _fieldPitchLimitError, ProxyTypes.PropertyId.Group_PitchLimitError, this);
                                    _fieldPitchLimitError = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog(
                                    "Group:double PitchLimitError: Got exception!", Logger.LogLevel.Error,
                                    objException);
                                throw;
                            }
                        } // while
                    } // lock
                    trans.Commit();
                } // trans
            }
        }
        /// <summary>
        /// The tolerance value for the colinearity check.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100), DefaultValue(0), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The tolerance value for the colinearity check."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double ColinearityTolerance
        {
            get
            {
                return _fieldColinearityTolerance;
            }
            set
            {
                if (_fieldColinearityTolerance.Equals(value))
                {
                    return;
                }
                using (ProxyArchObjects.TransactionScope trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                        SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    GetChannel().set_ColinearityTolerance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(
                                        _fieldColinearityTolerance, ProxyTypes.PropertyId.Group_ColinearityTolerance, this);
                                    _fieldColinearityTolerance = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog(
                                    "Group:double ColinearityTolerance: Got exception!", Logger.LogLevel.Error,
                                    objException);
                                throw;
                            }
                        } // while
                    } // lock
                    trans.Commit();
                } // trans
            }
        }
        /// <summary>
        /// Determines if the pitch limit can be different in X and Y direction. Can be used in conjuntion with THT pins in case the PCB has slot holes. If true the PitchLimitError and the PitchLimitErrorY will be the same. If false the PitchLimitError contains the X limit and the PitchLimitErrorY contains the Y limt.
        /// </summary>
        [DefaultValue(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines if the pitch limit can be different in X and Y direction. Can be used in conjuntion with THT pins in case the PCB has slot holes. If true the PitchLimitError and the PitchLimitErrorY will be the same. If false the PitchLimitError contains the X limit and the PitchLimitErrorY contains the Y limt."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool SymetricalPitchLimits
        {
            get
            {
                return _fieldSymetricalPitchLimits;
            }
            set
            {
                if (_fieldSymetricalPitchLimits.Equals(value))
                {
                    return;
                }
                using (ProxyArchObjects.TransactionScope trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                        SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    GetChannel().set_SymetricalPitchLimits_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(
                                        _fieldSymetricalPitchLimits, ProxyTypes.PropertyId.Group_SymetricalPitchLimits, this);
                                    _fieldSymetricalPitchLimits = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog(
                                    "Group:bool SymetricalPitchLimits: Got exception!", Logger.LogLevel.Error,
                                    objException);
                                throw;
                            }
                        } // while
                    } // lock
                    trans.Commit();
                } // trans
            }
        }
        /// <summary>
        /// The amount that the pitch in Y direction can vary by before a error is reported.  For example if a lead is bent slightly it will be fine if the distance it is off is less than the pitch limit error.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100), DefaultValue(0.15), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The amount that the pitch in Y direction can vary by before a error is reported.  For example if a lead is bent slightly it will be fine if the distance it is off is less than the pitch limit error."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double PitchLimitErrorY
        {
            get
            {
                return _fieldPitchLimitErrorY;
            }
            set
            {
                if (_fieldPitchLimitErrorY.Equals(value))
                {
                    return;
                }
                using (ProxyArchObjects.TransactionScope trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                        SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    GetChannel().set_PitchLimitErrorY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(
                                        _fieldPitchLimitErrorY, ProxyTypes.PropertyId.Group_PitchLimitErrorY, this);
                                    _fieldPitchLimitErrorY = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog(
                                    "Group:double PitchLimitErrorY: Got exception!", Logger.LogLevel.Error,
                                    objException);
                                throw;
                            }
                        } // while
                    } // lock
                    trans.Commit();
                } // trans
            }
        }
        /// <summary>
        /// Additional information used for Special Position Evaluation
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999), DefaultValue(0), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Additional information used for Special Position Evaluation"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int Alignment
        {
            get
            {
                return _fieldAlignment;
            }
            set
            {
                if (_fieldAlignment.Equals(value))
                {
                    return;
                }
                using (ProxyArchObjects.TransactionScope trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                        SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    GetChannel().set_Alignment_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(
                                        _fieldAlignment, ProxyTypes.PropertyId.Group_Alignment, this);
                                    _fieldAlignment = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog(
                                    "Group:int Alignment: Got exception!", Logger.LogLevel.Error,
                                    objException);
                                throw;
                            }
                        } // while
                    } // lock
                    trans.Commit();
                } // trans
            }
        }
        /// <summary>
        /// Obtain the lead type
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Obtain the lead type"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public ProxyBizTypes.LeadType LeadType
        {
            get
            {
                return _fieldLeadType;
            }
            set
            {
                if (_fieldLeadType.Equals(value))
                {
                    return;
                }
                using (ProxyArchObjects.TransactionScope trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                        SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    GetChannel().set_LeadType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                    RollbackManager.Set(
                                        _fieldLeadType, ProxyTypes.PropertyId.Group_LeadType, this);
                                    _fieldLeadType = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog(
                                    "Group:ProxyBizTypes.LeadType LeadType: Got exception!", Logger.LogLevel.Error,
                                    objException);
                                throw;
                            }
                        } // while
                    } // lock
                    trans.Commit();
                } // trans
                // Same reason as for Lead: reload after commit, and register this group to be
                // reloaded if the transaction rolls back.
                OnBusinessRuleCheckSetLeadType();
            }
        }
        /// <summary>
        /// Assign the interface
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the interface"), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.UnionType(new Type[] {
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
            typeof(PatternFeature)}), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public ProxyArch.BaseClasses.ObjectBase Lead
        {
            get
            {
                return _fieldLead;
            }
            set
            {
                // The early return applies only while a lead is held. When no lead is held, every
                // assignment goes to the server, including null.
                if (_fieldLead != null && _fieldLead.Equals(value))
                {
                    return;
                }
                // Checked before any transaction is opened, so a lead from another session is
                // refused before the server is called.
                ValidateObjectSessionInstances(value);

                using (ProxyArchObjects.TransactionScope trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                        SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    // The old lead is unhooked from this group's sub-object cache
                                    // before the new one is attached. Otherwise both leads would
                                    // stay cached under the same parent.
                                    if (_fieldLead != null && _fieldLead != value)
                                    {
                                        _fieldLead.RemoveFromSubObjectCacheAndSetParentNull();
                                    }
                                    if (value != null)
                                    {
                                        // The server gets only the OID of the new lead. The client
                                        // object itself is then reparented and cached under this
                                        // group.
                                        GetChannel().set_Lead_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                        // Undo needs the old lead object, not just its OID, so the
                                        // reference itself is recorded.
                                        RollbackManager.Set(_fieldLead, ProxyTypes.PropertyId.Group_Lead, this);
                                        _fieldLead = value;
                                        // The false/true arguments keep existing association
                                        // references and mark this group as the named parent, the
                                        // same as when a lead is loaded.
                                        _fieldLead.SetParent(this, false, true);
                                        _fieldLead.AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // A null OID clears the association on the server.
                                        GetChannel().set_Lead_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                        RollbackManager.Set(_fieldLead, ProxyTypes.PropertyId.Group_Lead, this);
                                        _fieldLead = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog(
                                    "Group:ProxyArchBase.ObjectBase Lead: Got exception!", Logger.LogLevel.Error,
                                    objException);
                                throw;
                            }
                        } // while
                    } // lock
                    trans.Commit();
                } // trans
                // The server may derive other values from the lead, so the whole group is reloaded
                // after the commit, and again on rollback.
                OnBusinessRuleCheckSetLead();
            }
        }

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string Name
        {
            get
            {
                string returnValue = default(string);
                int nRetryAttempt = 0;
                // Without a session the getter returns null and makes no server call.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                        SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    returnValue = GetChannel().get_Name_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog(
                                    "Group:string Name: Got exception!", Logger.LogLevel.Error,
                                    objException);
                                throw;
                            }
                        } // while
                    } // lock
                }
                return returnValue;
            }
            set
            {
                // Unlike the other setters there is no equality short-circuit and no
                // RollbackManager entry. The name is held only on the server, so rollback relies
                // on the DIPF reload above.
                using (ProxyArchObjects.TransactionScope trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                        SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog(
                                    "Group:string Name: Got exception!", Logger.LogLevel.Error,
                                    objException);
                                throw;
                            }
                        } // while
                    } // lock
                    trans.Commit();
                } // trans
                OnBusinessRuleCheckSetName();
            }
        }

        /// <summary>
        /// Vector from the lower edge of the component shape to the level where the leads of the group are located.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-300, 300), DefaultValue(0), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Vector from the lower edge of the component shape to the level where the leads of the group are located."), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetZ
        {
            get
            {
                return _fieldOffsetZ;
            }
            set
            {
                if (_fieldOffsetZ.Equals(value))
                {
                    return;
                }
                using (ProxyArchObjects.TransactionScope trans = new ProxyArchObjects.TransactionScope(SessionInstance))
                {
                    int nRetryAttempt = 0;
                    lock (LockObject)
                    {
                        while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                                {
                                    ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                        SessionInstance, ref nRetryAttempt);
                                }
                                else
                                {
                                    GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    RollbackManager.Set(
                                        _fieldOffsetZ, ProxyTypes.PropertyId.Group_OffsetZ, this);
                                    _fieldOffsetZ = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ProxyArchObjects.ReliableChannelHelper
                                    .HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
                            }
                            catch (Exception objException)
                            {
                                Logger.DoLog(
                                    "Group:double OffsetZ: Got exception!", Logger.LogLevel.Error,
                                    objException);
                                throw;
                            }
                        } // while
                    } // lock
                    trans.Commit();
                } // trans
            }
        }
        /// <summary>
        /// The associcationChanged method is able to change an association on the server. This method MUST be overwritten since the generated code 
        /// does not know which association type to handle
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group.OnUpdatedAssociation()");
            }

            int nRetryAttempt = 0;
            lock (LockObject)
            {
                while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    //-------------------------------------------------------------------
                    try
                    {
                        if (!SessionInstance.IsServiceAlive & !SessionInstance.IsInitializing)
                        {
                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(
                                SessionInstance, ref nRetryAttempt);
                        }
                        else
                        {
                            // The association id _aid is sent as an int. It comes from the
                            // constructor that takes an AssociationId.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(
                            ref nRetryAttempt, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(
                            ref nRetryAttempt, e, SessionInstance);
                    }
                    catch (Exception objException)
                    {
                        Logger.DoLog(
                            "Group.OnUpdatedAssociation(): Got exception!",
                            Logger.LogLevel.Error, objException);
                        throw;
                    }
                    //-------------------------------------------------------------------
                } // try until success or max attempts
            } // lock
        }

        private Contracts.Service.Business.Objects.IGroup GetChannel()
        {
            // Channels are looked up per session under the contract name, so groups in different
            // sessions use different adapters.
            return ProxyArchObjects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IGroup>(
                "IGroup", SessionInstance);
        }

        /// <summary>
        /// Gives callers the raw service channel for this group's session.
        /// </summary>
        object ProxyArchInterface.IProxy.GetProxy()
        {
            return GetChannel();
        }

        internal override void ProcessCreateNotification(DataContractArchNotifications.NotificationCreateSubObject notificationCreate)
        {
            //-----------------------------------------------------------------------------
            if (notificationCreate.AID_Int == 109)
            {
                if (notificationCreate.ObjectType_Int == 209)
                {
                    // A created sub-object is adopted only if no lead is held or the held lead
                    // still has OID 0. An existing real lead is never replaced by a notification.
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ProxyArchObjects.ObjectInstanceHelper
                            .GetOrCreateNonserverForCreateNotification<LeadBallCircle>(SessionInstance, notificationCreate, this);
                    }
                }
                if (notificationCreate.ObjectType_Int == 89)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ProxyArchObjects.ObjectInstanceHelper
                            .GetOrCreateNonserverForCreateNotification<LeadGullwing>(SessionInstance, notificationCreate, this);
                    }
                }
                if (notificationCreate.ObjectType_Int == 99)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ProxyArchObjects.ObjectInstanceHelper
                            .GetOrCreateNonserverForCreateNotification<LeadJBend>(SessionInstance, notificationCreate, this);
                    }
                }
                if (notificationCreate.ObjectType_Int == 158)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ProxyArchObjects.ObjectInstanceHelper
                            .GetOrCreateNonserverForCreateNotification<LeadWraparound>(SessionInstance, notificationCreate, this);
                    }
                }
                if (notificationCreate.ObjectType_Int == 252)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ProxyArchObjects.ObjectInstanceHelper
                            .GetOrCreateNonserverForCreateNotification<LeadBlob>(SessionInstance, notificationCreate, this);
                    }
                }
                if (notificationCreate.ObjectType_Int == 250)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ProxyArchObjects.ObjectInstanceHelper
                            .GetOrCreateNonserverForCreateNotification<LeadColumn>(SessionInstance, notificationCreate, this);
                    }
                }
                if (notificationCreate.ObjectType_Int == 257)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ProxyArchObjects.ObjectInstanceHelper
                            .GetOrCreateNonserverForCreateNotification<LeadCorner>(SessionInstance, notificationCreate, this);
                    }
                }
                if (notificationCreate.ObjectType_Int == 251)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ProxyArchObjects.ObjectInstanceHelper
                            .GetOrCreateNonserverForCreateNotification<LeadPolygonCircle>(SessionInstance, notificationCreate, this);
                    }
                }
                if (notificationCreate.ObjectType_Int == 276)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ProxyArchObjects.ObjectInstanceHelper
                            .GetOrCreateNonserverForCreateNotification<LeadCenteringPin>(SessionInstance, notificationCreate, this);
                    }
                }
                if (notificationCreate.ObjectType_Int == 318)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ProxyArchObjects.ObjectInstanceHelper
                            .GetOrCreateNonserverForCreateNotification<LeadRectangle>(SessionInstance, notificationCreate, this);
                    }
                }
                if (notificationCreate.ObjectType_Int == 477)
                {
                    if (_fieldLead == null || _fieldLead.OID_Long == 0)
                    {
                        _fieldLead = ProxyArchObjects.ObjectInstanceHelper
                            .GetOrCreateNonserverForCreateNotification<PatternFeature>(SessionInstance, notificationCreate, this);
                        // Returning here skips nothing, because this is the last branch.
                        return;
                    }
                }
            }
            else
            {
                OnCustomProcessCreateNotification(notificationCreate);
            }
            //-----------------------------------------------------------------------------
        }
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            //-----------------------------------------------------------------------------
            if (_fieldLead != null && _fieldLead.OID_Long == nDeleteSubObjectOid)
            {
                // The lead is also removed from the named server parent, if one is set, so the
                // parent no longer lists it.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldLead);
                }
                _fieldLead = null;
                return true;
            }
            //-----------------------------------------------------------------------------
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        internal override void ProcessUpdateNotification(DataContractArchNotifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in arrival order. SetVersionAndUpdate receives each packet's
            // version alongside the new value.
            foreach (DataContractArchNotifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                //-------------------------------------------------------------------------
                switch ((ProxyTypes.PropertyId)packet.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.Group_NumberOfLeads:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Group_NumberOfLeads, version,
                            ref _fieldNumberOfLeads, (Int32)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Group_Pitch:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Group_Pitch, version,
                            ref _fieldPitch, (Double)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Group_Angle:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Group_Angle, version,
                            ref _fieldAngle, (Double)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Group_OffsetX:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Group_OffsetX, version,
                            ref _fieldOffsetX, (Double)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Group_OffsetY:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Group_OffsetY, version,
                            ref _fieldOffsetY, (Double)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Group_PitchLimitError:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Group_PitchLimitError, version,
                            ref _fieldPitchLimitError, (Double)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Group_ColinearityTolerance:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Group_ColinearityTolerance, version,
                            ref _fieldColinearityTolerance, (Double)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Group_SymetricalPitchLimits:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Group_SymetricalPitchLimits, version,
                            ref _fieldSymetricalPitchLimits, (Boolean)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Group_PitchLimitErrorY:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Group_PitchLimitErrorY, version,
                            ref _fieldPitchLimitErrorY, (Double)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Group_Alignment:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Group_Alignment, version,
                            ref _fieldAlignment, (Int32)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Group_LeadType:
                        // The enum is cast straight from the boxed packet value, so the packet
                        // must carry a LeadType or its underlying int.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Group_LeadType, version,
                            ref _fieldLeadType, (ProxyBizTypes.LeadType)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Group_OffsetZ:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.Group_OffsetZ, version,
                            ref _fieldOffsetZ, (Double)packet.NewValue);
                        break;
                    // Property ids outside this class go to the custom hook, so extensions can add
                    // properties without changing this switch.
                    default:
                        //------------------------------------------------
                        OnCustomProcessUpdateNotification(packet);
                        //------------------------------------------------
                        break;
                        //-------------------------------------------------
                }
                //-------------------------------------------------------------------------
            }
        }
        #endregion
        #region Internal Find methods
        /// <summary>
        /// Find the server object with the specified OID (int) in this object's subtree.
        /// </summary>
        /// <param name="nOid">The server object OID (int) to find</param>
        /// <returns>The server object if it exists in this object'-s subtree, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterface.IObject FindObject(Int32 nOid)
        {
            // An int widens to long without loss, so the obsolete overload gives the same result
            // as the long one.
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Find the server object with the specified OID (long) in this object's subtree.
        /// </summary>
        /// <param name="nOid">The server object OID (long) to find</param>
        /// <returns>The server object if it exists in this object'-s subtree, otherwise null.</returns>
        public override ProxyArchInterface.IObject FindObject(Int64 nOid)
        {
            //-----------------------------------------------------------------------
            ProxyArchInterface.IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                returnObject = InternalFindObject(nOid);
                return returnObject;
            }
            catch (Exception objException)
            {
                Logger.DoLog(
                    "Group.FindObject(): Got exception!",
                    Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                // The finally logs the result on both outcomes. After an exception returnObject is
                // still null, so a "did not find" line follows the error.
                if (returnObject != null)
                {
                    Logger.DoLog(
                        "Group[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog(
                        "Group[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Find the server object with the specified OID (int) in this object's hierarchy.
        /// Searches up through all parent recursively.
        /// </summary>
        /// <param name="nOid">The server object OID (int) to find</param>
        /// <returns>The server object if it exists in this object'-s subtree, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterface.IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Find the server object with the specified OID (long) in this object's hierarchy.
        /// Searches up through all parent recursively.
        /// </summary>
        /// <param name="nOid">The server object OID (long) to find</param>
        /// <returns>The server object if it exists in this object'-s subtree, otherwise null.</returns>
        public override ProxyArchInterface.IObject FindObjectDeep(Int64 nOid)
        {
            //-----------------------------------------------------------------------
            ProxyArchInterface.IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                returnObject = InternalFindObjectDeep(nOid);
                return returnObject;
            }
            catch (Exception objException)
            {
                Logger.DoLog(
                    "Group.FindObjectDeep(): Got exception!",
                    Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog(
                        "Group[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog(
                        "Group[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// Builds a dictionary of client object server applications that are a
        /// descendant of this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">true to only include Named objects that are already loaded</param>
        /// <param name="nHierarchyLevel">The hierarchical level of this object.</param>
        /// <param name="dictServerObjects">dictionary containing the client object server applications
        /// that were found while descending the object tree.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel
            , Dictionary<ProxyArchBase.ServerObjectBase, Int32> dictServerObjects)
        {
            // The null check comes before logging, so a null dictionary throws
            // ArgumentNullException and nothing is logged.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception objException)
            {
                Logger.DoLog(
                    "Group.GetChildServerObjects(): Got exception!",
                    Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                // This runs even when the search throws, so the count logged is whatever was
                // collected before the failure.
                Logger.DoLog("Group[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                    bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Class to recursively build child sub object (non server objects) for this object.
        /// </summary>
        /// <param name="childObjects">
        /// Returns a list of child sub objects of this object.
        /// </param>
        public override void GetChildSubObjects(List<ProxyArchInterface.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception objException)
            {
                Logger.DoLog(
                    "Group.GetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error, objException);
                throw;
            }
        }
        /// <summary>
        /// Find the server object with the specified OID (int) in this object's subtree.
        /// Only searches for objects that have a ObjectType that is derived from an object
        /// that has the Named attribute.
        /// </summary>
        /// <param name="nServerObjectId">The server object OID (int) to find</param>
        /// <returns>The server object if it exists in the named object's subtree, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterface.IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Find the server object with the specified OID (long) in this object's subtree.
        /// Only searches for objects that have a ObjectType that is derived from an object
        /// that has the Named attribute.
        /// </summary>
        /// <param name="nServerObjectId">The server object OID (long) to find</param>
        /// <returns>The server object if it exists in the named object's subtree, otherwise null.</returns>
        public override ProxyArchInterface.IObject FindServerObject(Int64 nServerObjectId)
        {
            //-----------------------------------------------------------------------
            ProxyArchInterface.IObject returnObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
                return returnObject;
            }
            catch (Exception objException)
            {
                Logger.DoLog(
                    "Group.FindServerObject(): Got exception!",
                    Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog(
                        "Group[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog(
                        "Group[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        /// <summary>
        /// Determine if the specified OID (int) is referenced anywhere in the object hierarchy.
        /// </summary>
        /// <param name="nOid">OID (int) to search for</param>
        /// <returns>true if the OID is referenced in the object hierarchy.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// Determine if the specified OID (long) is referenced anywhere in the object hierarchy.
        /// </summary>
        /// <param name="nOid">OID (long) to search for</param>
        /// <returns>true if the OID is referenced in the object hierarchy.</returns>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            //-----------------------------------------------------------------------
            bool bReturnValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Group[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                bReturnValue = InternalIsReferencedInHierarchy(nOid);
                return bReturnValue;
            }
            catch (Exception objException)
            {
                Logger.DoLog(
                    "Group.IsReferencedInHierarchy(): Got exception!",
                    Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                Logger.DoLog("Group[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturnValue, OID_Long);
            }
        }
        #endregion

        /// <summary>
        /// Undo changes only the local field. It calls no server and records nothing in
        /// RollbackManager. Only the first entry of the operation is used.
        /// </summary>
        void ProxyArchInterface.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            ProxyArch.Rollback.UndoProperty field = operation[0];
            ProxyTypes.PropertyId propertyId = field.Id;
            object value = field.Value;

            switch (propertyId)
            {
            case ProxyTypes.PropertyId.Group_NumberOfLeads:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString()
                    + "] PropertyId [" + propertyId.ToString() + "] Value ] ["
                    + _fieldNumberOfLeads.ToString()
                    + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                // The current value is kept before overwriting, so value ends up holding what was
                // replaced.
                object originalNumberOfLeads = _fieldNumberOfLeads;
                _fieldNumberOfLeads = (int)value;
                value = originalNumberOfLeads;
                break;
            case ProxyTypes.PropertyId.Group_Pitch:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString()
                    + "] PropertyId [" + propertyId.ToString() + "] Value ] ["
                    + _fieldPitch.ToString()
                    + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                object originalPitch = _fieldPitch;
                _fieldPitch = (double)value;
                value = originalPitch;
                break;
            case ProxyTypes.PropertyId.Group_Angle:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString()
                    + "] PropertyId [" + propertyId.ToString() + "] Value ] ["
                    + _fieldAngle.ToString()
                    + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                object originalAngle = _fieldAngle;
                _fieldAngle = (double)value;
                value = originalAngle;
                break;
            case ProxyTypes.PropertyId.Group_OffsetX:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString()
                    + "] PropertyId [" + propertyId.ToString() + "] Value ] ["
                    + _fieldOffsetX.ToString()
                    + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                object originalOffsetX = _fieldOffsetX;
                _fieldOffsetX = (double)value;
                value = originalOffsetX;
                break;
            case ProxyTypes.PropertyId.Group_OffsetY:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString()
                    + "] PropertyId [" + propertyId.ToString() + "] Value ] ["
                    + _fieldOffsetY.ToString()
                    + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                object originalOffsetY = _fieldOffsetY;
                _fieldOffsetY = (double)value;
                value = originalOffsetY;
                break;
            case ProxyTypes.PropertyId.Group_PitchLimitError:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString()
                    + "] PropertyId [" + propertyId.ToString() + "] Value ] ["
                    + _fieldPitchLimitError.ToString()
                    + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                object originalPitchLimitError = _fieldPitchLimitError;
                _fieldPitchLimitError = (double)value;
                value = originalPitchLimitError;
                break;
            case ProxyTypes.PropertyId.Group_ColinearityTolerance:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString()
                    + "] PropertyId [" + propertyId.ToString() + "] Value ] ["
                    + _fieldColinearityTolerance.ToString()
                    + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                object originalColinearityTolerance = _fieldColinearityTolerance;
                _fieldColinearityTolerance = (double)value;
                value = originalColinearityTolerance;
                break;
            case ProxyTypes.PropertyId.Group_SymetricalPitchLimits:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString()
                    + "] PropertyId [" + propertyId.ToString() + "] Value ] ["
                    + _fieldSymetricalPitchLimits.ToString()
                    + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                object originalSymetricalPitchLimits = _fieldSymetricalPitchLimits;
                _fieldSymetricalPitchLimits = (bool)value;
                value = originalSymetricalPitchLimits;
                break;
            case ProxyTypes.PropertyId.Group_PitchLimitErrorY:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString()
                    + "] PropertyId [" + propertyId.ToString() + "] Value ] ["
                    + _fieldPitchLimitErrorY.ToString()
                    + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                object originalPitchLimitErrorY = _fieldPitchLimitErrorY;
                _fieldPitchLimitErrorY = (double)value;
                value = originalPitchLimitErrorY;
                break;
            case ProxyTypes.PropertyId.Group_Alignment:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString()
                    + "] PropertyId [" + propertyId.ToString() + "] Value ] ["
                    + _fieldAlignment.ToString()
                    + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                object originalAlignment = _fieldAlignment;
                _fieldAlignment = (int)value;
                value = originalAlignment;
                break;
            case ProxyTypes.PropertyId.Group_LeadType:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString()
                    + "] PropertyId [" + propertyId.ToString() + "] Value ] ["
                    + _fieldLeadType.ToString()
                    + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                object originalLeadType = _fieldLeadType;
                _fieldLeadType = (ProxyBizTypes.LeadType)value;
                value = originalLeadType;
                break;
            case ProxyTypes.PropertyId.Group_Lead:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString()
                    + "] PropertyId [" + propertyId.ToString() + "] Value ] ["
                    + _fieldLead?.ToString()
                    + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                // A lead that is swapped out on undo is unhooked from the cache. The restored lead
                // is reparented and cached again below, mirroring the Lead setter.
                if (_fieldLead != null && _fieldLead != (ProxyArch.BaseClasses.ObjectBase)value)
                {
                    _fieldLead.RemoveFromSubObjectCacheAndSetParentNull();
                }
                ProxyArch.BaseClasses.ObjectBase originalLead = _fieldLead;
                _fieldLead = (ProxyArch.BaseClasses.ObjectBase)value;
                // Restoring null leaves the group without a lead and attaches nothing.
                if (_fieldLead != null)
                {
                    _fieldLead.SetParent(this, false, true);
                    _fieldLead.AddToServerObjectSubObjectCache(this);
                }
                value = originalLead;
                break;
            case ProxyTypes.PropertyId.Group_OffsetZ:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString()
                    + "] PropertyId [" + propertyId.ToString() + "] Value ] ["
                    + _fieldOffsetZ.ToString()
                    + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                object originalOffsetZ = _fieldOffsetZ;
                _fieldOffsetZ = (double)value;
                value = originalOffsetZ;
                break;
            default:
                // Property ids this class does not own are passed on to the custom undo hook.
                value = OnCustomUndo(propertyId, value);
                break;
            }
        }

        #region InternalFind methods
        /// <summary>
        /// Recursively searches the dependency structure for the object with the specified
        /// OID (long).
        /// </summary>
        /// <param name="nOid">The object OID (int) to find</param>
        /// <returns>The object if it exists in the objects subtree, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterface.IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((Int64)nOid);
        }
        /// <summary>
        /// Recursively searches the dependency structure for the object with the specified
        /// OID (long).
        /// </summary>
        /// <param name="nOid">The object OID (long) to find</param>
        /// <returns>The object if it exists in the objects subtree, otherwise null.</returns>
        public override ProxyArchInterface.IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // The group itself matches first, then its lead, then a search inside the lead,
                // and finally the custom hook. Changing this order changes which object wins when
                // OIDs repeat.
                if (OID_Long == nOid)
                {
                    return this;
                }

                //---------------------------------------------------------------------------
                ProxyArchInterface.IObject returnObject = null;
                //---------------------------------------------------------------------------
                if (_fieldLead != null)
                {
                    if (_fieldLead.OID_Long == nOid)
                    {
                        return _fieldLead;
                    }
                    // The cast assumes every lead type also implements InternalIObject. A lead
                    // that does not will throw InvalidCastException here.
                    returnObject = ((ProxyArchInterface.InternalIObject)_fieldLead).InternalFindObject(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }
                //---------------------------------------------------------------------------
                returnObject = OnInternalFindObject(nOid);
                return returnObject;
                //---------------------------------------------------------------------------
            }
            catch (Exception objException)
            {
                Logger.DoLog(
                    "Group.InternalFindObject(): Got exception!",
                    Logger.LogLevel.Error, objException);
                throw;
            }
        }
        /// <summary>
        /// Recursively searches the dependency structure for the object with the specified
        /// OID (long).  This searches up (to parent objects) and down.
        /// </summary>
        /// <param name="nOid">The object OID (int) to find</param>
        /// <returns>The object if it exists in the objects subtree, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterface.IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }
        /// <summary>
        /// Recursively searches the dependency structure for the object with the specified
        /// OID (long).  This searches up (to parent objects) and down.
        /// </summary>
        /// <param name="nOid">The object OID (long) to find</param>
        /// <returns>The object if it exists in the objects subtree, otherwise null.</returns>
        public override ProxyArchInterface.IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                //--------------------------------------------------------------------
                ProxyArchInterface.IObject returnObject = null;

                //--------------------------------------------------------------------
                if (OID_Long == nOid)
                {
                    return this;
                }

                //---------------------------------------------------------------------------
                if (_fieldLead != null)
                {
                    if (_fieldLead.OID_Long == nOid)
                    {
                        return _fieldLead;
                    }
                    returnObject = ((ProxyArchInterface.InternalIObject)_fieldLead).InternalFindObjectDeep(nOid);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }
                //---------------------------------------------------------------------------
                returnObject = OnInternalFindObjectDeep(nOid);
                return returnObject;
                //---------------------------------------------------------------------------
            }
            catch (Exception objException)
            {
                Logger.DoLog(
                    "Group.InternalFindObjectDeep(): Got exception!",
                    Logger.LogLevel.Error, objException);
                throw;
            }
        }
        /// <summary>
        /// Recursively search the hierarchy for the server object with the specified OID(int).
        /// </summary>
        /// <param name="nServerObjectId">The server object OID (int) to find</param>
        /// <returns>The server object if it exists in the objects subtree, otherwise null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArchInterface.IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }
        /// <summary>
        /// Recursively search the hierarchy for the server object with the specified OID(long).
        /// </summary>
        /// <param name="nServerObjectId">The server object OID (long) to find</param>
        /// <returns>The server object if it exists in the objects subtree, otherwise null.</returns>
        public override ProxyArchInterface.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                //--------------------------------------------------------------------
                ProxyArchInterface.IObject returnObject = null;

                //--------------------------------------------------------------------
                if (_fieldLead != null)
                {
                    returnObject = ((ProxyArchInterface.InternalIObject)_fieldLead).InternalFindServerObject(nServerObjectId);
                    if (returnObject != null)
                    {
                        return returnObject;
                    }
                }
                //--------------------------------------------------------------------
                returnObject = OnInternalFindServerObject(nServerObjectId);
                return returnObject;
                //--------------------------------------------------------------------
            }
            catch (Exception objException)
            {
                Logger.DoLog(
                    "Group.InternalFindServerObject(): Got exception!",
                    Logger.LogLevel.Error, objException);
                throw;
            }
        }

        /// <summary>
        /// Builds a dictionary of client object server applications that are contained
        /// as properties in the hierarchy of this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">true to only include Named objects that are already loaded</param>
        /// <param name="nHierarchyLevel">The hierarchical level of this object.</param>
        /// <param name="dictServerObjects">dictionary containing the server objects
        /// that were found while descending the object tree.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel
            , Dictionary<ProxyArchBase.ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so children are recorded one level below
                // the level passed in. For example, a call with level 2 passes level 3 to the
                // lead.
                nHierarchyLevel++;
                //--------------------------------------------------------------------
                if (_fieldLead != null && !_fieldLead.IsResourceObject)
                {
                    ((ProxyArchInterface.InternalIObject)_fieldLead).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                //--------------------------------------------------------------------
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                //--------------------------------------------------------------------
            }
            catch (Exception objException)
            {
                Logger.DoLog(
                    "Group.InternalGetChildServerObjects(): Got exception!",
                    Logger.LogLevel.Error, objException);
                throw;
            }
        }
        /// <summary>
        /// Node to recursively build child sub object (non server objects) for this object.
        /// </summary>
        /// <param name="childObjects">
        /// Returns a list of child sub objects of this object.
        /// </param>
        public override void InternalGetChildSubObjects(List<ProxyArchInterface.IObject> childObjects)
        {
            try
            {
                // This group is added before its children, giving a parent-first order. Nothing
                // here checks for duplicates, so a list passed in twice gets this group twice.
                childObjects.Add(this);
                //--------------------------------------------------------------------
                if (_fieldLead != null && !_fieldLead.IsResourceObject && !_fieldLead.IsNamedObject)
                {
                    ((ProxyArchInterface.InternalIObject)_fieldLead).InternalGetChildSubObjects(childObjects);
                }
                //--------------------------------------------------------------------
                OnInternalGetChildSubObjects(childObjects);
                //--------------------------------------------------------------------
            }
            catch (Exception objException)
            {
                Logger.DoLog(
                    "Group.InternalGetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error, objException);
                throw;
            }
        }
        /// <summary>
        /// Recursively determines if the specified OID (int) is in the object subtree.
        /// </summary>
        /// <param name="nOid">The OID (int) to search for</param>
        /// <returns>true if the specified OID is in the object subtree, otherwise false</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }
        /// <summary>
        /// Recursively determines if the specified OID (long) is in the object subtree.
        /// </summary>
        /// <param name="nOid">The OID (long) to search for</param>
        /// <returns>true if the specified OID is in the object subtree, otherwise false</returns>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                //--------------------------------------------------------------------
                bool bReturnValue;
                if (OID_Long == nOid)
                {
                    return true;
                }
                //--------------------------------------------------------------------
                if (_fieldLead != null)
                {
                    // A lead counts as referenced by OID even when the search inside it finds
                    // nothing.
                    if (_fieldLead.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((ProxyArchInterface.InternalIObject)_fieldLead).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                //--------------------------------------------------------------------
                bReturnValue = OnInternalIsReferencedInHierarchy(nOid);
                return bReturnValue;
                //--------------------------------------------------------------------
            }
            catch (Exception objException)
            {
                Logger.DoLog(
                    "Group.InternalIsReferencedInHierarchy(): Got exception!",
                    Logger.LogLevel.Error, objException);
                throw;
            }
        }
        #endregion

    } // class Group
    //---------------------------------------------------------------------------------------------
} // namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
