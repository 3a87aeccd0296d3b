/*
 * Client-side proxy for a panel held on a server: the constructors copy the non-null arguments
 * into a data-contract Panel, send it through CreateWithInitialData and load the reply into this
 * instance. Every server call runs in a loop bounded by MaxNumberOfRetryAttempts, which forces a
 * liveness check when the session is down, hands communication and socket failures to
 * ReliableChannelHelper, and logs then rethrows anything else. Writes run inside a
 * TransactionScope on SessionInstance that is committed after the loop. AngleDegrees, the owner
 * properties and the hierarchy name are computed locally, by converting Angle or by walking the
 * Parent chain through PanelMatrix levels.
 */
using System.Xml.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Concrete;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.CommunicationServices;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Model;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;

#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region using

    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.ServiceModel;
    using System.Text;
    using System.Drawing;
    using System.Runtime.Serialization;
    using Proxy.Architecture.BaseClasses;
    using Proxy.Architecture.ModelTypes;
    using Proxy.Architecture.Attributes;
    using Proxy.Architecture.Collections;
    using Proxy.Architecture.Objects;
    using Proxy.Architecture.Spooling;
    using Proxy.Architecture.Interfaces;
    using Proxy.Architecture.CommunicationServices;
    using Proxy.Architecture.Model;
    using Contracts.Data.Presentation;
    using Proxy.Business.Types;

    #endregion

    /// <summary>
    /// A Panel. The text below is for the SIPLACE Pro Editor only. For more information on this object, load the Help instead.
    /// </summary>
    [Serializable()]
    public sealed partial class Panel : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Vars 
        /// <summary>
        /// Backing store for IsHidden; the shown code reads and writes it only locally and never
        /// sends it to the server.
        /// </summary>
        bool _bIsHidden;
        /// <summary>
        /// Cached child collections and lists for this panel; the constructors shown here do not
        /// assign them directly, they only pass the server's reply to LoadData.
        /// </summary>
        private DictionaryProxy<string, PanelMatrix> _fieldChildPanels;
        private Color _fieldColor;
        private FiducialList _fieldFiducialList;
        private ListProxy<PolygonPoint> _fieldPolygonPoints;
        private FiducialList _fieldHeightMeasurementPoints;
        private PlacementList _fieldPlacementList;
        /// <summary>
        /// Local field defaults: CoordSys.Right0, zero offsets and angle, height 1.5, transparent
        /// at level 50, correction method Undefined and not counted as an assembled PCB. The
        /// constructors do not copy these into the contract object, so any argument left null is
        /// sent with whatever default the contract type has.
        /// </summary>
        private  CoordSys _fieldCoordSys = CoordSys.Right0;
        private double _fieldOffsetZeroPointX = 0;
        private double _fieldOffsetZeroPointY = 0;
        private double _fieldHeight =1.5;
        private bool _fieldTransparent =true;
        private int _fieldTransparencyLevel =50;
        private PositionCorrectionMethod _fieldCorrectionMethod =PositionCorrectionMethod.Undefined;
        private bool _fieldCountAsAssembledPCB =false;
        private double _fieldAngle = 0;
        private double _fieldOffsetX = 0;
        private double _fieldOffsetY = 0;
        /// <summary>
        /// Readonly, so the same Coupler instance stays with the panel for its whole lifetime.
        /// </summary>
        private readonly Coupler _fieldPlacementListId = new Coupler();
        #endregion Vars
        #region Constructors
        /// <summary>
        /// Creates the panel on the server using the session set up by the base class's
        /// parameterless constructor. Each nullable argument is copied only when it has a value.
        /// Example: passing only dHeight = 2.0 and dAngle = 0.5 sends a contract object with Height
        /// 2.0 and Angle 0.5, and every other member keeps the contract default.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Panel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Panel(System.Nullable<Color> objColor,System.Nullable<CoordSys> objCoordSys,System.Nullable<double> dOffsetZeroPointX,System.Nullable<double> dOffsetZeroPointY,System.Nullable<double> dHeight,System.Nullable<bool> bTransparent,System.Nullable<int> nTransparencyLevel,System.Nullable<PositionCorrectionMethod> objCorrectionMethod,System.Nullable<bool> bCountAsAssembledPCB,System.Nullable<double> dAngle,System.Nullable<double> dOffsetX,System.Nullable<double> dOffsetY,PlacementList objPlacementList)
        {
            // Guarded so the message is built only when debug logging is on; it is a fixed
            // literal, so argument values do not appear in the log.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Panel(objColor,(DataContractBizTypes.CoordSys)(int)objCoordSys,dOffsetZeroPointX,dOffsetZeroPointY,dHeight,bTransparent,nTransparencyLevel,(DataContractBizTypes.PositionCorrectionMethod)(int)objCorrectionMethod,bCountAsAssembledPCB,dAngle,dOffsetX,dOffsetY,objPlacementList==null?0:objPlacementList.OID)");
            }
            // The scope is committed only when the loop ends normally; if an exception escapes,
            // leaving the using block disposes it without Commit.
            using(TransactionScope Scope = new TransactionScope( SessionInstance))
            {
                // Attempts is passed by reference to ReliableChannelHelper, so the helper controls
                // how fast the loop reaches MaxNumberOfRetryAttempts. If the limit is reached with
                // no successful call, the loop simply ends, LoadData is never called and Commit
                // still runs.
                int Attempts = 0;
                while(Attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the service is marked dead and the session is not initializing,
                        // this pass only runs the liveness check and the loop tries again. During
                        // initialization the create call is attempted even if the service is
                        // marked dead.
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref Attempts);
                        else
                        {
                            // A fresh contract object. Only members whose arguments carry a value
                            // are set; the rest keep the contract type's defaults.
                            Contracts.Data.Business.Objects.Panel obj = new Contracts.Data.Business.Objects.Panel();
                            if(objColor.HasValue)
                                obj.Color = objColor.Value;
                            // Enums are sent in their integer form through the _Int members.
                            if(objCoordSys.HasValue)
                                obj.CoordSys_Int = (int)objCoordSys.Value;
                            if(dOffsetZeroPointX.HasValue)
                                obj.OffsetZeroPointX = dOffsetZeroPointX.Value;
                            if(dOffsetZeroPointY.HasValue)
                                obj.OffsetZeroPointY = dOffsetZeroPointY.Value;
                            if(dHeight.HasValue)
                                obj.Height = dHeight.Value;
                            if(bTransparent.HasValue)
                                obj.Transparent = bTransparent.Value;
                            if(nTransparencyLevel.HasValue)
                                obj.TransparencyLevel = nTransparencyLevel.Value;
                            if(objCorrectionMethod.HasValue)
                                obj.CorrectionMethod_Int = (int)objCorrectionMethod.Value;
                            if(bCountAsAssembledPCB.HasValue)
                                obj.CountAsAssembledPCB = bCountAsAssembledPCB.Value;
                            if(dAngle.HasValue)
                                obj.Angle = dAngle.Value;
                            if(dOffsetX.HasValue)
                                obj.OffsetX = dOffsetX.Value;
                            if(dOffsetY.HasValue)
                                obj.OffsetY = dOffsetY.Value;
                            // The placement list is referenced by its OID, not sent as an object;
                            // a null list leaves the contract member unset.
                            if(objPlacementList != null)
                                obj.PlacementList = objPlacementList.OID;
                        
                            // The server creates the object, and LoadData receives the data the
                            // server returns rather than the local contract object.
                            LoadData(GetChannel().CreateWithInitialData(obj));
                            // A successful call marks the service alive, so later calls skip
                            // ForceCheckAlive; break then leaves the retry loop.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(CommunicationException CommEx)
                    {
                        // Communication and socket failures are not rethrown here. The helper gets
                        // the counter and the exception, and the loop goes round again while
                        // attempts remain.
                        ReliableChannelHelper.HandleCommunicationError(ref Attempts, CommEx, SessionInstance);
                    }
                    catch(SocketException SockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref Attempts, SockEx, SessionInstance);
                    }
                    catch(Exception Ex)
                    {
                        // Any other exception is logged at Error level and rethrown at once, which
                        // ends the retries and skips Commit.
                        Logger.DoLog("Panel(System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dHeight,bool? bTransparent,int? nTransparencyLevel,ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod,bool? bCountAsAssembledPCB,double? dAngle,double? dOffsetX,double? dOffsetY,ProxyBiz.PlacementList objPlacementList): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, Ex);
                        throw;
                    }
                }
                // Reached either after a successful break or after the attempts run out.
                Scope.Commit();
            }
        
        }

        /// <summary>
        /// Same steps as the obsolete overload, but the session is passed in explicitly and handed
        /// to the base constructor, so SessionInstance refers to it. Only the logged signature
        /// differs in the body.
        /// </summary>
        public Panel(System.Nullable<Color> objColor,System.Nullable<CoordSys> objCoordSys,System.Nullable<double> dOffsetZeroPointX,System.Nullable<double> dOffsetZeroPointY,System.Nullable<double> dHeight,System.Nullable<bool> bTransparent,System.Nullable<int> nTransparencyLevel,System.Nullable<PositionCorrectionMethod> objCorrectionMethod,System.Nullable<bool> bCountAsAssembledPCB,System.Nullable<double> dAngle,System.Nullable<double> dOffsetX,System.Nullable<double> dOffsetY,PlacementList objPlacementList,Session session):base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Panel(objColor,(DataContractBizTypes.CoordSys)(int)objCoordSys,dOffsetZeroPointX,dOffsetZeroPointY,dHeight,bTransparent,nTransparencyLevel,(DataContractBizTypes.PositionCorrectionMethod)(int)objCorrectionMethod,bCountAsAssembledPCB,dAngle,dOffsetX,dOffsetY,objPlacementList==null?0:objPlacementList.OID)");
            }
            using(TransactionScope Scope = new TransactionScope( SessionInstance))
            {
                int Attempts = 0;
                while(Attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref Attempts);
                        else
                        {
                            Contracts.Data.Business.Objects.Panel obj = new Contracts.Data.Business.Objects.Panel();
                            if(objColor.HasValue)
                                obj.Color = objColor.Value;
                            if(objCoordSys.HasValue)
                                obj.CoordSys_Int = (int)objCoordSys.Value;
                            if(dOffsetZeroPointX.HasValue)
                                obj.OffsetZeroPointX = dOffsetZeroPointX.Value;
                            if(dOffsetZeroPointY.HasValue)
                                obj.OffsetZeroPointY = dOffsetZeroPointY.Value;
                            if(dHeight.HasValue)
                                obj.Height = dHeight.Value;
                            if(bTransparent.HasValue)
                                obj.Transparent = bTransparent.Value;
                            if(nTransparencyLevel.HasValue)
                                obj.TransparencyLevel = nTransparencyLevel.Value;
                            if(objCorrectionMethod.HasValue)
                                obj.CorrectionMethod_Int = (int)objCorrectionMethod.Value;
                            if(bCountAsAssembledPCB.HasValue)
                                obj.CountAsAssembledPCB = bCountAsAssembledPCB.Value;
                            if(dAngle.HasValue)
                                obj.Angle = dAngle.Value;
                            if(dOffsetX.HasValue)
                                obj.OffsetX = dOffsetX.Value;
                            if(dOffsetY.HasValue)
                                obj.OffsetY = dOffsetY.Value;
                            if(objPlacementList != null)
                                obj.PlacementList = objPlacementList.OID;
                        
                            LoadData(GetChannel().CreateWithInitialData(obj));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(CommunicationException CommEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref Attempts, CommEx, SessionInstance);
                    }
                    catch(SocketException SockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref Attempts, SockEx, SessionInstance);
                    }
                    catch(Exception Ex)
                    {
                        Logger.DoLog("Panel(System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dHeight,bool? bTransparent,int? nTransparencyLevel,ProxyBizTypes.PositionCorrectionMethod? objCorrectionMethod,bool? bCountAsAssembledPCB,double? dAngle,double? dOffsetX,double? dOffsetY,ProxyBiz.PlacementList objPlacementList, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, Ex);
                        throw;
                    }
                }
                Scope.Commit();
            }
        
        }

        /// <summary>
        /// Delegates with a null placement list. The cast matters: with 13 arguments, a bare null
        /// would match both the PlacementList overload and the Session overload, and the cast picks
        /// the former.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Panel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Panel(System.Nullable<Color> objColor,System.Nullable<CoordSys> objCoordSys,System.Nullable<double> dOffsetZeroPointX,System.Nullable<double> dOffsetZeroPointY,System.Nullable<double> dHeight,System.Nullable<bool> bTransparent,System.Nullable<int> nTransparencyLevel,System.Nullable<PositionCorrectionMethod> objCorrectionMethod,System.Nullable<bool> bCountAsAssembledPCB,System.Nullable<double> dAngle,System.Nullable<double> dOffsetX,System.Nullable<double> dOffsetY):this( objColor,objCoordSys,dOffsetZeroPointX,dOffsetZeroPointY,dHeight,bTransparent,nTransparencyLevel,objCorrectionMethod,bCountAsAssembledPCB,dAngle,dOffsetX,dOffsetY,(PlacementList)null)
        {
        }

        /// <summary>
        /// Forwards to the session overload with no placement list; 14 arguments fit only that
        /// constructor.
        /// </summary>
        public Panel(System.Nullable<Color> objColor,System.Nullable<CoordSys> objCoordSys,System.Nullable<double> dOffsetZeroPointX,System.Nullable<double> dOffsetZeroPointY,System.Nullable<double> dHeight,System.Nullable<bool> bTransparent,System.Nullable<int> nTransparencyLevel,System.Nullable<PositionCorrectionMethod> objCorrectionMethod,System.Nullable<bool> bCountAsAssembledPCB,System.Nullable<double> dAngle,System.Nullable<double> dOffsetX,System.Nullable<double> dOffsetY,Session session):this( objColor,objCoordSys,dOffsetZeroPointX,dOffsetZeroPointY,dHeight,bTransparent,nTransparencyLevel,objCorrectionMethod,bCountAsAssembledPCB,dAngle,dOffsetX,dOffsetY,(PlacementList)null, session)
        {
        }

        /// <summary>
        /// Older argument order: the placement list comes first, a Trace flag is accepted, and
        /// there is no correction method or assembled-PCB flag. It runs against the base-class
        /// session like the other obsolete overloads.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Panel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Panel(PlacementList objPlacementList,System.Nullable<Color> objColor,System.Nullable<CoordSys> objCoordSys,System.Nullable<double> dOffsetZeroPointX,System.Nullable<double> dOffsetZeroPointY,System.Nullable<double> dHeight,System.Nullable<bool> bTransparent,System.Nullable<bool> bTrace,System.Nullable<int> nTransparencyLevel,System.Nullable<double> dAngle,System.Nullable<double> dOffsetX,System.Nullable<double> dOffsetY)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Panel(objPlacementList==null?0:objPlacementList.OID,objColor,(DataContractBizTypes.CoordSys)(int)objCoordSys,dOffsetZeroPointX,dOffsetZeroPointY,dHeight,bTransparent,bTrace,nTransparencyLevel,dAngle,dOffsetX,dOffsetY)");
            }
            using(TransactionScope Scope = new TransactionScope( SessionInstance))
            {
                int Attempts = 0;
                while(Attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Only IsServiceAlive is tested here, so a dead service triggers
                        // ForceCheckAlive instead of the create call even while the session is
                        // initializing.
                        if(!SessionInstance.IsServiceAlive)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref Attempts);
                        else
                        {
                            Contracts.Data.Business.Objects.Panel obj = new Contracts.Data.Business.Objects.Panel();
                            if(objPlacementList != null)
                                obj.PlacementList = objPlacementList.OID;
                            if(objColor.HasValue)
                                obj.Color = objColor.Value;
                            // Unlike the other constructors, this one assigns the contract
                            // CoordSys member through an enum cast rather than writing
                            // CoordSys_Int.
                            if(objCoordSys.HasValue)
                                obj.CoordSys = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.CoordSys)objCoordSys.Value;
                            if(dOffsetZeroPointX.HasValue)
                                obj.OffsetZeroPointX = dOffsetZeroPointX.Value;
                            if(dOffsetZeroPointY.HasValue)
                                obj.OffsetZeroPointY = dOffsetZeroPointY.Value;
                            if(dHeight.HasValue)
                                obj.Height = dHeight.Value;
                            if(bTransparent.HasValue)
                                obj.Transparent = bTransparent.Value;
                            // Only these two constructors set Trace; the other overloads have no
                            // parameter for it.
                            if(bTrace.HasValue)
                                obj.Trace = bTrace.Value;
                            if(nTransparencyLevel.HasValue)
                                obj.TransparencyLevel = nTransparencyLevel.Value;
                            if(dAngle.HasValue)
                                obj.Angle = dAngle.Value;
                            if(dOffsetX.HasValue)
                                obj.OffsetX = dOffsetX.Value;
                            if(dOffsetY.HasValue)
                                obj.OffsetY = dOffsetY.Value;
                        
                            // After a successful create, the loop exits without setting
                            // IsServiceAlive, so the flag keeps whatever value it had.
                            LoadData(GetChannel().CreateWithInitialData(obj));
                            break;
                        }
                    }
                    catch(CommunicationException CommEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref Attempts, CommEx, SessionInstance);
                    }
                    catch(SocketException SockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref Attempts, SockEx, SessionInstance);
                    }
                    catch(Exception Ex)
                    {
                        Logger.DoLog("Panel(ProxyBiz.PlacementList objPlacementList,System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dHeight,bool? bTransparent,bool? bTrace,int? nTransparencyLevel,double? dAngle,double? dOffsetX,double? dOffsetY): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, Ex);
                        throw;
                    }
                }
                Scope.Commit();
            }
        
        }

        /// <summary>
        /// Session-taking form of the placement-list-first overload. The body mirrors the previous
        /// constructor but writes the coordinate system through CoordSys_Int.
        /// </summary>
        public Panel(PlacementList objPlacementList,System.Nullable<Color> objColor,System.Nullable<CoordSys> objCoordSys,System.Nullable<double> dOffsetZeroPointX,System.Nullable<double> dOffsetZeroPointY,System.Nullable<double> dHeight,System.Nullable<bool> bTransparent,System.Nullable<bool> bTrace,System.Nullable<int> nTransparencyLevel,System.Nullable<double> dAngle,System.Nullable<double> dOffsetX,System.Nullable<double> dOffsetY,Session session):base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Panel(objPlacementList==null?0:objPlacementList.OID,objColor,(DataContractBizTypes.CoordSys)(int)objCoordSys,dOffsetZeroPointX,dOffsetZeroPointY,dHeight,bTransparent,bTrace,nTransparencyLevel,dAngle,dOffsetX,dOffsetY)");
            }
            using(TransactionScope Scope = new TransactionScope( SessionInstance))
            {
                int Attempts = 0;
                while(Attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // As in the previous overload, only IsServiceAlive decides whether a
                        // liveness check replaces the create call.
                        if(!SessionInstance.IsServiceAlive)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref Attempts);
                        else
                        {
                            Contracts.Data.Business.Objects.Panel obj = new Contracts.Data.Business.Objects.Panel();
                            if(objPlacementList != null)
                                obj.PlacementList = objPlacementList.OID;
                            if(objColor.HasValue)
                                obj.Color = objColor.Value;
                            if(objCoordSys.HasValue)
                                obj.CoordSys_Int = (int)objCoordSys.Value;
                            if(dOffsetZeroPointX.HasValue)
                                obj.OffsetZeroPointX = dOffsetZeroPointX.Value;
                            if(dOffsetZeroPointY.HasValue)
                                obj.OffsetZeroPointY = dOffsetZeroPointY.Value;
                            if(dHeight.HasValue)
                                obj.Height = dHeight.Value;
                            if(bTransparent.HasValue)
                                obj.Transparent = bTransparent.Value;
                            if(bTrace.HasValue)
                                obj.Trace = bTrace.Value;
                            if(nTransparencyLevel.HasValue)
                                obj.TransparencyLevel = nTransparencyLevel.Value;
                            if(dAngle.HasValue)
                                obj.Angle = dAngle.Value;
                            if(dOffsetX.HasValue)
                                obj.OffsetX = dOffsetX.Value;
                            if(dOffsetY.HasValue)
                                obj.OffsetY = dOffsetY.Value;
                        
                            LoadData(GetChannel().CreateWithInitialData(obj));
                            break;
                        }
                    }
                    catch(CommunicationException CommEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref Attempts, CommEx, SessionInstance);
                    }
                    catch(SocketException SockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref Attempts, SockEx, SessionInstance);
                    }
                    catch(Exception Ex)
                    {
                        Logger.DoLog("Panel(ProxyBiz.PlacementList objPlacementList,System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dHeight,bool? bTransparent,bool? bTrace,int? nTransparencyLevel,double? dAngle,double? dOffsetX,double? dOffsetY, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, Ex);
                        throw;
                    }
                }
                Scope.Commit();
            }
        
        }
        #endregion Constructors

        /// <summary>
        /// Degree view of Angle; this property stores no value of its own.
        /// </summary>
        [Documentation("Assign the angle of rotation (degrees)")]
		[DefaultValue(0d)] // core default = 0

        public double AngleDegrees
        {
            get
            {
                // Reading multiplies the stored Angle by RADTODEG, and writing multiplies by
                // DEGTORAD, so every assignment goes through Angle. Setting 90 stores 90 ×
                // DEGTORAD and reads back as 90, up to floating-point rounding, provided the two
                // constants are reciprocals.
                return Globals.RADTODEG * Angle;
            }
            set
            {
                Angle = value * Globals.DEGTORAD;
            }
        }

        /// <summary>
        /// Returns the nearest BoardSide above this panel, or null. The search starts only if the
        /// direct parent is a PanelMatrix, so a panel parented elsewhere gets null even if a
        /// BoardSide lies higher up.
        /// </summary>
        public BoardSide BoardSideOwner
        {
            get
            {
                PanelMatrix parentMatrix = this.Parent as PanelMatrix;
                if (parentMatrix != null)
                {
                    IObject item = parentMatrix;
                    while (item != null)
                    {
                        // The parent is taken before the test, so the matrix itself is never
                        // checked. Panel ancestors met on the way are passed over, and the walk
                        // continues until it finds a BoardSide or reaches a null parent.
                        item = item.Parent;
                        if (item is BoardSide)
                            return item as BoardSide;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Use this property to see if the panel is hidden.
        /// </summary>
        public bool IsHidden
        {
            get { return _bIsHidden; }
            set { _bIsHidden = value; }
        }

        /// <summary>
        /// Returns the nearest Panel that encloses this one through a PanelMatrix. It returns null
        /// when the direct parent is not a PanelMatrix or when no Panel lies above.
        /// </summary>
        public Panel PanelOwner
        {
            get
            {
                PanelMatrix parentMatrix = this.Parent as PanelMatrix;
                if (parentMatrix != null)
                {
                    IObject item = parentMatrix;
                    while (item != null)
                    {
                        // As in BoardSideOwner, the first ancestor tested is the matrix's parent,
                        // so the result is the first Panel met going upward.
                        item = item.Parent;
                        if (item is Panel)
                            return item as Panel;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Since panels can be nested within other panels, this will provide a list of
        /// names in order of nesting with a back slash as a delimiter.  Example: Panel1\Panel2\Panel3\
        /// </summary>
        [Obsolete("This property is an editor only property and only works correctly in the SIPLACE Pro Desk")]
        public string FullHeirarchyName
        {
            get
            {
                // The name is built from the innermost level outward by inserting each ancestor's
                // name plus a backslash at the front.
                StringBuilder s = new StringBuilder(this.Name);
                PanelMatrix parentMatrix = this.Parent as PanelMatrix;
                // Each pass prepends the matrix name, then looks two levels above the matrix. A
                // Panel there is prepended, and its own PanelMatrix parent becomes the next
                // matrix. A BoardSide there is prepended and ends the walk. Anything else ends the
                // walk without adding a name. Example: panel P3 in matrix M2 under panel P2, which
                // sits in matrix M1 under BoardSide Top, gives M2\P3, then P2\M2\P3, then
                // M1\P2\M2\P3, then Top\M1\P2\M2\P3.
                while (parentMatrix != null)
                {
                    s.Insert(0, parentMatrix.Name + "\\");
                    // A matrix without a parent ends the walk here, so Parent.Parent below is
                    // never read on a null parent.
                    if (parentMatrix.Parent == null)
                        parentMatrix = null;
                    else
                    {
                        Panel parentPanel = parentMatrix.Parent.Parent as Panel;
                        if (parentPanel != null)
                        {
                            s.Insert(0, parentPanel.Name + "\\");
                            // If the found panel's parent is not a PanelMatrix, this becomes null
                            // and the loop stops with that panel's name as the outermost entry.
                            parentMatrix = parentPanel.Parent as PanelMatrix;
                        }
                        else
                        {
                            if (parentMatrix.Parent.Parent is BoardSide)
                            {
                                s.Insert(0, ((BoardSide)parentMatrix.Parent.Parent).Name + "\\");
                            }
                            parentMatrix = null;
                        }
                    }
                }

                // A panel whose parent is not a PanelMatrix returns just its own Name.
                return s.ToString();
            }
        }

		/// <summary>
		/// Row value held on the server. Each access reads or writes it remotely, and the proxy
		/// caches nothing.
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        [Obsolete("This property is a SIPLACE Pro Desk only property")]
        public int MatrixRow
        {
            get
            {
                // Stays 0 if every attempt fails without an exception escaping, so a result of 0
                // may be a real row or exhausted retries.
                int ReturnValue = 0;
                int Attempts = 0;
                while(Attempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
{
                        if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref Attempts);
                        else
                        {
                            // The panel is identified by its OID, ParentId and ServerObjectId
                            // together. Unlike the setter, the read runs without a
                            // TransactionScope.
                            ReturnValue = GetChannel().get_MatrixRow(this.OID, this.ParentId, this.ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch(CommunicationException CommEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref Attempts, CommEx, SessionInstance);
                    }
                    catch(SocketException SockEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref Attempts, SockEx, SessionInstance);
                    }
                    catch(Exception Ex)
                    {
                        // Errors other than communication and socket failures end the getter by
                        // rethrowing rather than by returning 0.
                        Logger.DoLog("Panel:int MatrixRow: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, Ex);
                        throw;
                    }
                }

                return ReturnValue;
            }
            set
            {
                // The write is wrapped in a scope that is committed after the loop, whether the
                // write succeeded or the attempts ran out.
                using(TransactionScope Scope = new TransactionScope( SessionInstance))
                {
                    int Attempts = 0;
                    while(Attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Same liveness rule as the getter: a dead service triggers the check
                            // unless the session is initializing.
                            if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref Attempts);
                            else
                            {
                                GetChannel().set_MatrixRow(this.OID, this.ParentId, this.ServerObjectId, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch(CommunicationException CommEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref Attempts, CommEx, SessionInstance);
                        }
                        catch(SocketException SockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref Attempts, SockEx, SessionInstance);
                        }
                        catch(Exception Ex)
                        {
                            // Other exceptions are logged and rethrown, which leaves the scope
                            // uncommitted.
                            Logger.DoLog("Panel:int MatrixRow: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, Ex);
                            throw;
                        }
                    }
                    Scope.Commit();
                }
            }
        }
    }
}
#pragma warning restore 1591
