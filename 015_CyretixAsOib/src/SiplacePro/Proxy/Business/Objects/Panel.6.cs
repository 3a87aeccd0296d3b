/*
 * Client-side proxy logic for a panel object: each server call fetches the session's WCF channel
 * and runs it inside a retry loop under LockObject, with communication failures handed to
 * ReliableChannelHelper. Server notifications flow the other way: create, delete and update
 * notifications are dispatched by association or property id into the cached fields and child
 * collections, with unknown ids passed to the OnCustom hooks. The hierarchy search methods wrap
 * their Internal counterparts with logging and rethrow any exception. The business methods
 * IsLeftCoordSys, GetFullName and CreateSubPanel repeat the same retry pattern, and CreateSubPanel
 * adds a transaction, a reload and a post-call rule check.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Exceptions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Base;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Transfer.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Features.TwinTrack;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Features.Boards;
using Cyretix.As.Oib.SiplacePro.Proxy.Features.Common;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using AssociationId = Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId;
using PropertyId = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class Panel
	{
		#region Channel

		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPanel GetChannel()
		{
			// The channel is looked up by the "IPanel" key for this session and fetched again on
			// every attempt, so a retry after a communication error asks the session manager for a
			// channel anew rather than reusing a local one.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPanel>("IPanel", SessionInstance);
		}

		#endregion

		#region Explicit IProxy Interface Implementation

		// Explicit interface member implementation:
		object IProxy.GetProxy()
		{
			// Callers of the IProxy interface receive the raw service channel rather than this
			// wrapper.
			return GetChannel();
		}

		#endregion

		#region Overriden Methods

		/// <summary>
		/// Function updates the Object's association id when the object is associated to its parent.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			// Tags log output produced inside this block with the method name as runtime context.
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				Logger.DoLogIf(Logger.IsDebugEnabled, "Starting Panel.OnUpdatedAssociation()");
				int tryCounter = 0;
				// Holding LockObject for the whole retry loop keeps this call from interleaving
				// with the other server calls of this object that lock the same field.
				lock (LockObject)
				{
					// The counter only changes inside the helper calls, which take it by
					// reference, so the loop ends either on a successful call or once those calls
					// bring it to MaxNumberOfRetryAttempts; running out of attempts returns
					// without an exception.
					while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the session is marked dead and not initializing, the server is
							// pinged instead of called, and continue re-tests the loop condition
							// before any real call is made.
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								// Force a call to wcfPing to detect if server is really available
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
								continue;
							}

							// Sends the parent id and the association id in _aid, cast to int,
							// with ServerObjectId passed in two argument positions as the contract
							// requires.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							// A successful call marks the service alive again, so later calls skip
							// the forced ping.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							// Communication and socket errors are retried through the helper; any
							// other exception type is logged and rethrown at once, ending the
							// loop.
							ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							continue;
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref tryCounter, ex, SessionInstance);
							continue;
						}
						catch (Exception e)
						{
							Logger.DoLog("Panel.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
			}
		}

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The notification's integer association id picks which child field or collection
			// receives the new sub object.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				// Multi-valued associations such as child panels and polygon points hand the
				// notification to their collection.
				case AssociationId.Panel_m_spChildPanels:
					_fieldChildPanels.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Panel_m_spFiducialList:
					// Single-valued associations are only replaced when the field is empty or
					// still has OID 0, so an object that already carries a server id is kept as it
					// is.
					if (_fieldFiducialList == null || _fieldFiducialList.OID_Long == 0L)
					{
						_fieldFiducialList = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialList>(SessionInstance, notificationCreate, this);
					}
					break;
				case AssociationId.Panel_m_spPolygonPoints:
					_fieldPolygonPoints.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Panel_m_spHeightMeasurementPoints:
					if (_fieldHeightMeasurementPoints == null || _fieldHeightMeasurementPoints.OID_Long == 0L)
					{
						// Height measurement points are held as a FiducialList, the same type as
						// the fiducial list above.
						_fieldHeightMeasurementPoints = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialList>(SessionInstance, notificationCreate, this);
					}
					break;
				default:
					// Association ids not handled here go to the custom hook, so extensions can
					// react without this switch changing.
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Candidates are checked in a fixed order: child panels, fiducial list, polygon
			// points, height measurement points, then the custom hook; the first match returns
			// true and stops the search.
			if (_fieldChildPanels.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}

			if (_fieldFiducialList != null && _fieldFiducialList.OID_Long == nDeleteSubObjectOid)
			{
				// The sub object is removed from the named server parent only when there is one,
				// but the field is cleared in either case.
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldFiducialList);
				}
				_fieldFiducialList = null;
				return true;
			}

			if (_fieldPolygonPoints.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}

			if (_fieldHeightMeasurementPoints != null && _fieldHeightMeasurementPoints.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldHeightMeasurementPoints);
				}
				_fieldHeightMeasurementPoints = null;
				return true;
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied one by one in their order, each carrying its own version for the
			// versioned setters.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.Panel_Color:
						// Color is assigned directly with no version check, unlike every other
						// property in this switch.
						_fieldColor = packet.ColorValue;
						break;
					case PropertyId.Panel_CoordSys:
						// Each case casts NewValue to the property's own type and lets
						// SetVersionAndUpdate decide, from the packet version, whether to store
						// it.
						this.SetVersionAndUpdate<CoordSys>(PropertyId.Panel_CoordSys, version, ref _fieldCoordSys, (CoordSys)packet.NewValue);
						break;
					case PropertyId.Panel_OffsetZeroPointX:
						this.SetVersionAndUpdate<double>(PropertyId.Panel_OffsetZeroPointX, version, ref _fieldOffsetZeroPointX, (double)packet.NewValue);
						break;
					case PropertyId.Panel_OffsetZeroPointY:
						this.SetVersionAndUpdate<double>(PropertyId.Panel_OffsetZeroPointY, version, ref _fieldOffsetZeroPointY, (double)packet.NewValue);
						break;
					case PropertyId.Panel_FiducialList:
						this.SetVersionAndUpdate<FiducialList>(PropertyId.Panel_FiducialList, version, ref _fieldFiducialList, (FiducialList)packet.NewValue);
						break;
					case PropertyId.Panel_Height:
						this.SetVersionAndUpdate<double>(PropertyId.Panel_Height, version, ref _fieldHeight, (double)packet.NewValue);
						break;
					case PropertyId.Panel_Transparent:
						this.SetVersionAndUpdate<bool>(PropertyId.Panel_Transparent, version, ref _fieldTransparent, (bool)packet.NewValue);
						break;
					case PropertyId.Panel_TransparencyLevel:
						this.SetVersionAndUpdate<int>(PropertyId.Panel_TransparencyLevel, version, ref _fieldTransparencyLevel, (int)packet.NewValue);
						break;
					case PropertyId.Panel_CorrectionMethod:
						this.SetVersionAndUpdate<PositionCorrectionMethod>(PropertyId.Panel_CorrectionMethod, version, ref _fieldCorrectionMethod, (PositionCorrectionMethod)packet.NewValue);
						break;
					case PropertyId.Panel_CountAsAssembledPCB:
						this.SetVersionAndUpdate<bool>(PropertyId.Panel_CountAsAssembledPCB, version, ref _fieldCountAsAssembledPCB, (bool)packet.NewValue);
						break;
					case PropertyId.Panel_HeightMeasurementPoints:
						this.SetVersionAndUpdate<FiducialList>(PropertyId.Panel_HeightMeasurementPoints, version, ref _fieldHeightMeasurementPoints, (FiducialList)packet.NewValue);
						break;
					case PropertyId.Panel_Angle:
						this.SetVersionAndUpdate<double>(PropertyId.Panel_Angle, version, ref _fieldAngle, (double)packet.NewValue);
						break;
					case PropertyId.Panel_OffsetX:
						this.SetVersionAndUpdate<double>(PropertyId.Panel_OffsetX, version, ref _fieldOffsetX, (double)packet.NewValue);
						break;
					case PropertyId.Panel_OffsetY:
						this.SetVersionAndUpdate<double>(PropertyId.Panel_OffsetY, version, ref _fieldOffsetY, (double)packet.NewValue);
						break;
					case PropertyId.Panel_PlacementListRef:
						// The placement list arrives as a long id rather than an object, so the
						// reference variant receives both the cached list and its stored id.
						this.SetVersionAndUpdateReference<PlacementList>(PropertyId.Panel_PlacementListRef, version, ref _fieldPlacementList, _fieldPlacementListId, (long)packet.NewValue);
						break;
					default:
						// Unknown property ids fall to the custom hook, one packet at a time.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		#endregion

		#region Public Functions

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Every int widens to long without loss, so this overload just forwards.
			return FindObject((long)nOid);
		}

		public override IObject FindObject(long nOid)
		{
			IObject obj = null;
			// The start message is written only at debug level, while the result in the finally
			// block is logged at the default level.
			Logger.DoLogIf(Logger.IsDebugEnabled, "Starting Panel[{1}]:FindObject({0})", nOid, OID_Long);
			try
			{
				obj = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("Panel.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The finally block also runs when InternalFindObject throws; obj is then still
				// null, so "did not find Object" is logged before the exception propagates.
				if (obj != null)
					Logger.DoLog("Panel[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				else
					Logger.DoLog("Panel[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}

			return obj;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject obj = null;
				Logger.DoLogIf(Logger.IsDebugEnabled, "Starting Panel[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				try
				{
					// Searches the whole hierarchy below this panel through
					// InternalFindObjectDeep, unlike FindObject above.
					obj = InternalFindObjectDeep(nOid);
				}
				catch (Exception e)
				{
					Logger.DoLog("Panel.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					if (obj != null)
						Logger.DoLog("Panel[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
					else
						Logger.DoLog("Panel[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}

				return obj;
			}
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// Validated before any logging, so a null dictionary throws without a start
				// message.
				if (dictServerObjects == null)
				{ throw new ArgumentNullException("dictServerObjects"); }

				Logger.DoLogIf(Logger.IsDebugEnabled, "Starting Panel[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception e)
				{
					Logger.DoLog("Panel.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					// Count is taken from the whole dictionary, so entries the caller put in
					// beforehand are included in the logged number.
					Logger.DoLog("Panel[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{ throw new ArgumentNullException("childObjects"); }

			try
			{
				// Unlike the other wrappers, nothing is logged here on success.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("Panel.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject obj = null;
			Logger.DoLogIf(Logger.IsDebugEnabled, "Starting Panel[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			try
			{
				// Looks up by server object id rather than OID.
				obj = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("Panel.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (obj != null)
					Logger.DoLog("Panel[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
				else
					Logger.DoLog("Panel[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}

			return obj;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool bReturn = false;

				Logger.DoLogIf(Logger.IsDebugEnabled, "Starting Panel[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				try
				{
					// If InternalIsReferencedInHierarchy throws, bReturn stays false, and the
					// finally block logs "returning: False" before the exception is rethrown.
					bReturn = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception e)
				{
					Logger.DoLog("Panel.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
				finally
				{
					Logger.DoLog("Panel[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID_Long);
				}

				return bReturn;
			}
		}

		#endregion

        //---START USER CODE---

        #region Business Functions

        /// <summary>
        /// Determines whether the left coordinate system is used. Through the method, you can check from which side
        /// (component-favorable or placement head-favorable) the vision-based boards are measured.
        /// <br/><br/><b>Note: </b>If the system works with HSD heads, the left coordinate system is also always used.
        /// </summary>
        /// <returns><b>True</b>:the coordinate system is based on the curved side; <b>False</b>: the coordinate system is based on the straight side. </returns>
        /// <exception cref="NullReferenceException">
        ///      The Panel proxy object is not updated to the server.
        /// </exception>
        /// <exception cref="CommandRejectedException">
        ///      The Panel is not added to a station stock.
        /// </exception>
        public bool IsLeftCoordSys()
        {
            // The outer try logs any exception that escapes the retry loop, including
            // non-communication errors, before rethrowing it.
            using (new Log4NetRuntimeContextScope("IsLeftCoordSys_Long"))
            {
                try
                {
                    
            // Stays false when every attempt fails, so false can also mean the server was never
            // reached.
            bool nReturn = false;
            int tryCounter = 0;
            lock (LockObject)
            {
            while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        // Force a call to wcfPing to detect if server is really available
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
                        continue;
                    }
                    
                    // Identifies the panel on the server by its OID, parent id and server object
                    // id.
                    nReturn = GetChannel().IsLeftCoordSys_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException communicationException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref tryCounter, communicationException, SessionInstance);
                    continue;
                }
                catch (System.Net.Sockets.SocketException SocketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref tryCounter, SocketException, SessionInstance);
                    continue;
                }
            }
            }
            return nReturn;
				}
				catch (Exception ex)
				{
					Logger.DoLog("Panel.IsLeftCoordSys(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

        /// <summary>
        /// Gets the full name of a panel including the reference.
        /// </summary>
        /// <returns>the full name of a panel including the reference</returns>
        /// <exception cref="NullReferenceException">
        ///      The Panel proxy object is not updated to the server.
        /// </exception>
        /// <exception cref="ObjectNotExistingException">
        ///      The Panel is not existing inside the server any more.
        /// </exception>
        public string GetFullName()
		{
			using (new Log4NetRuntimeContextScope("GetFullName_Long"))
			{
				try
				{
					// Stays null if the retry attempts run out without a successful call.
					string strReturn = null;
					int tryCounter = 0;
					lock (LockObject)
					{
						while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									// Force a call to wcfPing to detect if server is really available
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
									continue;
								}

								// The name is computed on the server; nothing is cached locally.
								strReturn = GetChannel().GetFullName_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException communicationException)
							{
								ReliableChannelHelper.HandleCommunicationError(
										ref tryCounter, communicationException, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException SocketException)
							{
								ReliableChannelHelper.HandleCommunicationError(
										ref tryCounter, SocketException, SessionInstance);
								continue;
							}
						}
					}
					return strReturn;
				}
				catch (Exception ex)
				{
					Logger.DoLog("Panel.GetFullName(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

        #region Value Added business methods

        #region CreateSubPanel
        /// <summary>
        /// Creates a complete sub pa nel matrix including all the Sub panels placed in matrix.
        /// </summary>
        /// <param name="dSizeX">Horizontal size in X direction,must be smaller(true, false is not possible) than the current parent.</param>
        /// <param name="dSizeY">Vertical size in Y direction,must be smaller(true, false is not possible) than the current parent.</param>
        /// <param name="dOffsetX">The board offset X is used to define the reference point of the Board in the X-coordinate (reference point: lower left corner).Default: 0.0.</param>
        /// <param name="dOffsetY">Offset Y is used to define the reference point of the Board in the Y-coordinate (reference point: lower left corner).Default: 0.0.</param>
        /// <returns>
        /// Returns a new PanelMatrix-proxy object that represents a PanelMatrix on server side.
        /// </returns>
        /// <exception cref="NullReferenceException">
        ///     The Panel proxy object is not updated to the server.
        /// </exception>
        /// <exception cref="CommandRejectedException">
        ///     Command is rejected.Either wrong parameters or the Panel is not added to a station stock.
        /// </exception>
        public PanelMatrix CreateSubPanel(double dSizeX, double dSizeY, double dOffsetX, double dOffsetY)
        {
            using (new Log4NetRuntimeContextScope("CreateSubPanel_Long"))
            {
                try
                {
                    // The casts are double to double and change no value; the copies go to the
                    // server call, while the original arguments are passed to the business rule
                    // check.
                    double dSizeXCopy = (double)dSizeX;
                    double dSizeYCopy = (double)dSizeY;
                    double dOffsetXCopy = (double)dOffsetX;
                    double dOffsetYCopy = (double)dOffsetY;
                    PanelMatrix objReturn = null;
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix result = null;
                    // The server call, reload and wrapping all run inside a session transaction;
                    // Commit is reached only if none of them throws.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        int tryCounter = 0;
                        lock (LockObject)
                        {
                            while (tryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        // Force a call to wcfPing to detect if server is really available
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCounter);
                                        continue;
                                    }

                                    // Returns the created matrix as a data contract, which still
                                    // has to be turned into a proxy object.
                                    result = GetChannel().CreateSubPanel_Long(OID_Long, ParentId_Long, ServerObjectId, dSizeXCopy, dSizeYCopy, dOffsetXCopy, dOffsetYCopy);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException communicationException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref tryCounter, communicationException, SessionInstance);
                                    continue;
                                }
                                catch (System.Net.Sockets.SocketException SocketException)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref tryCounter, SocketException, SessionInstance);
                                    continue;
                                }
                            }
                            // Reload runs after the loop whether or not the call succeeded, and
                            // still under the lock, so this panel's cached state is refreshed
                            // before the new matrix is wrapped.
                            Reload();
                            if (result != null)
                            {
                                // Wraps the returned contract as a PanelMatrix proxy with this
                                // panel as parent; when no attempt succeeded, result is null and
                                // objReturn stays null.
                                objReturn = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PanelMatrix, PanelMatrix>(SessionInstance, result, this, true);
                            }
                        }
                        scope.Commit();
                    }
                    // The rule check runs after the commit and outside the lock, receives the
                    // original size and offset arguments, and may replace the returned object,
                    // including when it is null.
                    objReturn = OnCreateSubPanelBusinessRuleCheck(objReturn, dSizeX, dSizeY, dOffsetX, dOffsetY);

                    return objReturn;
                }
                catch (Exception e)
                {
                    Logger.DoLog("Panel.CreateSubPanel(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion


        #endregion

        #endregion

        //---END USER CODE---
	}
}
