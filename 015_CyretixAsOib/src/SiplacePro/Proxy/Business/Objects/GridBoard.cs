using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Collections.Generic;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using SpiType = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DataDef = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using ServiceDef = Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    [Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class GridBoard : Architecture.BaseClasses.ServerObjectBase, IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
    {
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session must be set before the cache lookup below, because _session is read
            // right after and the re-parenting step may need it.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // When a resource is deserialized, the object itself is added to the cache. 
            // This ensures, that the reference stored in the cache is used, while the data is already set.
            if (_session != null && IsResourceObject)
            {
                // A resource object registers this deserialized instance under its id, so later
                // lookups get the instance whose data is already set. This happens before the
                // parents are restored.
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            // Parents are restored last, after the object is in the cache, so any lookup it
            // triggers finds this instance.
            SetParentsAfterDeserialization();
        }
        
        #region attributes
        /// <attributetype>boolean</attributetype>
        /// <attributename>RequiresTraceInformation</attributename>
        /// <remarks>Whether or not trace information is required for the board. This includes verification that the set of components matches those that have a part number and serial number associated.</remarks>
        private bool    _fieldRequiresTraceInformation;

        /// <attributetype>boolean</attributetype>
        /// <attributename>RequiresPCBBarcodeForTraceability</attributename>
        /// <remarks>Whether or not PCB barcode is required for the board. This allows the SPI to record the PCB barcode as part of the trace data.</remarks>
        private bool _fieldRequiresPCBBarcodeForTraceability;

        /// <attributetype>double</attributetype>
        /// <attributename>Length</attributename>
        /// <remarks>the board length (X direction) in mm</remarks>
        private double  _fieldLength = 310d;

        /// <attributetype>double</attributetype>
        /// <attributename>Width</attributename>
        /// <remarks>the board width (Y direction) in mm</remarks>
        private double  _fieldWidth = 310d;

        /// <attributetype>double</attributetype>
        /// <attributename>Height</attributename>
        /// <remarks>the board height (Z direction) in mm</remarks>
        private double  _fieldHeight = 1.5;

        /// <attributetype>System.Drawing.Color</attributetype>
        /// <attributename>Color</attributename>
        /// <remarks>Color of board</remarks>
        private Color _fieldColor;

        /// <attributetype>boolean</attributetype>
        /// <attributename>Transparent</attributename>
        /// <remarks>if TRUE the board is to be displayed as transparent, else uses colour</remarks>
        private bool    _fieldTransparent;

        /// <attributetype>enum BoardOrientation</attributetype>
        /// <attributename>DefaultBoardOrientation</attributename>
        /// <remarks>the default board orientation, TopComponents or BottomComponents</remarks>
        private Business.Types.BoardOrientation _fieldDefaultBoardOrientation;

        /// <attributetype>int32</attributetype>
        /// <attributename>TransparencyLevel</attributename>
        /// <remarks>Percent of transparency 0=non transparent, 100=fully transparent</remarks>
        private int     _fieldTransparencyLevel = 50;

        /// <attributetype>List FIDUCIAL</attributetype>
        /// <attributename>Fiducials</attributename>
        /// <remarks>the list of fiducials</remarks>
        private FiducialList _fieldFiducials;

        /// <attributetype>boolean</attributetype>
        /// <attributename>UsePlacementsAsFiducials</attributename>
        /// <remarks>if TRUE then the placement position can be used instead of a fiducial to optimize the alignment</remarks>
        private bool _fieldUsePlacementsAsFiducials;
        
        /// <attributetype>Dictionary GRIDPANELTYPE</attributetype>
        /// <attributename>GridPanelTypes</attributename>
        /// <remarks>A list of all different panel types.</remarks>
        private Architecture.Collections.DictionaryProxy<string, GridPanelType> _fieldGridPanelTypes;

        /// <attributetype>Dictionary GRIDPANEL</attributetype>
        /// <attributename>GridPanels</attributename>
        /// <remarks>A dictionary of all panels.</remarks>
        private Architecture.Collections.DictionaryProxy<string, GridPanel>     _fieldGridPanels;
 
        /// <attributetype>boolean</attributetype>
        /// <attributename>UseCustomWarpage</attributename>
        /// <remarks>if TRUE the warpage is to be set by the user, else it is calculated by the algorithm</remarks>
        private bool _fieldUseCustomWarpage;
        
        /// <attributetype>double</attributetype>
        /// <attributename>WarpageMaximum</attributename>
        /// <remarks>Stores the user defined warpage value which is used during alignment. If UseCustomWarpage set to FALSE, then this is set to recommended value</remarks>
        private double _fieldWarpageMaximum = 2.0;

        /// <attributetype>enum PositionCorrectionMethod</attributetype>
        /// <attributename>CorrectionMethod</attributename>
        /// <remarks>the position correction method to use, TheoreticalOffset or CalculatedOffset</remarks>
        Business.Types.PositionCorrectionMethod _fieldCorrectionMethod;

        /// <attributetype>Dictionary string</attributetype>
        /// <attributename>Comments</attributename>
        /// <remarks>the list of comments</remarks>
        private Architecture.Collections.DictionaryProxy<int, string> _fieldComments;

        /// <attributetype>double</attributetype>
        /// <attributename>OffsetZeroPointX</attributename>
        /// <remarks>the x offset of the board zero point to fiducial A in mm</remarks>
        private double _fieldOffsetZeroPointX;

        /// <attributetype>double</attributetype>
        /// <attributename>OffsetZeroPointY</attributename>
        /// <remarks>the y offset of the board zero point to fiducial A in mm</remarks>
        private double _fieldOffsetZeroPointY;

        /// <attributetype>enum LinkArchitecture.EnforcedFiducialCount</attributetype>
        /// <attributename>EnforcedFiducialCount</attributename>
        /// <remarks>Allows the measurement of a minimum number of fiducials during an alignment</remarks>
        private Business.Types.EnforcedFiducialCount _fieldEnforcedFiducialCount;

        /// <attributetype>boolean</attributetype>
        /// <attributename>UseExtendedFiducialSet</attributename>
        private bool _fieldUseExtendedFiducialSet;

        /// <attributetype>list Architecture.EXTERNALLINK</attributetype>
        /// <attributename>ExternalLinks</attributename>
        private Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;

        /// <attributetype>enum BoardWeightClass</attributetype>
        /// <attributename>BoardWeightClass</attributename>
        /// <remarks>The weight class of this board.</remarks>
        private Business.Types.BoardWeightClass _fieldBoardWeightClass;

        /// <attributetype>numerical time</attributetype>
        /// <attributename>FiducialMeasurementExpirationTime</attributename>
        /// <remarks>
        /// The time after which the measurements of the fiducials will expire. Measurements of expired fiducials can not 
        /// be aligned. The 'recalculate option can be used to expire the measurements on the fiducial level and recalculate the alignment.
        /// In most cases the expire time will be retrieved from the PP and stored in the type and instances. The time is measured
        /// in milliseconds in relation to the original time stamp. It can be prolonged or shortend for an
        /// individual board. Please note that the the normal  way to prolong the measurements is to set the measurement out of date ed.</remarks>
        private int _fieldFiducialMeasurementExpirationTime;

        /// <attributetype>FIDUCIAL List</attributetype>
        /// <attributename>HeightMeasurementPoints</attributename>
        /// <remarks>
        /// List of points on the board that are being used during a HeightMeasurement in the Alignment step. The Z-Calibration
        /// is ajusted according to the measured points.
        /// </remarks>
        private FiducialList _fieldHeightMeasurementPoints;

        /// <attributetype>boolean</attributetype>
        /// <attributename>EnforceMeasureOfHeightMeasurementPoints</attributename>
        /// <remarks>Ensure that the height measurement points are successfully measured, if not break the alignment.</remarks>
        private bool _fieldEnforceMeasureOfHeightMeasurementPoints;

        /// <attributetype>int32</attributetype>
        /// <attributename>CustomVacuumToolingDelayTime</attributename>
        /// <remarks>Custom vacuum delay time for tooling.</remarks>
        private int _fieldCustomVacuumToolingDelayTime = 8;
        
        /// <attributetype>boolean</attributetype>
        /// <attributename>UseCustomVacuumToolingDelayTime</attributename>
        /// <remarks>Sets whether CustomVacuumToolingDelayTime should be used or not.</remarks>
        private bool _fieldUseCustomVacuumToolingDelayTime;

        /// <attributetype>list VacuumToolSettings</attributetype>
        /// <attributename>VacuumToolList</attributename>
        private Architecture.Collections.ListProxy<VacuumToolSettings> _fieldVacuumToolList;
        
        /// <attributetype>coupler FIDUCIAL</attributetype>
        /// <attributename>BarcodeFiducialId</attributename>
        private readonly Architecture.Objects.Coupler _fieldBarcodeFiducialId = new Architecture.Objects.Coupler();
        
        /// <attributetype>FiducialPlacement</attributetype>
        /// <attributename>BarcodeFiducial</attributename>
        private FiducialPlacement _fieldBarcodeFiducial;

        /// <attributetype>coupler</attributetype>
        /// <attributename>VariantSpecificStencilImageId</attributename>
        /// <remarks>Coupler for VariantSpecificStencilImage.</remarks>
        private readonly Architecture.Objects.Coupler _fieldVariantSpecificStencilImageId = new Architecture.Objects.Coupler();

        /// <attributetype>StencilImage</attributetype>
        /// <attributename>VariantSpecificStencilImage</attributename>
        /// <remarks>Stencil image for this board.</remarks>
        private StencilImage _fieldVariantSpecificStencilImage;

        /// <attributetype>Enum ConveyorSupportToolType</attributetype>
        /// <attributename>ConveyorSupportTool</attributename>
        /// <remarks>Specify the tooltype to use for supporting the PCB on the conveyor.</remarks>
        private ConveyorSupportToolType _fieldConveyorSupportTool;

        /// <attributetype>coupler Tool</attributetype>
        /// <attributename>ConveyorSupportToolId</attributename>
        /// <remarks>OID of the specified tool.</remarks>
        private readonly Architecture.Objects.Coupler _fieldConveyorSupportToolId = new Architecture.Objects.Coupler();

        /// <attributetype>Business.Types.SupportToolMode</attributetype>
        /// <attributename>ConveyorSupportToolMode</attributename>
        /// <remarks>Specify the mode of use for the conveyor support tool.</remarks>
        private int _fieldConveyorSupportToolMode = 1;
        
        /// <attributetype>Business.Types.DualGantryPositionCorrectionAlignmentMode</attributetype>
        /// <attributename>DualGantryAlignmentPositionCorrectionMode</attributename>
        /// <remarks>Stores the alignment setting for the dual gantry if dual gantry is setup.</remarks>
        private Business.Types.DualGantryPositionCorrectionAlignmentMode _fieldDualGantryAlignmentPositionCorrectionMode = Business.Types.DualGantryPositionCorrectionAlignmentMode.Default;
        
        /// <summary>
        /// Board holes list. The proxy has no attribute tags for it.
        /// </summary>
        private Architecture.Collections.ListProxy<BoardHole> _fieldBoardHoles;

        /// <summary>
        /// Special handling data for the board. The proxy has no attribute tags for it.
        /// </summary>
        private SpecialBoardHandlingData _fieldSpecialBoardHandlingData;

        #endregion

        #region constructor
        /// <summary>
        /// <para>This Constructor creates a new object of this type.</para>
        /// </summary>
        /// <returns>Instance of Biz.GridBoard</returns>
        /// <seealso cref="ProxyBiz.Session" />
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoard(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridBoard() : base()
        {
            // Every constructor below follows the same pattern: a logging scope, a transaction,
            // and the retry loop under the object lock. Only the server create call differs from
            // one to the next.
            using (new Log4NetRuntimeContextScope("GridBoard()"))
            {
                // SessionInstance here comes from the parameterless base constructor, so these
                // Obsolete constructors only work when a single adapter is in use, as the
                // attribute says.
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;
                    // The lock is held for all attempts, including the alive checks, so other code
                    // locking LockObject waits until every retry is finished.
                    lock (LockObject)
                    {
                        // The attempt counter is advanced only by ForceCheckAlive and
                        // HandleCommunicationError through ref, never by this loop. The loop ends
                        // either at the break after a successful load or when those helpers push
                        // the counter to MaxNumberOfRetryAttempts. In the second case LoadData is
                        // never called, yet Commit below still runs.
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // While the session is initializing, the server call is tried even
                                // if the service is not known to be alive. Otherwise a dead link
                                // is first checked again through ForceCheckAlive, which uses up
                                // attempts, instead of calling the server.
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    // With no folder given, the board is created in the session's
                                    // temporary folder for GridBoard objects.
                                    long idFolder = SessionInstance.GetTempFolder(SpiType.ObjectServerType.GridBoard).OID_Long;
                                    LoadData(GetChannel().CreateFromFolder_Long(idFolder));
                                    // The link is marked alive only after LoadData has finished,
                                    // so a later call skips the alive check.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                // The helper decides whether to keep trying and advances the
                                // counter. A CommunicationException is not rethrown here.
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                // Socket errors are handled the same way as WCF communication
                                // errors.
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("GridBoard(): Got exception!", Logger.LogLevel.Error, ex);
                                // Any error other than a communication or socket error is logged
                                // and rethrown without retrying. The using block then disposes the
                                // transaction scope without Commit.
                                throw;
                            }
                        }
                    }
                    // Commit runs only when the loop exits without an exception, which covers both
                    // a successful load and used-up retries.
                    transactionScope.Commit();
                }
            }
        }


        /// <summary>
        /// <para>This Constructor creates a new object of this type.</para>
        /// <para>The new object is located in the passed folder (folder).</para>
        /// </summary>
        /// <param name="folder">folder containing object</param>
        /// <returns>Instance of Biz.GridBoard</returns>
        /// <seealso cref="ProxyBiz.Session" />
        /// <seealso cref="ProxyBiz.Folder" />
        /// <seealso cref="Folder.GetFullName()" />
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoardProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridBoard(Folder folder) : base()
        {
            using (new Log4NetRuntimeContextScope("GridBoard(ProxyBiz.Folder folder)"))
            {
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    // folder must not be null; its id is read on every attempt.
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("GridBoard(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }


        /// <summary>
        /// <para>This Constructor creates a new object of this type.</para>
        /// <para>The new object is given the name (strName), and the user text
        /// also passed to this method.</para>
        /// </summary>
        /// <param name="strName">Name of new object</param>
        /// <param name="strUserText">UserText of new object.</param>
        /// <returns>Instance of Biz.GridBoard</returns>
        /// <seealso cref="ProxyBiz.Session" />
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoard(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridBoard(String strName, String strUserText) : base()
        {
            using (new Log4NetRuntimeContextScope("GridBoard(string strName,string strUserText)"))
            {
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    // With no folder given, the board is created in the session's
                                    // temporary folder for GridBoard objects.
                                    long idFolder = SessionInstance.GetTempFolder(SpiType.ObjectServerType.GridBoard).OID_Long;
                                    // Name and user text are passed to the server as given, with
                                    // no check here.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(idFolder, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("GridBoard(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }


        /// <summary>
        /// <para>This Constructor creates a new object of this type.</para>
        /// <para>The new object is given the name (strName), and the user text
        /// also passed to this method.</para>
        /// <para>The new object is located in the passed folder (folder).</para>
        /// </summary>
        /// <param name="folder">folder containing object</param>
        /// <param name="strName">Name of new object</param>
        /// <param name="strUserText">UserText of new object.</param>
        /// <returns>Instance of Biz.GridBoard</returns>
        /// <seealso cref="ProxyBiz.Session" />
        /// <seealso cref="ProxyBiz.Folder" />
        /// <seealso cref="Folder.GetFullName()" />
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoard(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridBoard(Folder folder, String strName, String strUserText) : base()
        {
            using (new Log4NetRuntimeContextScope("GridBoard(ProxyBiz.Folder folder,string strName,string strUserText)"))
            {
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    // The board is created in the given folder with the given name
                                    // and user text.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("GridBoard(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }


        /// <summary>
        /// <para>This Constructor creates a new object of this type.</para>
        /// <para>The new object is given the name (strName). It is located
        /// in the passed folder (folder).</para>
        /// </summary>
        /// <param name="folder">folder containing object</param>
        /// <param name="strName">Name of new object</param>
        /// <returns>Instance of Biz.GridBoard</returns>
        /// <seealso cref="ProxyBiz.Session" />
        /// <seealso cref="ProxyBiz.Folder" />
        /// <seealso cref="Folder.GetFullName()" />
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoard(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GridBoard(Folder folder, String strName) : base()
        {
            using (new Log4NetRuntimeContextScope("GridBoard(ProxyBiz.Folder folder,string strName)"))
            {
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    // The board is created in the given folder with the given name
                                    // only.
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("GridBoard(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        /// <summary>
        /// <para>This Constructor creates a new object of this type.</para>
        /// </summary>
        /// <param name="session">Session to use (@see Business.Session)</param>
        /// <returns>Instance of Biz.GridBoard</returns>
        /// <seealso cref="Architecture.Objects.Session" />
        public GridBoard(ProxyArch.Objects.Session session)
            : base(session)
        {
            // The session-taking constructors pass the session to the base, so SessionInstance is
            // the caller's session and not the default one.
            using (new Log4NetRuntimeContextScope("GridBoard(ProxyArch.Session session)"))
            {
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    // With no folder given, the new board goes into this session's
                                    // temporary folder for GridBoard objects.
                                    long idFolder = SessionInstance.GetTempFolder(SpiType.ObjectServerType.GridBoard).OID_Long;
                                    LoadData(GetChannel().CreateFromFolder_Long(idFolder));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("GridBoard(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }


        /// <summary>
        /// <para>This Constructor creates a new object of this type.</para>
        /// <para>The new object is located in the passed folder (folder).</para>
        /// </summary>
        /// <param name="folder">folder containing object</param>
        /// <param name="session">Session to use (@see Business.Session)</param>
        /// <returns>Instance of Biz.GridBoard</returns>
        /// <seealso cref="ProxyBiz.Folder" />
        /// <seealso cref="Folder.GetFullName()" />
        /// <seealso cref="Architecture.Obbjects.Session" />
        public GridBoard(Folder folder, ProxyArch.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("GridBoard(ProxyBiz.Folder folder, ProxyArch.Session session)"))
            {
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    // folder must not be null; its id is read on every attempt.
                                    LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("GridBoard(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }


        /// <summary>
        /// <para>This Constructor creates a new object of this type.</para>
        /// <para>The new object is given the name (strName), and the user text
        /// also passed to this method.</para>
        /// </summary>
        /// <param name="strName">Name of new object</param>
        /// <param name="strUserText">UserText of new object.</param>
        /// <param name="session">Session to use (@see Business.Session)</param>
        /// <returns>Instance of Biz.GridBoard</returns>
        /// <seealso cref="Architecture.Obbjects.Session" />
        public GridBoard(String strName, String strUserText, ProxyArch.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("GridBoard(string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    long idFolder = SessionInstance.GetTempFolder(SpiType.ObjectServerType.GridBoard).OID_Long;
                                    // The board is created in the temporary folder with the given
                                    // name and user text.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(idFolder, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("GridBoard(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }


        /// <summary>
        /// <para>This Constructor creates a new object of this type.</para>
        /// <para>The new object is given the name (strName), and the user text
        /// also passed to this method.</para>
        /// <para>The new object is located in the passed folder (folder).</para>
        /// </summary>
        /// <param name="folder">folder containing object</param>
        /// <param name="strName">Name of new object</param>
        /// <param name="strUserText">UserText of new object.</param>
        /// <param name="session">Session to use (@see Business.Session)</param>
        /// <returns>Instance of Biz.GridBoard</returns>
        /// <seealso cref="ProxyBiz.Folder" />
        /// <seealso cref="Folder.GetFullName()" />
        /// <seealso cref="Architecture.Obbjects.Session" />
        public GridBoard(Folder folder, String strName, String strUserText, ProxyArch.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("GridBoard(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
            {
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    // The board is created in the given folder with the given name
                                    // and user text.
                                    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("GridBoard(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }


        /// <summary>
        /// <para>This Constructor creates a new object of this type.</para>
        /// <para>The new object is given the name (strName). It is located
        /// in the passed folder (folder).</para>
        /// </summary>
        /// <param name="folder">folder containing object</param>
        /// <param name="strName">Name of new object</param>
        /// <param name="session">Session to use (@see Business.Session)</param>
        /// <returns>Instance of Biz.GridBoard</returns>
        /// <seealso cref="ProxyBiz.Folder" />
        /// <seealso cref="Folder.GetFullName()" />
        /// <seealso cref="Architecture.Obbjects.Session" />
        public GridBoard(Folder folder, String strName, ProxyArch.Objects.Session session)
            : base(session)
        {
            using (new Log4NetRuntimeContextScope("GridBoard(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
            {
                using (ProxyArch.Objects.TransactionScope transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nAttempt = 0;
                    lock (LockObject)
                    {
                        while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                                }
                                else
                                {
                                    // The board is created in the given folder with the given name
                                    // and no user text.
                                    LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("GridBoard(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        // this constructors are for internal use only ...
        internal GridBoard(long nOid, ProxyArch.Objects.Session session) : base(session) { Load(nOid); }
        /// <summary>
        /// Loads an existing board by path through the session instead of creating a new one.
        /// </summary>
        internal GridBoard(string strPath, ProxyArch.Objects.Session session) : base(session) { Load(strPath); }
        /// <summary>
        /// Wraps data that has already been received, without a server call.
        /// </summary>
        internal GridBoard(DataDef.Objects.GridBoard data, ProxyArch.Objects.Session session) : base(session) { LoadData(data); }
        /// <summary>
        /// The cast throws InvalidCastException if the data is not GridBoard data.
        /// </summary>
        internal GridBoard(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session) : base(session) { LoadData((DataDef.Objects.GridBoard)data); }

        /// <summary>
        /// Returns the boards for the given ids, using cached proxies where they exist and loading
        /// only the rest from the server in one call. The caller's list is changed: ids found in
        /// the cache are removed from it. An empty list returns an empty dictionary without calling
        /// the server. A repeated id that is cached makes the Add below throw, and List.Remove
        /// drops only its first occurrence. If every attempt fails with a communication error, the
        /// result holds only the cached boards and no exception is raised.
        /// </summary>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Objects.Session session)
        {
            // create the dictionary that will be returned ... size is initialized to the number of objects to avoid
            // additional memory allocs and copy operations when growing the dictionary ...
            Dictionary<long, NamedObjectBase> dObjects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);

            // This stays null when all retries fail, which the check further down handles.
            Dictionary<long, DataDef.Objects.GridBoard> allData = null;

            // try to get values from local cache first ...
            foreach (long id in idsOfObjects)
            {
                // The cast yields null for an id that is cached as some other type, so that id is
                // treated as missing and requested from the server.
                GridBoard localCopy = session.ObjectCache.GetServerObject(id) as GridBoard;
                if (localCopy != null)
                {
                    // The cached proxy itself is returned, not a copy, so callers share it with
                    // the cache.
                    dObjects.Add(id, localCopy);
                }
            }

            // remove those id's that were found in the local cache
            foreach(KeyValuePair<long, NamedObjectBase> kvpair in dObjects)
                idsOfObjects.Remove(kvpair.Key);

            // if all were found in local cache already we're done ...
            if (idsOfObjects.Count == 0)
                return dObjects;

            // call server if some where missing ...
            int attempt = 0;
            // The same retry rules apply as in the constructors: only the helpers advance the
            // attempt counter, and allData stays null if every attempt fails.
            while (attempt < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!session.IsServiceAlive && !session.IsInitializing)
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref attempt);
                    else
                    {
                        // All missing ids are sent in one LoadMultiple call instead of one call
                        // per board.
                        allData = Architecture.Objects.SessionManager.GetChannel<ServiceDef.Business.Objects.IGridBoard>("IGridBoard", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    // A communication error counts as a failed attempt and the loop tries again,
                    // as long as the helper allows it.
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, ce, session);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref attempt, se, session);
                }
                catch (Exception ex)
                {
                    // Any other error is logged and rethrown, so no partial result is returned.
                    Logger.DoLog("GridBoard.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            // create proxy objects for all data we received and add them to our dictionary
            if (allData != null)
            {
                // A board is created only for entries with data, and each is keyed by the id the
                // server returned.
                foreach (KeyValuePair<long, DataDef.Objects.GridBoard> kvpair in allData)
                {
                    // Ids the server returned with no data are left out, so the result can hold
                    // fewer entries than were requested.
                    if (kvpair.Value != null)
                    {
                        // Each board is built from data already received, so no further server
                        // call is made for it.
                        Business.Objects.GridBoard bizObj = new Business.Objects.GridBoard(kvpair.Value, session);
                        // Add throws if the server returns a key already taken by a cached board.
                        dObjects.Add(kvpair.Key, bizObj);
                    }
                }
            }

            // The result holds cached and freshly loaded boards; missing ids have no entry.
            return dObjects;
        }
        #endregion
    }
}
