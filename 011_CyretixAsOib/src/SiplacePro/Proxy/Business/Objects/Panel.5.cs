/*
 * Client-side proxy operations for a panel: each method forwards one request to the remote
 * "IPanel" service channel and then runs a matching local business-rule hook. Every remote call
 * follows one pattern: open a TransactionScope on the session, loop over retry attempts, force an
 * alive check while the service is marked dead and the session is not initializing, call the
 * channel with OID, ParentId and ServerObjectId, mark the service alive and break. Methods that
 * create objects call Reload and then wrap the returned data contract as a proxy through
 * ObjectInstanceHelper. Create and delete notifications from the server keep the child collections
 * and the single sub-object fields in step. Any exception is logged with the method name and
 * rethrown.
 */
using System;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Extensions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.DataContracts;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PartialClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using CONTDATA = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using CONTSERVICE = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class Panel : NonServerObjectBase, IProxy
	{
		#region Functions

		/// <summary>
		/// Special case. Anybody, who want to set name for 2D panel (#nRow != 0 && nColumn != 0),
		/// can change field SPrivateName (use this function) 
		///  OR 
		/// change fields ParentPanelRow and ParentPanelColumn (use set accessors in 2D sub panel Geom stuff)
		/// </summary>
		/// <param name="nRow"></param>
		/// <param name="nColumn"></param>
		public void SetNameAt(String strName, int nRow, int nColumn)
		{
			// The outer try covers both the remote call and the business-rule hook, so a failure
			// in either is logged once and then rethrown to the caller.
			try
			{
				//Input parameter declarations.
				String parameter_strName = strName;
				// The channel receives these local copies, while the business-rule hook receives
				// the original arguments; both hold the same values.
				Int32 parameter_rtRow = nRow;
				Int32 parameter_rtColumn = nColumn;

				// Commit is reached only when the retry loop ends normally; if an exception leaves
				// the using block, the scope is disposed without being committed.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					// The loop has no increment of its own: it ends on a successful call via
					// break, or when the helpers, which take the counter by ref, raise it to
					// MaxNumberOfRetryAttempts.
					for (int remainingRetryAttempts = 0; remainingRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							// While the service is known to be down and the session is not
							// initializing, no call is attempted; ForceCheckAlive updates the
							// counter by ref, and continue re-tests the loop condition.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref remainingRetryAttempts);
								continue;
							}
							// The server object is identified by the triple OID, ParentId and
							// ServerObjectId, the same triple used by the other operations here.
							GetChannel().SetNameAt(OID, ParentId, ServerObjectId, parameter_strName, parameter_rtRow, parameter_rtColumn);
							// Marking the service alive after a successful call lets later calls
							// skip the forced alive check.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationException)
						{
							// Only CommunicationException and SocketException are retried here;
							// any other exception leaves the loop and the using block and reaches
							// the outer catch.
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, socketException, SessionInstance);
						}
					};
					// Commit runs whenever the loop ends, whether through break or because the
					// counter reached the maximum.
					ts.Commit();
				}

				// The hook runs after the transaction is committed and outside its scope, so the
				// server-side rename is already done when it runs.
				OnSetNameAtBusinessRuleCheck(strName, nRow, nColumn);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Panel.SetNameAt(): Got exception!", Logger.LogLevel.Error, ex);
				// A bare throw rethrows the original exception with its stack trace after logging.
				throw;
			}
		}
		/// <summary>
		/// Special case. The matrix element arguments are the index into the PanelMatrices List. If the
		/// panel has subpanels and the index = 0 then nRow & nColumn is ignored and the name of parent
		/// panel is returned. Else index starts with the matrix name of subpanel with index 0.  Note:  for 
		/// panels the subpanel name contains a "_Matrix_" substring.
		/// 
		/// </summary>
		/// <param name="nRow"></param>
		/// <param name="nColumn"></param>
		/// <returns>name of panel/subpanel</returns>
		public String GetNameAt(int nRow, int nColumn)
		{
			try
			{
				//Input parameter declarations.
				Int32 parameter_rtRow = nRow;
				Int32 parameter_rtColumn = nColumn;

				// returnValue_Local keeps its null default unless a channel call succeeds; the
				// method then returns whatever it holds.
				String returnValue = default(String);
				String returnValue_Local = default(String);

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					for (int remainingRetryAttempts = 0; remainingRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref remainingRetryAttempts);
								continue;
							}
							// For a panel with subpanels, index 0 returns the parent panel name
							// regardless of row and column, as the summary above describes.
							returnValue_Local = GetChannel().GetNameAt(OID, ParentId, ServerObjectId, parameter_rtRow, parameter_rtColumn);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, socketException, SessionInstance);
						}
					};
					// The result is copied out before Commit so the value returned is the one read
					// inside the transaction.
					returnValue = returnValue_Local;
					ts.Commit();
				}

				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Panel.GetNameAt(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Adds a new fiducial to the fiducial list.
		/// </summary>
		/// <param name="fiducialType">the type of the new fiducial</param>
		/// <param name="strKeyRef">the key reference of the new fiducial</param>
		/// <returns>a Fiducial object, null if an error occured</returns>
		public FiducialPlacement AddNewFiducial(FiducialType fiducialType, string strKeyRef)
		{
			try
			{
				//Input parameter declarations.
				Int32? parameter_oFiducalType;
				{
					// A null fiducial type is sent to the server as a null id instead of throwing
					// here.
					if (fiducialType != null)
						parameter_oFiducalType = fiducialType.OID;
					else
						parameter_oFiducalType = (Int32?)null;
				}
				String parameter_strKeyRef = strKeyRef;

				FiducialPlacement returnValue = default(FiducialPlacement);
				// The channel returns a data contract; it is converted to a proxy object only
				// after Reload.
				CONTDATA.FiducialPlacement returnValue_Local = null;

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					for (int remainingRetryAttempts = 0; remainingRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref remainingRetryAttempts);
								continue;
							}
							returnValue_Local = GetChannel().AddNewFiducial(OID, ParentId, ServerObjectId, parameter_oFiducalType, parameter_strKeyRef);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, socketException, SessionInstance);
						}
					};
					// Reload runs before wrapping the result so this panel's local state reflects
					// the fiducial the server just added.
					Reload();

					if (returnValue_Local != null)
					{
						// GetOrCreateNonserver maps the contract to a proxy with this panel as
						// parent; if the server returned null, returnValue stays null.
						returnValue = ObjectInstanceHelper.GetOrCreateNonserver<CONTDATA.FiducialPlacement, FiducialPlacement>(SessionInstance, returnValue_Local, this, true);
					}
					ts.Commit();
				}

				// The hook receives the wrapped result plus the original arguments and may replace
				// the value that is returned.
				returnValue = OnAddNewFiducialBusinessRuleCheck(returnValue, fiducialType, strKeyRef);

				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Panel.AddNewFiducial(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// This is for when the dimensions of a 2D panel matrix are changed by the user. It tells this 
		/// panel object to recalculate the offsets of the inkspots (enchachements) in subordinate 
		/// smt entities (pads and component references, etc). Called by PanelMatrix.OnSetDimensionsBusinessRuleCheck.  
		/// Function no longer required but still present to avoid breaking nothing.  Requirement change request
		/// not to allow matrix changes. 
		/// </summary>
		/// <returns></returns>
		public void UpdateInkspotsFromMatrixDimensionChange()
		{
			try
			{
				//Input parameter declarations.

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					// Same retry pattern as above; the server call takes no arguments beyond the
					// object identity.
					for (int remainingRetryAttempts = 0; remainingRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref remainingRetryAttempts);
								continue;
							}
							// The server recalculates the inkspot offsets; nothing is reloaded
							// locally afterwards.
							GetChannel().UpdateInkspotsFromMatrixDimensionChange(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, socketException, SessionInstance);
						}
					};
					ts.Commit();
				}

				// The hook runs after the commit, as in the other void operations.
				OnUpdateInkspotsFromMatrixDimensionChangeBusinessRuleCheck();
			}
			catch (Exception ex)
			{
				Logger.DoLog("Panel.UpdateInkspotsFromMatrixDimensionChange(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Gets the maximum thickness of the panels
		/// </summary>
		/// <returns>Maximum thickness of panels as double</returns>
		public double GetMaxThicknessOfPanels()
		{
			try
			{
				//Input parameter declarations.

				Double returnValue = default(Double);
				// Stays 0.0 unless a channel call succeeds and supplies the thickness.
				Double returnValue_Local = default(Double);

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					for (int remainingRetryAttempts = 0; remainingRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref remainingRetryAttempts);
								continue;
							}
							// The maximum thickness is computed on the server; this proxy only
							// relays the number.
							returnValue_Local = GetChannel().GetMaxThicknessOfPanels(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, socketException, SessionInstance);
						}
					};
					returnValue = returnValue_Local;
					ts.Commit();
				}

				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Panel.GetMaxThicknessOfPanels(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Mirrors all the elements in this panel.
		/// </summary>
		public void Mirror()
		{
			try
			{
				//Input parameter declarations.

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					for (int remainingRetryAttempts = 0; remainingRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref remainingRetryAttempts);
								continue;
							}
							// The mirror operation runs entirely on the server; no local Reload
							// follows it.
							GetChannel().Mirror(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, socketException, SessionInstance);
						}
					};
					ts.Commit();
				}

				// Any local reaction to the mirrored geometry belongs in this hook, which runs
				// after the commit.
				OnMirrorBusinessRuleCheck();
			}
			catch (Exception ex)
			{
				Logger.DoLog("Panel.Mirror(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Checks if the panel is laid out in "left coordinate system"
		/// </summary>
		/// <returns>True if panel is "left oriented", else false</returns>
		public bool IsLeftCoordSys()
		{
			try
			{
				//Input parameter declarations.

				Boolean returnValue = default(Boolean);
				// Defaults to false, so false is also returned if no channel call succeeded.
				Boolean returnValue_Local = default(Boolean);

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					for (int remainingRetryAttempts = 0; remainingRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref remainingRetryAttempts);
								continue;
							}
							// The orientation flag is read from the server on every call and is
							// not cached locally.
							returnValue_Local = GetChannel().IsLeftCoordSys(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, socketException, SessionInstance);
						}
					};
					returnValue = returnValue_Local;
					ts.Commit();
				}

				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Panel.IsLeftCoordSys(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Gets the full name of a panel including all container panels written as 'panelname.subpanelname', Useful during 
		/// debug for panels that are subpanels with subpanels with subpanels.
		/// </summary>
		/// <returns>The full name of a panel</returns>
		public string GetFullName()
		{
			try
			{
				//Input parameter declarations.

				String returnValue = default(String);
				String returnValue_Local = default(String);

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					for (int remainingRetryAttempts = 0; remainingRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref remainingRetryAttempts);
								continue;
							}
							// The dotted full name is built on the server from the chain of
							// container panels.
							returnValue_Local = GetChannel().GetFullName(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, socketException, SessionInstance);
						}
					};
					returnValue = returnValue_Local;
					ts.Commit();
				}

				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Panel.GetFullName(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// makes a  child of this panel  first by cutting a hole in the parent of this panel to fit the child  
		/// the child is made the same physical size as the hole, the child becomes the unique member of the parent  
		/// and is the placeholder panel for a chunk of panels called the "panel" (main panel)  the current thickness 
		/// is used to create the new subpanel.
		/// </summary>
		/// <param name="dSizeX"></param>
		/// <param name="dSizeY"></param>
		/// <param name="dOffsetX"></param>
		/// <param name="dOffsetY"></param>
		/// <returns>the new or existing child matrix flavored 2d panel</returns>
		public PanelMatrix CreateSubPanel(double dSizeX, double dSizeY, double dOffsetX, double dOffsetY)
		{
			// The outer try logs any failure, including one raised by the business-rule hook,
			// before rethrowing it.
			try
			{
				//Input parameter declarations.
				Double parameter_rtSizeX = dSizeX;
				Double parameter_rtSizeY = dSizeY;
				Double parameter_rtOffsetX = dOffsetX;
				Double parameter_rtOffsetY = dOffsetY;

				PanelMatrix returnValue = default(PanelMatrix);
				CONTDATA.PanelMatrix returnValue_Local = null;

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					for (int remainingRetryAttempts = 0; remainingRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref remainingRetryAttempts);
								continue;
							}
							// Size and offset values are passed to the server unchanged; the
							// server creates or returns the child matrix panel.
							returnValue_Local = GetChannel().CreateSubPanel(OID, ParentId, ServerObjectId, parameter_rtSizeX, parameter_rtSizeY, parameter_rtOffsetX, parameter_rtOffsetY);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, socketException, SessionInstance);
						}
					};
					// Reload before wrapping so the new child panel is present in this panel's
					// local state.
					Reload();

					if (returnValue_Local != null)
					{
						// The returned contract is wrapped as a PanelMatrix proxy parented to this
						// panel; a null contract leaves the result null.
						returnValue = ObjectInstanceHelper.GetOrCreateNonserver<CONTDATA.PanelMatrix, PanelMatrix>(SessionInstance, returnValue_Local, this, true);
					}
					ts.Commit();
				}

				// The hook sees the wrapped result and the original size and offset arguments and
				// may replace the returned panel.
				returnValue = OnCreateSubPanelBusinessRuleCheck(returnValue, dSizeX, dSizeY, dOffsetX, dOffsetY);

				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Panel.CreateSubPanel(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// moves the origin to the centre of the panel   
		/// </summary>
		public void RotateCenter()
		{
			try
			{
				//Input parameter declarations.

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					for (int remainingRetryAttempts = 0; remainingRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref remainingRetryAttempts);
								continue;
							}
							// Moving the origin to the centre is done on the server; this proxy
							// only triggers it.
							GetChannel().RotateCenter(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, socketException, SessionInstance);
						}
					};
					ts.Commit();
				}

				OnRotateCenterBusinessRuleCheck();
			}
			catch (Exception ex)
			{
				Logger.DoLog("Panel.RotateCenter(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// resets the origin to the bottom left of the panel
		/// </summary>
		public void RotateOrigin()
		{
			try
			{
				//Input parameter declarations.

				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					for (int remainingRetryAttempts = 0; remainingRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref remainingRetryAttempts);
								continue;
							}
							// Resetting the origin to the bottom left is likewise done only on the
							// server.
							GetChannel().RotateOrigin(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, communicationException, SessionInstance);
						}
						catch (SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, socketException, SessionInstance);
						}
					};
					ts.Commit();
				}

				OnRotateOriginBusinessRuleCheck();
			}
			catch (Exception ex)
			{
				Logger.DoLog("Panel.RotateOrigin(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		/// <summary>
		/// Reports an association change to the server; unlike the operations above, it uses no
		/// TransactionScope and runs no business-rule hook.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			// The start message is written only when debug logging is enabled.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Panel.OnUpdatedAssociation()");
			}

			//Input parameter declarations.


			for (int remainingRetryAttempts = 0; remainingRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts;)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref remainingRetryAttempts);
						continue;
					}
					// The first argument is ServerObjectId rather than OID, and _aid is cast to
					// Int32 to name the association that changed.
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (Int32)_aid);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException communicationException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, communicationException, SessionInstance);
				}
				catch (SocketException socketException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref remainingRetryAttempts, socketException, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Panel.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			};
		}

		#region IProxyMethods
		/// <summary>
		/// A channel is requested from SessionManager on every call, so each retry uses whatever
		/// channel the manager supplies at that moment.
		/// </summary>
		private CONTSERVICE.IPanel GetChannel()
		{
			return SessionManager.GetChannel<CONTSERVICE.IPanel>("IPanel", SessionInstance);
		}
		/// <summary>
		/// The explicit IProxy member exposes the same channel that the operations in this class
		/// use.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		#region AssociationMethods
		/// <summary>
		/// The association id from the notification selects the target: collection associations
		/// delegate to their collection, single-object associations are created on demand, and
		/// unknown ids go to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.Panel_m_spChildPanels:
					_fieldChildPanels.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Panel_m_spFiducialList:
					// A proxy is created only when the field is empty or holds an OID of 0, so a
					// repeated create notification keeps the existing instance.
					if (_fieldFiducialList == null || _fieldFiducialList.OID == 0)
					{
						_fieldFiducialList = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList>(SessionInstance, notificationCreate, this);
					}
					break;
				case AssociationId.Panel_m_spPolygonPoints:
					_fieldPolygonPoints.ProcessCreateNotification(notificationCreate);
					break;
				case AssociationId.Panel_m_spHeightMeasurementPoints:
					if (_fieldHeightMeasurementPoints == null || _fieldHeightMeasurementPoints.OID == 0)
					{
						// Height measurement points use the FiducialList proxy type, the same as
						// the fiducial list association.
						_fieldHeightMeasurementPoints = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialList>(SessionInstance, notificationCreate, this);
					}
					break;
				default:
					// Association ids not listed above are passed to the custom handler, which
					// defines what happens to them.
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			};
		}
		#endregion
		#region DeleteSubObjectMethods
		/// <summary>
		/// Checks run in a fixed order: child panels, fiducial list, polygon points, height
		/// measurement points, then the custom hook; the first match returns true and stops the
		/// search.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			if (_fieldChildPanels.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			// A single sub-object is matched by OID, detached from ServerParentNamed when there is
			// one, and its field is set to null.
			if (_fieldFiducialList != null)
			{
				if (_fieldFiducialList.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldFiducialList);
					}
					_fieldFiducialList = null;
					return true;
				}
			}
			// Polygon points are a collection, so the deletion is handed to it; a true result
			// means it held the object.
			if (_fieldPolygonPoints.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			if (_fieldHeightMeasurementPoints != null)
			{
				if (_fieldHeightMeasurementPoints.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldHeightMeasurementPoints);
					}
					_fieldHeightMeasurementPoints = null;
					return true;
				}
			}
			// When nothing here matches, the custom hook decides whether the deletion was handled.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion
	}
}
