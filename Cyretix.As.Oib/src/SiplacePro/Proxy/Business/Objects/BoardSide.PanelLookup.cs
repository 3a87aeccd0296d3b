/*
 * Builds and reads a SIPLACE Pro board side through a service channel, and finds which panel in
 * its nested panel tree owns a given component placement or fiducial reference. Each constructor
 * and the deprecated property use the same pattern: take LockObject, retry the channel call while
 * a counter stays below SessionInstance.MaxNumberOfRetryAttempts, hand communication and socket
 * errors to ReliableChannelHelper, and log and rethrow anything else. Writes run inside a
 * TransactionScope that is committed after the loop. The lookups walk PanelMatrix entries
 * depth-first, reaching each matrix's Panel and then its ChildPanels. Callback hooks, OnLoadData
 * and the deserialization callback keep the proxy's cached state and session links in step with
 * the server.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Type = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class BoardSide : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Constructors

        /// <summary>
        /// Builds the server object from the given values using the session reached through
        /// SessionInstance, without a session being passed in. A null or empty argument leaves that
        /// property at the contract object's default, so callers set only what they need.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardSide(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardSide(double? dOffsetZeroPointX, double? dOffsetZeroPointY, bool? bOmit, PlacementList objPlacementList, System.Drawing.Color? objColor, Type.CoordSys? objCoordSys, double? dStandoff, double? dPrintFrontLimit, double? dPrintRearLimit, string strGlobalInkSpotRef, bool? bTransparent, Type.BoardOrientation? objDefaultBoardOrientation, string strGlobalDetectionInkSpotRef, double? dInterferingEdgeZ, bool? bUseExtendedFiducialSet, SupportPinList objSupportPinList, bool? bWarpageMode, double? dWarpageMaximum, bool? bComponentShortageTracking, bool? bBoardGrouping, string strProductGroupName, string strGroupGuid, string strName)
        {
            // The context scope tags every log line written during construction with the name
            // "BoardSide".
            using (new Log4NetRuntimeContextScope("BoardSide"))
            {
                // The debug message is a fixed string, so logging costs nothing beyond the
                // IsDebugEnabled check when debug output is off.
                if (Logger.IsDebugEnabled)
				    Logger.DoLog("Starting BoardSide(dOffsetZeroPointX,dOffsetZeroPointY,bOmit,objPlacementList==null?0:objPlacementList.OID,objColor,(DataContractBizTypes.CoordSys)(int)objCoordSys,dStandoff,dPrintFrontLimit,dPrintRearLimit,strGlobalInkSpotRef,bTransparent,(DataContractBizTypes.BoardOrientation)(int)objDefaultBoardOrientation,strGlobalDetectionInkSpotRef,dInterferingEdgeZ,bUseExtendedFiducialSet,objSupportPinList==null?0:objSupportPinList.OID,bWarpageMode,dWarpageMaximum,bComponentShortageTracking,bBoardGrouping,strProductGroupName,strGroupGuid,strName)");

                // Every assignment reaches the server in one CreateWithInitialData call, so this
                // scope covers a single creation request.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    // The counter is changed only through the helpers' ref parameters. Those calls
                    // therefore bound the loop, which otherwise ends only on break or a rethrown
                    // exception.
                    var retryCounter = 0;

                    // Holding LockObject for the whole retry loop keeps other calls on this
                    // proxy's lock from interleaving with creation.
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // This constructor checks only IsServiceAlive. Unlike the
                                // parameterless constructor and the property, it does not let the
                                // call through while the session is initializing.
                                if (!SessionInstance.IsServiceAlive)
                                {
                                    // The ref counter lets the helper count this attempt. The
                                    // continue skips building the data and goes straight back to
                                    // the loop test.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                // The contract object is rebuilt on every attempt, so a retry
                                // never reuses a partly filled instance.
                                var data = new Contracts.Data.Business.Objects.BoardSide();
                                if (dOffsetZeroPointX.HasValue)
                                    data.OffsetZeroPointX = dOffsetZeroPointX.Value;
                                if (dOffsetZeroPointY.HasValue)
                                    data.OffsetZeroPointY = dOffsetZeroPointY.Value;
                                if (bOmit.HasValue)
                                    data.Omit = bOmit.Value;
                                // Referenced lists are sent by their OID_Long identifier, not as
                                // objects. A null list leaves the link unset.
                                if(objPlacementList!=null)
                                    data.PlacementList_Long = objPlacementList.OID_Long;
                                if (objColor.HasValue)
                                    data.Color = objColor.Value;
                                // This overload sets the enum-typed CoordSys property by casting
                                // between enum types. The session overload writes the same value
                                // as an integer into CoordSys_Int instead.
                                if (objCoordSys.HasValue)
                                    data.CoordSys = (Contracts.Data.Business.Types.CoordSys)objCoordSys.Value;
                                if (dStandoff.HasValue)
                                    data.Standoff = dStandoff.Value;
                                if (dPrintFrontLimit.HasValue)
                                    data.PrintFrontLimit = dPrintFrontLimit.Value;
                                if (dPrintRearLimit.HasValue)
                                    data.PrintRearLimit = dPrintRearLimit.Value;
                                if (strGlobalInkSpotRef != null)
                                    data.GlobalInkSpotRef = strGlobalInkSpotRef;
                                if (bTransparent.HasValue)
                                    data.Transparent = bTransparent.Value;
                                if (objDefaultBoardOrientation.HasValue)
                                    data.DefaultBoardOrientation = (Contracts.Data.Business.Types.BoardOrientation)objDefaultBoardOrientation.Value;
                                if (strGlobalDetectionInkSpotRef != null)
                                    data.GlobalDetectionInkSpotRef = strGlobalDetectionInkSpotRef;
                                if (dInterferingEdgeZ.HasValue)
                                    data.InterferingEdgeZ = dInterferingEdgeZ.Value;
                                if (bUseExtendedFiducialSet.HasValue)
                                    data.UseExtendedFiducialSet = bUseExtendedFiducialSet.Value;
                                if(objSupportPinList!=null)
                                    data.SupportPinList_Long = objSupportPinList.OID_Long;
                                if (bWarpageMode.HasValue)
                                    data.WarpageMode = bWarpageMode.Value;
                                if (dWarpageMaximum.HasValue)
                                    data.WarpageMaximum = dWarpageMaximum.Value;
                                if (bComponentShortageTracking.HasValue)
                                    data.ComponentShortageTracking = bComponentShortageTracking.Value;
                                if (bBoardGrouping.HasValue)
                                    data.BoardGrouping = bBoardGrouping.Value;
                                if (strProductGroupName != null)
                                    data.ProductGroupName = strProductGroupName;
                                if (strGroupGuid != null)
                                    data.GroupGuid = strGroupGuid;
                                if (strName != null)
                                    data.Name = strName;

                                // LoadData fills this proxy from the object the server returns, so
                                // local state matches what the server created and not only the
                                // arguments.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                // Breaking on success means the loop runs again only after a
                                // handled communication failure or a dead-service check.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // Communication failures do not throw here. The helper receives
                                // the counter, and the loop tries again while attempts remain.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("BoardSide(double? dOffsetZeroPointX,double? dOffsetZeroPointY,bool? bOmit,ProxyBiz.PlacementList objPlacementList,System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dStandoff,double? dPrintFrontLimit,double? dPrintRearLimit,string strGlobalInkSpotRef,bool? bTransparent,ProxyBizTypes.BoardOrientation? objDefaultBoardOrientation,string strGlobalDetectionInkSpotRef,double? dInterferingEdgeZ,bool? bUseExtendedFiducialSet,ProxyBiz.SupportPinList objSupportPinList,bool? bWarpageMode,double? dWarpageMaximum,bool? bComponentShortageTracking,bool? bBoardGrouping,string strProductGroupName,string strGroupGuid,string strName): Got exception!", Logger.LogLevel.Error, ex);
                                // Any other exception is logged with the full signature and
                                // rethrown, so construction fails and Commit below is never
                                // reached.
                                throw;
                            }
                        }
                    }
                    // Commit runs after the loop whether the loop ended by a successful break or
                    // by using up its attempts.
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Works like the deprecated overload, but passes the caller's session to the base
        /// constructor so the retry loop and channel work against that session. The enum values are
        /// sent as integers through CoordSys_Int and DefaultBoardOrientation_Int.
        /// </summary>
        public BoardSide(double? dOffsetZeroPointX, double? dOffsetZeroPointY, bool? bOmit, PlacementList objPlacementList, System.Drawing.Color? objColor, Type.CoordSys? objCoordSys, double? dStandoff, double? dPrintFrontLimit, double? dPrintRearLimit, string strGlobalInkSpotRef, bool? bTransparent, Type.BoardOrientation? objDefaultBoardOrientation, string strGlobalDetectionInkSpotRef, double? dInterferingEdgeZ, bool? bUseExtendedFiducialSet, SupportPinList objSupportPinList, bool? bWarpageMode, double? dWarpageMaximum, bool? bComponentShortageTracking, bool? bBoardGrouping, string strProductGroupName, string strGroupGuid, string strName, Session session) : base(session)
        {
            // Log lines written during this overload carry the same context name as the deprecated
            // one.
            using (new Log4NetRuntimeContextScope("BoardSide"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting BoardSide(dOffsetZeroPointX,dOffsetZeroPointY,bOmit,objPlacementList==null?0:objPlacementList.OID,objColor,(DataContractBizTypes.CoordSys)(int)objCoordSys,dStandoff,dPrintFrontLimit,dPrintRearLimit,strGlobalInkSpotRef,bTransparent,(DataContractBizTypes.BoardOrientation)(int)objDefaultBoardOrientation,strGlobalDetectionInkSpotRef,dInterferingEdgeZ,bUseExtendedFiducialSet,objSupportPinList==null?0:objSupportPinList.OID,bWarpageMode,dWarpageMaximum,bComponentShortageTracking,bBoardGrouping,strProductGroupName,strGroupGuid,strName)");

                // The scope wraps the single CreateWithInitialData request made below.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    // The loop ends on success, on a rethrown exception, or once the helpers have
                    // advanced this counter to the session's maximum.
                    var retryCounter = 0;

                    // Other calls holding this proxy's LockObject wait until creation has
                    // finished.
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // As in the deprecated overload, only IsServiceAlive is tested
                                // here; IsInitializing is not consulted.
                                if (!SessionInstance.IsServiceAlive)
                                {
                                    // The continue returns to the loop test without building or
                                    // sending any data.
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                    continue;
                                }

                                // A fresh contract object on each attempt keeps a retry from
                                // reusing a partly built instance.
                                var data = new Contracts.Data.Business.Objects.BoardSide();
                                if (dOffsetZeroPointX.HasValue)
                                    data.OffsetZeroPointX = dOffsetZeroPointX.Value;
                                if (dOffsetZeroPointY.HasValue)
                                    data.OffsetZeroPointY = dOffsetZeroPointY.Value;
                                if (bOmit.HasValue)
                                    data.Omit = bOmit.Value;
                                // As above, lists are linked by OID_Long, and a null list leaves
                                // the link empty.
                                if (objPlacementList != null)
                                    data.PlacementList_Long = objPlacementList.OID_Long;
                                if (objColor.HasValue)
                                    data.Color = objColor.Value;
                                // The enum is stored by its integer value, so the proxy enum and
                                // the contract enum must share numeric values.
                                if (objCoordSys.HasValue)
                                    data.CoordSys_Int = (int)objCoordSys.Value;
                                if (dStandoff.HasValue)
                                    data.Standoff = dStandoff.Value;
                                if (dPrintFrontLimit.HasValue)
                                    data.PrintFrontLimit = dPrintFrontLimit.Value;
                                if (dPrintRearLimit.HasValue)
                                    data.PrintRearLimit = dPrintRearLimit.Value;
                                if (strGlobalInkSpotRef != null)
                                    data.GlobalInkSpotRef = strGlobalInkSpotRef;
                                if (bTransparent.HasValue)
                                    data.Transparent = bTransparent.Value;
                                // The default orientation is sent the same way, as the enum's
                                // integer value.
                                if (objDefaultBoardOrientation.HasValue)
                                    data.DefaultBoardOrientation_Int = (int)objDefaultBoardOrientation.Value;
                                if (strGlobalDetectionInkSpotRef != null)
                                    data.GlobalDetectionInkSpotRef = strGlobalDetectionInkSpotRef;
                                if (dInterferingEdgeZ.HasValue)
                                    data.InterferingEdgeZ = dInterferingEdgeZ.Value;
                                if (bUseExtendedFiducialSet.HasValue)
                                    data.UseExtendedFiducialSet = bUseExtendedFiducialSet.Value;
                                if (objSupportPinList != null)
                                    data.SupportPinList_Long = objSupportPinList.OID_Long;
                                if (bWarpageMode.HasValue)
                                    data.WarpageMode = bWarpageMode.Value;
                                if (dWarpageMaximum.HasValue)
                                    data.WarpageMaximum = dWarpageMaximum.Value;
                                if (bComponentShortageTracking.HasValue)
                                    data.ComponentShortageTracking = bComponentShortageTracking.Value;
                                if (bBoardGrouping.HasValue)
                                    data.BoardGrouping = bBoardGrouping.Value;
                                if (strProductGroupName != null)
                                    data.ProductGroupName = strProductGroupName;
                                if (strGroupGuid != null)
                                    data.GroupGuid = strGroupGuid;
                                if (strName != null)
                                    data.Name = strName;

                                // LoadData copies the server's reply into this proxy.
                                LoadData(GetChannel().CreateWithInitialData(data));
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                // A communication failure is handed to the helper, and the loop
                                // retries while attempts remain.
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("BoardSide(double? dOffsetZeroPointX,double? dOffsetZeroPointY,bool? bOmit,ProxyBiz.PlacementList objPlacementList,System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dStandoff,double? dPrintFrontLimit,double? dPrintRearLimit,string strGlobalInkSpotRef,bool? bTransparent,ProxyBizTypes.BoardOrientation? objDefaultBoardOrientation,string strGlobalDetectionInkSpotRef,double? dInterferingEdgeZ,bool? bUseExtendedFiducialSet,ProxyBiz.SupportPinList objSupportPinList,bool? bWarpageMode,double? dWarpageMaximum,bool? bComponentShortageTracking,bool? bBoardGrouping,string strProductGroupName,string strGroupGuid,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                // Any other exception is logged and rethrown, so Commit below is
                                // skipped.
                                throw;
                            }
                        }
                    }
                    // Commit runs whether the loop ended by a successful break or by using up its
                    // attempts.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Creates an empty server object with no initial data. Unlike the other constructors, it
        /// opens no TransactionScope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardSide(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardSide()
        {
            // The context name here includes the parentheses, unlike the other two constructors.
            using (new Log4NetRuntimeContextScope("BoardSide()"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting BoardSide()");

                // If attempts run out, the constructor returns without LoadData having run, and no
                // exception is raised.
                var retryCounter = 0;

                lock (LockObject)
                {
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is still initializing, the call goes ahead even
                            // though the service is not yet marked alive.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                continue;
                            }

                            LoadData(GetChannel().Create());
                            // A successful call marks the service alive, so later calls skip the
                            // ForceCheckAlive path.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Communication errors go to the helper, and the loop tries again
                            // while attempts remain.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("BoardSide(): Got exception!", Logger.LogLevel.Error, ex);
                            // Other exceptions end construction after being logged.
                            throw;
                        }
                    }
                }
            }
        }
        
        #endregion
        
        #region Public Properties

        /// <summary>
        /// Each get and set goes to the server through the channel; no value is cached in the
        /// proxy.
        /// </summary>
        [Model(false)]
        [Obsolete("This property was removed in SIPLACE Pro 20.0.0.88.")]
        public bool IsRigidBodyPositionCorrection
        {
            // Returns false, the default, when SessionInstance is null or when every attempt fails
            // through the communication handlers.
            get
            {
               // Log lines from the getter are tagged with this context name.
               using (new Log4NetRuntimeContextScope("get_bool IsRigidBodyPositionCorrection"))
                    {
                    // This default is what the getter returns if no channel call succeeds.
                    bool retVal = default(bool);
        
                    // The helpers advance this counter through their ref parameters, which bounds
                    // the loop.
                    var retryCounter = 0;
                       
        
                    // With no session, the getter skips the channel entirely and returns the
                    // default.
                    if (SessionInstance != null)
                    {
                        // The lock keeps this read from interleaving with other calls on the same
                        // proxy.
                        lock (LockObject)
                        {
                            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // An initializing session is allowed through even when the
                                    // service is not marked alive.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // The helper counts the attempt through the ref counter;
                                        // the continue then returns to the loop test.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                        continue;
                                    }

                                    // The server object is identified by the triple OID_Long,
                                    // ParentId_Long and ServerObjectId, the same triple the setter
                                    // sends.
                                    retVal = GetChannel().get_IsRigidBodyPositionCorrection_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    // A successful read marks the service alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                               catch (System.ServiceModel.CommunicationException ex)
                                {
                                    // Communication errors are retried through the helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    // Socket errors are retried through the helper in the same
                                    // way.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("BoardSide:bool IsRigidBodyPositionCorrection: Got exception!", Logger.LogLevel.Error, ex);
                                    // Any other exception is logged and rethrown to the caller.
                                    throw;
                                }
                            }
                        }
                    }
                    return retVal;
                }
            }
            // Each write is sent at once inside its own transaction scope.
            set
            {
                // Log lines from the setter are tagged with this context name.
                using (new Log4NetRuntimeContextScope("set_bool IsRigidBodyPositionCorrection"))
                {
                    // The scope covers this single write and is committed after the retry loop.
                    using (var scope = new TransactionScope(SessionInstance))
                    {
                       // The loop stops once the helpers have advanced this counter to the
                       // session's maximum.
                       var retryCounter = 0;

                        // The lock keeps this write from interleaving with other calls on the same
                        // proxy.
                        lock (LockObject)
                        {
						  
                            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
									 // An initializing session is allowed through even when the
									 // service is not marked alive.
									 if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        // The helper counts the attempt; the continue skips the
                                        // write and returns to the loop test.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                        continue;
                                    }

                                    // The new value goes with the same identifying triple that the
                                    // getter uses.
                                    GetChannel().set_IsRigidBodyPositionCorrection_Long(OID_Long, ParentId_Long, ServerObjectId,value);
                                    // A successful write marks the service alive.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException ex)
                                {
                                    // Communication errors are retried through the helper.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException ex)
                                {
                                    // Socket errors are retried through the helper in the same
                                    // way.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog("BoardSide:bool IsRigidBodyPositionCorrection: Got exception!", Logger.LogLevel.Error, ex);
                                    // Any other exception is logged and rethrown, so Commit is
                                    // skipped.
                                    throw;
                                }
                            }
                        }
                        // Commit also runs when attempts run out without a successful write.
                        scope.Commit();
                     }
                }
            }
        }

        #endregion
        
        #region Public Methods

        /// <summary>
        /// A depth-first search over the panel tree. For each matrix, its panel's own placements
        /// are checked before its child panels, and the first match is returned. It returns null
        /// when nothing matches or the dictionary is empty.
        /// </summary>
        private Panel GetPanelFromComponentPlacement(ComponentPlacement cp, DictionaryProxy<string, PanelMatrix> panels)
        {
            foreach (var panelMatrix in panels.Values)
            {
                // Each PanelMatrix holds one Panel, and that panel in turn holds the next level of
                // matrices.
                Panel panel = panelMatrix.Panel;
                PlacementList pl = panel.PlacementList;
                // A panel with no placement list is not searched itself, but its child panels
                // still are.
                if(pl != null)
                {
                    foreach (var testCP in pl.ComponentPlacements.Values)
                    {
                        // A match is decided by ComponentPlacement.Equals, not by reference
                        // identity or a key lookup.
                        if (testCP.Equals(cp))
                        {
                            return panel;
                        }
                    }
                }

                // The recursion descends into this panel's own matrices, so nesting of any depth
                // is searched.
                Panel p2 = GetPanelFromComponentPlacement(cp, panel.ChildPanels);
                if (p2!=null)
                {
                    return p2;
                }
            }
            // Null means no panel at this level or below holds the placement.
            return null;
        }

        /// <summary>
        ///  Get a Panel instance given its ComponentPlacement.
        ///  
        ///  Will find the topmost panel starting from the board, looking through all child panels.
        /// </summary>
        /// <param name="cp"></param>
        /// <returns></returns>
        public Panel GetPanelFromComponentPlacement(ComponentPlacement cp)
        {
            // Same walk as the private overload, started from the board side's _fieldChildPanels
            // field. Panels nearer the board are checked first, so a placement found at an outer
            // level wins over the same placement in a nested panel.
            foreach (var panelMatrix in _fieldChildPanels.Values)
            {
                Panel panel = panelMatrix.Panel;
                PlacementList pl = panel.PlacementList;
                if (pl != null)
                {
                    foreach (var testCP in pl.ComponentPlacements.Values)
                    {
                        if (testCP.Equals(cp))
                        {
                            return panel;
                        }
                    }
                }

                // Deeper levels go through the private overload, which repeats this walk on each
                // panel's ChildPanels.
                Panel p2 = GetPanelFromComponentPlacement(cp, panel.ChildPanels);
                if (p2 != null)
                {
                    return p2;
                }
            }
            // Returns null when no panel on this board side holds the placement.
            return null;
        }

        /// <summary>
        /// Get a list of Panel instances given a Component Placement.
        /// </summary>
        /// <param name="cp"></param>
        /// <returns></returns>
        public ArrayList GetPanelListFromComponentPlacement(ComponentPlacement cp)
        {
            // The list is never null. It is empty when no panel matches.
            var listPanels = new ArrayList();
            // Starts from the ChildPanels property, while the single-result method reads the
            // _fieldChildPanels field directly.
            GetPanelListFromComponentPlacement(cp, ChildPanels, listPanels);
            return listPanels;
        }

        /// <summary>
        /// Unlike the single-result search, this never stops early. It adds a panel once for each
        /// matching entry in its placement list, then always recurses, so every panel in the tree
        /// is visited.
        /// </summary>
        private void GetPanelListFromComponentPlacement(ComponentPlacement cp, DictionaryProxy<string, PanelMatrix> panels, ArrayList listPanels)
        {
            foreach (var panelMatrix in panels.Values)
            {
                Panel panel = panelMatrix.Panel;
                PlacementList pl = panel.PlacementList;
                if (pl != null)
                {
                    foreach (var testCP in pl.ComponentPlacements.Values)
                    {
                        if (testCP.Equals(cp))
                        {
                            listPanels.Add(panel);
                        }
                    }
                }

                // Recursion happens whether or not this panel matched, so nested panels holding
                // the same placement are also collected.
                GetPanelListFromComponentPlacement(cp, panel.ChildPanels, listPanels);
            }
        }

        /// <summary>
        /// Convenience form that discards the row and column found by the full search.
        /// </summary>
        internal Panel GetPanelFromFiducialPlacement(BoardSide boardSide, string strRefDes)
        {
            int nRow = 0;
            int nColumn = 0;
            return GetPanelFromFiducialPlacement(boardSide, strRefDes, out nRow, out nColumn);
        }

        /// <summary>
        /// Searches the ChildPanels of the given board side, which need not be this instance.
        /// </summary>
        internal Panel GetPanelFromFiducialPlacement(BoardSide boardSide, string strRefDes, out int nRow, out int nColumn)
        {
            nRow = 0;
            nColumn = 0;

            // The dictionary overload sets both outputs to 0 on entry, so they stay 0 when nothing
            // is found.
            return GetPanelFromFiducialPlacement(boardSide.ChildPanels, strRefDes, out nRow, out nColumn);
        }

        /// <summary>
        /// Turns a fiducial reference into the name of the matrix cell that holds it. It returns ""
        /// when boardSide is null, when no panel is found, when the panel's ServerParent is not a
        /// PanelMatrix, or when any exception occurs.
        /// </summary>
        internal string GetPanelNameFromFiducialPlacement(BoardSide boardSide, string strRefDes)
        {
            try
            {
                if (boardSide != null)
                {
                    int nRow = 0;
                    int nColumn = 0;
                    Panel p = GetPanelFromFiducialPlacement(boardSide, strRefDes, out nRow, out nColumn);
                    if(p != null)
                    {
                        // The owning matrix is reached through the panel's ServerParent. A parent
                        // of any other type yields "".
                        PanelMatrix pm = p.ServerParent as PanelMatrix;
                        if(pm != null)
                        {
                            // The row and column from the ink spot reference key choose which cell
                            // name the matrix returns.
                            return pm.GetName(nRow, nColumn);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; callers see the same "" as for a miss.
                Logger.DoLog("GetPanelNameFromFiducialPlacement() got exception", Logger.LogLevel.Error, ex);
            }
            return "";
        }

        #endregion
        
        #region Callback Handlers
        
        /// <summary>
        /// Runs after a detection ink spot is added. It leaves the returned placement unchanged and
        /// only refreshes collections.
        /// </summary>
        private FiducialPlacement OnAddNewDetectionInkspotBusinessRuleCheck(FiducialPlacement proxyReturn, FiducialType fiducialType)
        {
            // Reload all Collection because of Business Policies
            BusinessRuleReload();

            // finish
            return proxyReturn;
        }

        /// <summary>
        /// Runs after a sub-panel is created and passes the new matrix through unchanged.
        /// </summary>
        private PanelMatrix OnCreateSubPanelBusinessRuleCheck(PanelMatrix proxyReturn, double dSizeX, double dSizeY, double dOffsetX, double dOffsetY)
        {
            // Reload all Collection because of Business Policies
            BusinessRuleReload();
            
            // finish
            return proxyReturn;
        }

        /// <summary>
        /// Hands the new fiducial back untouched. Its job is to register this object with the
        /// session for reload on rollback.
        /// </summary>
        private FiducialPlacement OnAddNewFiducialBusinessRuleCheck(FiducialPlacement proxyReturn, FiducialType fiducialType, string strKeyRef)
        {
            // will need to reload the object if the session has to rollback
            SessionInstance.RequiresReloadOnRollback(this);

            // finish
            return proxyReturn;
        }

        /// <summary>
        /// Same rollback registration as the fiducial hook, for an added ink spot.
        /// </summary>
        private FiducialPlacement OnAddNewInkspotBusinessRuleCheck(FiducialPlacement proxyReturn, FiducialType fiducialType, string strKeyRef)
        {
            // will need to reload the object if the session has to rollback
            SessionInstance.RequiresReloadOnRollback(this);

            // finish
            return proxyReturn;
        }

        /// <summary>
        /// Same rollback registration, for an added global ink spot.
        /// </summary>
        private FiducialPlacement OnAddNewGlobalInkspotBusinessRuleCheck(FiducialPlacement proxyReturn, FiducialType fiducialType)
        {
            // will need to reload the object if the session has to rollback
            SessionInstance.RequiresReloadOnRollback(this);

            // finish
            return proxyReturn;
        }

        /// <summary>
        /// Public entry that also reports the matrix row and column where the reference was found.
        /// </summary>
        public Panel GetPanelFromFiducialPlacement(string strRefDes, out int nRow, out int nColumn)
        {
            return GetPanelFromFiducialPlacement(_fieldChildPanels, strRefDes, out nRow, out nColumn);
        }

        /// <summary>
        /// Depth-first search of ink spot references. Each matrix's PanelInkSpotReferences maps a
        /// (row, column) pair to a reference string. For example, an entry ((2, 3), "F1") searched
        /// with "F1" returns that matrix's Panel with nRow 2 and nColumn 3. The match uses string
        /// ==, so it is ordinal and case-sensitive.
        /// </summary>
        internal Panel GetPanelFromFiducialPlacement(DictionaryProxy<string, PanelMatrix> panels, string strRefDes, out int nRow, out int nColumn)
        {
            nRow = 0;
            nColumn = 0;
            Panel panel = null;
            foreach (var panelMatrix in panels.Values)
            {
                // Reset per matrix so that a miss from the previous iteration is not carried
                // forward.
                panel = null;

                // Manual double inkspots.
                foreach (var kvp in panelMatrix.PanelInkSpotReferences)
                {
                    if (strRefDes == kvp.Value)
                    {
                        // The key's Key is the row and its Value is the column.
                        nRow = kvp.Key.Key;
                        nColumn = kvp.Key.Value;
                        
                        panel = panelMatrix.Panel;
                        return panel;
                    }
                }

                // Don't do barcodes for a board.

                // Sub-Panel Loop.
                panel = GetPanelFromFiducialPlacement(panelMatrix.Panel.ChildPanels, strRefDes, out nRow, out nColumn);
                // A hit in a nested panel is returned with the row and column set by the recursive
                // call.
                if (panel != null)
                {
                    return panel;
                }
            }

            // done.
            return panel;
        }

        /// <summary>
        /// Get a Panel instance given a Fiducial Placement.
        /// </summary>
        /// <param name="strRefDes">Fiducial Placement RefDes</param>
        /// <returns></returns>
        public Panel GetPanelFromFiducialPlacement(string strRefDes)
        {
            // These locals only receive the outputs, which this overload then discards.
            int nRow = 0;
            int nColumn = 0;
            return GetPanelFromFiducialPlacement(_fieldChildPanels, strRefDes, out nRow, out nColumn);
        }

        /// <summary>
        /// Get a Fiducial Placement by its RefDes.
        /// </summary>
        /// <param name="strRefDes">Refdes to match</param>
        /// <returns></returns>
        public FiducialPlacement GetFiducialPlacement(string strRefDes)
        {
            // Only the FiducialPlacements of InkSpotList are searched; other fiducial lists on the
            // board side are not consulted.
            DictionaryProxy<string, FiducialPlacement> fidList = InkSpotList.FiducialPlacements;
            if (fidList.ContainsKey(strRefDes))
            {
                return fidList[strRefDes];
            }

            // Null marks a reference that is not present in that dictionary.
            return null;
        }

        #endregion

        #region IProxy Implementation

        /// <summary>
        /// Copies the barcode fields that this partial handles from the loaded data. Data of any
        /// other type is ignored, and the fields keep their previous values.
        /// </summary>
        protected override void OnLoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
		{				
			var data = dataObjectBase as Contracts.Data.Business.Objects.BoardSide;
			if (data != null)
			{
                _fieldGlobalBarcodeFiducialRef = data.GlobalBarcodeFiducialRef;
                // A null barcode reference is stored as string.Empty, so readers of this field do
                // not get null from a load.
                if (_fieldGlobalBarcodeFiducialRef == null)
                    _fieldGlobalBarcodeFiducialRef = string.Empty;
                // The barcode list is replaced only when the data carries one; otherwise the
                // previous list stays.
                if (data.BarcodeFiducialList != null)
                    _fieldBarcodeFiducialList = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FiducialList, FiducialList>(SessionInstance, data.BarcodeFiducialList, this, false);			
            }
		}

        #endregion
                
        #region Callback For DataContractValidation

        /// <summary>
        /// Passes the server's answer through unchanged. No extra local check is applied.
        /// </summary>
        private bool OnIsBoardSideEmptyBusinessRuleCheck(bool proxyReturn)
        {
            return proxyReturn;
        }

        #endregion

		#region Serilization Handling
			
		/// <summary>
		/// Restores runtime links after deserialization, in a fixed order: the session is assigned
		/// first because the cache step reads _session, and parents are set last.
		/// </summary>
		void IDeserializationCallback.OnDeserialization (object sender)
		{
            SetSessionInstance(Session.InitializingSessionForDeserialization);
			
			// Only resource objects with a session are registered in the static non-server cache,
			// keyed by OID_Long.
			if ((_session != null) && (IsResourceObject))
				_session.ObjectCache.AddStaticNonServer (OID_Long, this);

            SetParentsAfterDeserialization();
		}
								
		#endregion
	}
}
