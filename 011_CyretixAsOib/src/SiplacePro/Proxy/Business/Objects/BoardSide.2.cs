/*
 * Creates and queries proxy-side board side objects. The constructors that take many values copy
 * each non-null argument into a fresh data contract object. They send it to the server through the
 * channel inside a transaction scope, retry on communication and socket errors until the session's
 * attempt limit is reached, then commit. The parameterless and session-only constructors ask the
 * server for a default object instead, with the same retry loop but no transaction scope. The
 * lookup methods walk the tree of panel matrices depth-first, starting from this board side's
 * child panels and recursing into each matrix panel's own child panels, to find panels holding a
 * given component placement or ink spot reference. The business-rule hooks pass server results
 * through after triggering a reload or registering this object for reload on rollback, and the
 * deserialization callback wires the object back into a session and its cache.
 */
using System.Net.Sockets;
using System.ServiceModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using datacontract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using proxyarch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using datacontractarch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using DataContractBizColl = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Collections;
using DataContractBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizColl = Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using RetCode = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.RetCode;
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class BoardSide :
		NonServerObjectBase,
		IDeserializationCallback,
		IUndo,
        IProxy
	{

        #region ccons

        /// <summary>
        /// Uses the base class's parameterless constructor, so the session comes from the base
        /// rather than an argument. Unlike the session overload, it writes CoordSys and
        /// DefaultBoardOrientation through the data contract's enum-typed properties rather than
        /// their integer-backed ones.
        /// </summary>
        [Obsolete(
            "This constructor only works when connecting to one SPI adapter. Please use BoardSide(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardSide(Double? dOffsetZeroPointX, Double? dOffsetZeroPointY, Boolean? bOmit,
                         Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementList objPlacementList, Color? objColor,
                         Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys? objCoordSys, Double? dStandoff,
                         Double? dPrintFrontLimit, Double? dPrintRearLimit, String strGlobalInkSpotRef,
                         Boolean? bTransparent,
                         Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation? objDefaultBoardOrientation,
                         String strGlobalDetectionInkSpotRef, Double? dInterferingEdgeZ, Boolean? bUseExtendedFiducialSet,
                         Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinList objSupportPinList,
                         Boolean? bWarpageMode, Double? dWarpageMaximum, Boolean? bComponentShortageTracking,
                         Boolean? bBoardGrouping, String strProductGroupName, String strGroupGuid,
                         String strName)
        {
            // The debug text is a fixed string listing the parameter names; it does not contain
            // the actual argument values.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(
                    "Starting BoardSide(dOffsetZeroPointX,dOffsetZeroPointY,bOmit,objPlacementList==null?0:objPlacementList.OID,objColor,(DataContractBizTypes.CoordSys)(int)objCoordSys,dStandoff,dPrintFrontLimit,dPrintRearLimit,strGlobalInkSpotRef,bTransparent,(DataContractBizTypes.BoardOrientation)(int)objDefaultBoardOrientation,strGlobalDetectionInkSpotRef,dInterferingEdgeZ,bUseExtendedFiducialSet,objSupportPinList==null?0:objSupportPinList.OID,bWarpageMode,dWarpageMaximum,bComponentShortageTracking,bBoardGrouping,strProductGroupName,strGroupGuid,strName)");
            }
            // The server-side creation and the proxy's data load run inside one transaction scope
            // tied to the session, and the scope is committed only after the retry loop ends.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // The counter is passed by reference to the reliable-channel helpers, which
                // advance it. The loop therefore stops either on a successful create (break) or
                // once the counter reaches the session's maximum. With a maximum of zero the body
                // never runs.
                Int32 retryCounter = 0;
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session reports the service as down, this pass only runs the
                        // alive check and loops again; no data contract is built until the service
                        // is alive.
                        if (!SessionInstance.IsServiceAlive)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        }
                        else
                        {
                            // A new data contract object is built on every attempt, so a failed
                            // attempt leaves nothing behind for the next one.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide objBoardSide =
                                new datacontract.BoardSide();
                            // Each nullable argument is copied only when it has a value; passing
                            // null leaves that data contract member at whatever default the new
                            // object has, rather than clearing it.
                            if (dOffsetZeroPointX != null)
                            {
                                objBoardSide.OffsetZeroPointX = dOffsetZeroPointX.Value;
                            }
                            if (dOffsetZeroPointY != null)
                            {
                                objBoardSide.OffsetZeroPointY = dOffsetZeroPointY.Value;
                            }
                            if (bOmit != null)
                            {
                                objBoardSide.Omit = bOmit.Value;
                            }
                            // Referenced proxy objects are sent by their OID, not as objects; a
                            // null list means the member is not set at all.
                            if (objPlacementList != null)
                            {
                                objBoardSide.PlacementList = objPlacementList.OID;
                            }
                            if (objColor != null)
                            {
                                objBoardSide.Color = objColor.Value;
                            }
                            if (objCoordSys != null)
                            {
                                // The enum is converted by its underlying integer, so this relies
                                // on the proxy and data contract enums sharing numeric values: for
                                // example, a proxy value with integer 2 becomes the data contract
                                // value with integer 2.
                                objBoardSide.CoordSys =
                                    (DataContractBizTypes.CoordSys) (int) objCoordSys.Value;

                            }
                            if (dStandoff != null)
                            {
                                objBoardSide.Standoff = dStandoff.Value;
                            }
                            if (dPrintFrontLimit != null)
                            {
                                objBoardSide.PrintFrontLimit = dPrintFrontLimit.Value;
                            }
                            if (dPrintRearLimit != null)
                            {
                                objBoardSide.PrintRearLimit = dPrintRearLimit.Value;
                            }
                            if (strGlobalInkSpotRef != null)
                            {
                                objBoardSide.GlobalInkSpotRef = strGlobalInkSpotRef;
                            }
                            if (bTransparent != null)
                            {
                                objBoardSide.Transparent = bTransparent.Value;
                            }
                            if (objDefaultBoardOrientation != null)
                            {
                                objBoardSide.DefaultBoardOrientation =
                                    (DataContractBizTypes.BoardOrientation) (int) objDefaultBoardOrientation.Value;

                            }
                            if (strGlobalDetectionInkSpotRef != null)
                            {
                                objBoardSide.GlobalDetectionInkSpotRef = strGlobalDetectionInkSpotRef;
                            }
                            if (dInterferingEdgeZ != null)
                            {
                                objBoardSide.InterferingEdgeZ = dInterferingEdgeZ.Value;
                            }
                            if (bUseExtendedFiducialSet != null)
                            {
                                objBoardSide.UseExtendedFiducialSet = bUseExtendedFiducialSet.Value;
                            }
                            if (objSupportPinList != null)
                            {
                                objBoardSide.SupportPinList = objSupportPinList.OID;
                            }
                            if (bWarpageMode != null)
                            {
                                objBoardSide.WarpageMode = bWarpageMode.Value;
                            }
                            if (dWarpageMaximum != null)
                            {
                                objBoardSide.WarpageMaximum = dWarpageMaximum.Value;
                            }
                            if (bComponentShortageTracking != null)
                            {
                                objBoardSide.ComponentShortageTracking = bComponentShortageTracking.Value;
                            }
                            if (bBoardGrouping != null)
                            {
                                objBoardSide.BoardGrouping = bBoardGrouping.Value;
                            }
                            if (strProductGroupName != null)
                            {
                                objBoardSide.ProductGroupName = strProductGroupName;
                            }
                            if (strGroupGuid != null)
                            {
                                objBoardSide.GroupGuid = strGroupGuid;
                            }
                            if (strName != null)
                            {
                                objBoardSide.Name = strName;
                            }
                            // The server creates the object from the supplied initial values and
                            // returns its data, which is loaded into this proxy instance in the
                            // same attempt.
                            LoadData(
                                GetChannel().CreateWithInitialData(objBoardSide)
                                );
                            // Leaving the loop here is the only success path; any exception before
                            // this line sends control to the handlers below.
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        // Communication and socket failures are absorbed by the helper, which
                        // updates the retry counter, so the loop tries again rather than throwing.
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception is logged and rethrown unchanged, which exits the
                        // using block without reaching Commit.
                        Logger.DoLog(
                            "BoardSide(double? dOffsetZeroPointX,double? dOffsetZeroPointY,bool? bOmit,ProxyBiz.PlacementList objPlacementList,System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dStandoff,double? dPrintFrontLimit,double? dPrintRearLimit,string strGlobalInkSpotRef,bool? bTransparent,ProxyBizTypes.BoardOrientation? objDefaultBoardOrientation,string strGlobalDetectionInkSpotRef,double? dInterferingEdgeZ,bool? bUseExtendedFiducialSet,ProxyBiz.SupportPinList objSupportPinList,bool? bWarpageMode,double? dWarpageMaximum,bool? bComponentShortageTracking,bool? bBoardGrouping,string strProductGroupName,string strGroupGuid,string strName): Got exception!",
                            Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                //No Exception -> Commit!
                ts.Commit();
            }
        }
        /// <summary>
        /// Same creation sequence as the obsolete overload, but the base is given an explicit
        /// session, so several sessions can each create their own board sides.
        /// </summary>
        public BoardSide(Double? dOffsetZeroPointX, Double? dOffsetZeroPointY, Boolean? bOmit,
                         Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementList objPlacementList, Color? objColor,
                         Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CoordSys? objCoordSys, Double? dStandoff,
                         Double? dPrintFrontLimit, Double? dPrintRearLimit, String strGlobalInkSpotRef,
                         Boolean? bTransparent,
                         Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardOrientation? objDefaultBoardOrientation,
                         String strGlobalDetectionInkSpotRef, Double? dInterferingEdgeZ, Boolean? bUseExtendedFiducialSet,
                         Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinList objSupportPinList,
                         Boolean? bWarpageMode, Double? dWarpageMaximum, Boolean? bComponentShortageTracking,
                         Boolean? bBoardGrouping, String strProductGroupName, String strGroupGuid, String strName,
            ProxyArch.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(
                    "Starting BoardSide(dOffsetZeroPointX,dOffsetZeroPointY,bOmit,objPlacementList==null?0:objPlacementList.OID,objColor,(DataContractBizTypes.CoordSys)(int)objCoordSys,dStandoff,dPrintFrontLimit,dPrintRearLimit,strGlobalInkSpotRef,bTransparent,(DataContractBizTypes.BoardOrientation)(int)objDefaultBoardOrientation,strGlobalDetectionInkSpotRef,dInterferingEdgeZ,bUseExtendedFiducialSet,objSupportPinList==null?0:objSupportPinList.OID,bWarpageMode,dWarpageMaximum,bComponentShortageTracking,bBoardGrouping,strProductGroupName,strGroupGuid,strName)");
            }
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                Int32 retryCounter = 0;
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                        }
                        else
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide objBoardSide =
                                new datacontract.BoardSide();
                            if (dOffsetZeroPointX != null)
                            {
                                objBoardSide.OffsetZeroPointX = dOffsetZeroPointX.Value;
                            }
                            if (dOffsetZeroPointY != null)
                            {
                                objBoardSide.OffsetZeroPointY = dOffsetZeroPointY.Value;
                            }
                            if (bOmit != null)
                            {
                                objBoardSide.Omit = bOmit.Value;
                            }
                            if (objPlacementList != null)
                            {
                                objBoardSide.PlacementList = objPlacementList.OID;
                            }
                            if (objColor != null)
                            {
                                objBoardSide.Color = objColor.Value;
                            }
                            if (objCoordSys != null)
                            {
                                // This overload writes the integer-backed property directly,
                                // casting the proxy enum to Int32: for example, a proxy value with
                                // integer 1 is sent as 1.
                                objBoardSide.CoordSys_Int =
                                    (Int32) objCoordSys.Value;

                            }
                            if (dStandoff != null)
                            {
                                objBoardSide.Standoff = dStandoff.Value;
                            }
                            if (dPrintFrontLimit != null)
                            {
                                objBoardSide.PrintFrontLimit = dPrintFrontLimit.Value;
                            }
                            if (dPrintRearLimit != null)
                            {
                                objBoardSide.PrintRearLimit = dPrintRearLimit.Value;
                            }
                            if (strGlobalInkSpotRef != null)
                            {
                                objBoardSide.GlobalInkSpotRef = strGlobalInkSpotRef;
                            }
                            if (bTransparent != null)
                            {
                                objBoardSide.Transparent = bTransparent.Value;
                            }
                            if (objDefaultBoardOrientation != null)
                            {
                                // Same integer-backed assignment as for the coordinate system.
                                objBoardSide.DefaultBoardOrientation_Int =
                                    (Int32) objDefaultBoardOrientation.Value;

                            }
                            if (strGlobalDetectionInkSpotRef != null)
                            {
                                objBoardSide.GlobalDetectionInkSpotRef = strGlobalDetectionInkSpotRef;
                            }
                            if (dInterferingEdgeZ != null)
                            {
                                objBoardSide.InterferingEdgeZ = dInterferingEdgeZ.Value;
                            }
                            if (bUseExtendedFiducialSet != null)
                            {
                                objBoardSide.UseExtendedFiducialSet = bUseExtendedFiducialSet.Value;
                            }
                            if (objSupportPinList != null)
                            {
                                objBoardSide.SupportPinList = objSupportPinList.OID;
                            }
                            if (bWarpageMode != null)
                            {
                                objBoardSide.WarpageMode = bWarpageMode.Value;
                            }
                            if (dWarpageMaximum != null)
                            {
                                objBoardSide.WarpageMaximum = dWarpageMaximum.Value;
                            }
                            if (bComponentShortageTracking != null)
                            {
                                objBoardSide.ComponentShortageTracking = bComponentShortageTracking.Value;
                            }
                            if (bBoardGrouping != null)
                            {
                                objBoardSide.BoardGrouping = bBoardGrouping.Value;
                            }
                            if (strProductGroupName != null)
                            {
                                objBoardSide.ProductGroupName = strProductGroupName;
                            }
                            if (strGroupGuid != null)
                            {
                                objBoardSide.GroupGuid = strGroupGuid;
                            }
                            if (strName != null)
                            {
                                objBoardSide.Name = strName;
                            }
                            // On success the server's returned data replaces this proxy's state;
                            // the transaction is committed only after the loop exits.
                            LoadData(
                                GetChannel().CreateWithInitialData(objBoardSide)
                                );
                            break;
                        }
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Non-communication errors are logged with the session signature and
                        // rethrown, skipping Commit.
                        Logger.DoLog(
                            "BoardSide(double? dOffsetZeroPointX,double? dOffsetZeroPointY,bool? bOmit,ProxyBiz.PlacementList objPlacementList,System.Drawing.Color? objColor,ProxyBizTypes.CoordSys? objCoordSys,double? dStandoff,double? dPrintFrontLimit,double? dPrintRearLimit,string strGlobalInkSpotRef,bool? bTransparent,ProxyBizTypes.BoardOrientation? objDefaultBoardOrientation,string strGlobalDetectionInkSpotRef,double? dInterferingEdgeZ,bool? bUseExtendedFiducialSet,ProxyBiz.SupportPinList objSupportPinList,bool? bWarpageMode,double? dWarpageMaximum,bool? bComponentShortageTracking,bool? bBoardGrouping,string strProductGroupName,string strGroupGuid,string strName, ProxyArch.Session session): Got exception!",
                            Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                //No Exception -> Commit!
                ts.Commit();
            }
        }
        #endregion ctor

        /// <summary>
        /// Returns every panel whose placement list contains a placement equal to cp, searched
        /// depth-first from this board side's child panels. A panel is added once per matching
        /// placement, so it can appear more than once, and the list is empty when nothing matches.
        /// </summary>
        public ArrayList GetPanelListFromComponentPlacement(ComponentPlacement cp)
        {
            ArrayList listPanels = new ArrayList();

            GetPanelListFromComponentPlacement(cp, this.ChildPanels, listPanels);

            return listPanels;
        }

        /// <summary>
        /// Appends results to the caller's list rather than returning a new one, so every level of
        /// the recursion fills the same list.
        /// </summary>
        private void GetPanelListFromComponentPlacement(ComponentPlacement cp,
                                                     DictionaryProxy<String, PanelMatrix> panels,
                                                        ArrayList listPanels)
        {
            foreach (PanelMatrix pM in panels.Values)
            {
                Panel p = pM.Panel;

                // A panel without a placement list contributes no matches, but its child panels
                // are still searched below.
                if (p.PlacementList != null)
                {
                    foreach (ComponentPlacement compPlace in p.PlacementList.ComponentPlacements.Values)
                    {
                        if (compPlace.Equals(cp))
                        {
                            listPanels.Add(p);
                        }
                    }
                }

                // A panel is checked before its children, so results come in pre-order: parent
                // panels precede the sub-panels nested inside them.
                GetPanelListFromComponentPlacement(cp, p.ChildPanels, listPanels);
            }
        }

        /// <summary>
        /// Like the list variant, but stops at the first matching panel in pre-order and returns
        /// null when no panel in the given subtree holds cp.
        /// </summary>
        private Panel GetPanelFromComponentPlacement(ComponentPlacement cp,
                                                     DictionaryProxy<String, PanelMatrix> panels)
        {
            foreach (PanelMatrix pM in panels.Values)
            {
                Panel p = pM.Panel;

                if (p.PlacementList != null)
                {
                    foreach (ComponentPlacement compPlace in p.PlacementList.ComponentPlacements.Values)
                    {
                        if (compPlace.Equals(cp))
                        {
                            return p;
                        }
                    }
                }

                // A null result from a subtree means no match there, so the search moves on to the
                // next matrix instead of returning.
                Panel panel = GetPanelFromComponentPlacement(cp, p.ChildPanels);
                if (panel != null)
                {
                    return panel;
                }
            }
            return null;
        }

        /// <summary>
        /// Convenience form that discards the row and column of the matching ink spot reference.
        /// </summary>
        internal Panel GetPanelFromFiducialPlacement(BoardSide boardSide, String strRefDes)
        {
            Int32 row = 0;
            Int32 column = 0;
            return GetPanelFromFiducialPlacement(boardSide, strRefDes, out row, out column);
        }

        /// <summary>
        /// Searches the child panels of the board side passed in, not necessarily this instance;
        /// the out values are set to zero first and then overwritten by the recursive search.
        /// </summary>
        internal Panel GetPanelFromFiducialPlacement(BoardSide boardSide,
                                                     String strRefDes, out Int32 nRow, out Int32 nColumn)
        {
            nRow = 0;
            nColumn = 0;
            return GetPanelFromFiducialPlacement(boardSide.ChildPanels, strRefDes, out nRow, out nColumn);
        }

        /// <summary>
        /// Resolves a reference designator to the name the parent panel matrix gives to the row and
        /// column where it was found. It returns an empty string when boardSide is null, when no
        /// panel matches, when the panel's server parent is not a panel matrix, or when an
        /// exception occurs, which is logged rather than thrown.
        /// </summary>
        internal String GetPanelNameFromFiducialPlacement(BoardSide boardSide, String strRefDes)
        {
            try
            {
                if (boardSide != null)
                {
                    Int32 nRow = 0;
                    Int32 nColumn = 0;
                    Panel fiducialPanel = GetPanelFromFiducialPlacement(boardSide, strRefDes, out nRow, out nColumn);
                    if (fiducialPanel != null)
                    {
                        // The matrix name lookup needs the matrix that owns the found panel, which
                        // is taken from the panel's server parent rather than from the search.
                        PanelMatrix panelMatrix = fiducialPanel.ServerParent as PanelMatrix;
                        if (panelMatrix != null)
                        {
                            return panelMatrix.GetName(nRow, nColumn);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("GetPanelNameFromFiducialPlacement() got exception",Logger.LogLevel.Error,e);
            }
            return "";
        }

        #region body

        /// <summary>
        /// Hook run after the corresponding server call: it reloads business-rule state on this
        /// object and returns the server's result unchanged.
        /// </summary>
        private FiducialPlacement OnAddNewDetectionInkspotBusinessRuleCheck(
FiducialPlacement proxyReturn, FiducialType fiducialType)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Reload was triggered by 'CreateSubPanel' call.
        /// </summary>
        private PanelMatrix OnCreateSubPanelBusinessRuleCheck(PanelMatrix proxyReturn,
System.Double dSizeX, System.Double dSizeY, System.Double dOffsetX, System.Double dOffsetY)
        {
            // The new panel matrix returned by the server is passed through untouched; only the
            // reload is added.
            BusinessRuleReload();
            return proxyReturn;
        }

        private FiducialPlacement OnAddNewFiducialBusinessRuleCheck(
FiducialPlacement proxyReturn, FiducialType fiducialType, String strKeyRef)
        {
            // Instead of reloading now, this object is registered with the session so it is
            // reloaded if the transaction is rolled back.
            SessionInstance.RequiresReloadOnRollback(this);
            return proxyReturn;
        }

        private FiducialPlacement OnAddNewInkspotBusinessRuleCheck(
FiducialPlacement proxyReturn, FiducialType fiducialType, String strKeyRef)
        {
            SessionInstance.RequiresReloadOnRollback(this);
            return proxyReturn;
        }

        private FiducialPlacement OnAddNewGlobalInkspotBusinessRuleCheck(
            FiducialPlacement proxyReturn, FiducialType fiducialType)
        {
            // Same rollback registration as the other fiducial and ink spot hooks; the returned
            // placement is the server's own.
            SessionInstance.RequiresReloadOnRollback(this);
            return proxyReturn;
        }

        /// <summary>
        /// Public entry point that starts the first-match search from the backing field of the
        /// child panels. It checks the top-level matrices here and then delegates each panel's
        /// subtree to the private recursive overload.
        /// </summary>
        public Panel GetPanelFromComponentPlacement(ComponentPlacement cp)
        {
            foreach (PanelMatrix pM in this._fieldChildPanels.Values)
            {
                Panel p = pM.Panel;

                if (p.PlacementList != null)
                {
                    foreach (ComponentPlacement compPlace in p.PlacementList.ComponentPlacements.Values)
                    {
                        if (compPlace.Equals(cp))
                        {
                            return p;
                        }
                    }
                }

                Panel panel = GetPanelFromComponentPlacement(cp, p.ChildPanels);
                if (panel != null)
                {
                    return panel;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the panel and the row and column of the matrix ink spot reference equal to
        /// strRefDes, searched from this board side's child panels.
        /// </summary>
        public Panel GetPanelFromFiducialPlacement(String strRefDes, out Int32 nRow, out Int32 nColumn)
        {
            return GetPanelFromFiducialPlacement(this._fieldChildPanels, strRefDes, out nRow, out nColumn);
        }

        /// <summary>
        /// For each matrix, its ink spot references are scanned first. Each entry's key is a row
        /// and column pair and its value is the reference string. Only if none match does the
        /// search descend into that matrix panel's child panels. The string comparison is exact and
        /// case-sensitive.
        /// </summary>
        internal Panel GetPanelFromFiducialPlacement(DictionaryProxy<String, PanelMatrix> panels, String strRefDes,
            out Int32 nRow, out Int32 nColumn)
        {
            // The outs start at zero so that a failed search, which returns null, always leaves
            // row 0 and column 0.
            nRow = 0;
            nColumn = 0;
            foreach (PanelMatrix panelMatrix in panels.Values)
            {
                Panel panel = null;
                foreach (KeyValuePair<KeyValuePair<Int32, Int32>, String> panelInkSpotReference in
                    panelMatrix.PanelInkSpotReferences)
                {
                    if (strRefDes == panelInkSpotReference.Value)
                    {
                        // For example, an entry keyed by the pair (2, 3) whose value equals
                        // strRefDes yields nRow 2 and nColumn 3 and returns that matrix's panel.
                        nRow = panelInkSpotReference.Key.Key;
                        nColumn = panelInkSpotReference.Key.Value;

                        panel = panelMatrix.Panel;
                        return panel;
                    }
                }

                // The recursive call resets nRow and nColumn to zero; they end up non-zero only if
                // some deeper matrix matched.
                panel = GetPanelFromFiducialPlacement(panelMatrix.Panel.ChildPanels, strRefDes, out nRow, out nColumn);
                if (panel != null)
                {
                    return panel;
                }
            }
            return null;
        }

        /// <summary>
        /// Variant for callers that need only the panel; the row and column from the search are
        /// discarded.
        /// </summary>
        public Panel GetPanelFromFiducialPlacement(String strRefDes)
        {
            Int32 nUseless1 = 0;
            Int32 nUseless2 = 0;
            return GetPanelFromFiducialPlacement(this._fieldChildPanels, strRefDes, out nUseless1, out nUseless2);
        }

        /// <summary>
        /// Looks the reference up in the fiducial placements of the ink spot list and returns null
        /// when it is absent.
        /// </summary>
        public FiducialPlacement GetFiducialPlacement(String strRefDes)
        {
            DictionaryProxy<String, FiducialPlacement> listFiducialPlacements =
                this.InkSpotList.FiducialPlacements;

            if (listFiducialPlacements.ContainsKey(strRefDes))
            {
                return listFiducialPlacements[strRefDes];
            }

            return null;
        }

        /// <summary>
        /// Applies board-side-specific fields after a data load: the global barcode fiducial
        /// reference and the barcode fiducial list. Data objects of any other type are ignored.
        /// </summary>
        protected override void OnLoadData(datacontractarch.ObjectBase dataObjectBase)
        {
            datacontract.BoardSide objBoardSideDataContract = dataObjectBase as datacontract.BoardSide;
            if (objBoardSideDataContract != null)
            {
                this._fieldGlobalBarcodeFiducialRef = objBoardSideDataContract.GlobalBarcodeFiducialRef;
                // A missing reference from the server is stored as an empty string, so readers of
                // the field never see null.
                if (_fieldGlobalBarcodeFiducialRef == null)
                {
                    _fieldGlobalBarcodeFiducialRef = string.Empty;
                }
                // The list proxy is only replaced when the incoming data carries one. Otherwise
                // the previously held list object stays as it was. It is looked up or created in
                // the session with this board side as its parent.
                if(objBoardSideDataContract.BarcodeFiducialList != null)
                {
                    _fieldBarcodeFiducialList = ObjectInstanceHelper.GetOrCreateNonserver<datacontract.FiducialList, FiducialList>(SessionInstance, objBoardSideDataContract.BarcodeFiducialList, this, false);
                }
            }
        }

        /// <summary>
        /// Check business rules after corresponding server function 'IsBoardSideEmpty' has been called.
        /// </summary>
        /// <param name="proxyReturn">The return value of the server function.</param>
        private Boolean OnIsBoardSideEmptyBusinessRuleCheck(Boolean proxyReturn)
        {
            // Pass-through hook: the server's answer to whether the board side is empty is
            // returned as is.
            return proxyReturn;
        }

        /// <summary>
        /// Called only for anonymous data objects instances e.g. after deserialization,
        /// only the data object is initialized so far, and we have to wire up the _session here.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Binds the object to the session used for deserialization before anything else,
            // because the cache registration and parent wiring below depend on the session.
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                // Only resource objects are added to the session's static non-server cache, keyed
                // by their OID, and only when a session was actually set.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent links are restored last, once the session and cache entry are in place.
            SetParentsAfterDeserialization();
        }
        #endregion body

        #region cons

        /// <summary>
        /// Creates a default board side on the server with no explicit session. Unlike the
        /// value-taking constructors, it runs no transaction scope, so nothing is committed here.
        /// </summary>
        [Obsolete(
            "This constructor only works when connecting to one SPI adapter. Please use BoardSide(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardSide(
            )
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardSide()");
            }
            Int32 retryCounter = 0;
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The alive check is skipped while the session is initializing, so creation is
                    // attempted even if the service has not yet been reported alive.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    else
                    {
                        base.LoadData(
                            GetChannel().Create()
                            );
                        // A successful create proves the service is reachable, so the session is
                        // marked alive for later calls.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    // Communication failures increase the retry counter through the helper; when
                    // it reaches the maximum, the loop ends without an exception and without
                    // loaded data.
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                }
                catch (Exception e)
                {
                    // Any other failure is logged and rethrown to the caller.
                    Logger.DoLog("BoardSide(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same default creation as the parameterless constructor, but bound to the given session
        /// through the base constructor.
        /// </summary>
        public BoardSide(ProxyArch.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting BoardSide()");
            }
            Int32 retryCounter = 0;
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // As in the parameterless form, an initializing session bypasses the alive
                    // check and goes straight to Create.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    else
                    {
                        base.LoadData(
                            GetChannel().Create()
                            );
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                }
                catch (Exception e)
                {
                    // The logged signature names the session overload, so log entries tell the two
                    // default constructors apart.
                    Logger.DoLog("BoardSide(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// ctor alternative signature for Nontransient objects, called by owner constructor.
        /// </summary>
        internal BoardSide
            (datacontract.BoardSide data, ProxyArchInterfaces.IObject parent, ProxyArch.Session session)
            : base(session)
        {
            // The parent is attached before the data is loaded, and the object is registered in
            // the parent's sub-object cache only after loading, so the cache entry holds a
            // populated object.
            SetParent(parent, true, true);
            this.LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Variant that also stores an association id. It passes false instead of true as the first
        /// SetParent flag, and it keeps the same order: parent, data, id, cache.
        /// </summary>
        internal BoardSide
            (datacontract.BoardSide data, ProxyArchInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            this.LoadData(data);
            // The association id is stored after loading, so data loading cannot overwrite it
            // before the cache registration.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion cons
    }
}
