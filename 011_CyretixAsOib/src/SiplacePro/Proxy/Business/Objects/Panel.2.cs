/*
 * Exposes a panel as a client-side proxy whose state lives on a remote service. The constructor
 * and the matrix, name, omit and inkspot properties each forward one call over the channel from
 * GetChannel. Each call names the panel by OID, ParentId and ServerObjectId and runs inside a
 * retry loop driven by SessionInstance. Setters also wrap that loop in a TransactionScope and
 * commit after it. The per-cell Get/Set methods instead read and write dictionaries keyed by (row,
 * column) on the parent PanelMatrix, resolving inkspots through the owning BoardSide. Private
 * business-rule hooks reload state and swap returned objects for the instances held in local
 * collections, and the deserialization callback reattaches session, cache entry and parents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Represents a <see cref="ProxyBiz.Panel"/> In the SIPLACE Pro Server
	/// </summary>
	public sealed partial class Panel : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Constructors
		/// <summary>
		/// Create a new instance of a <see cref="ProxyBiz.Panel"/> when only one SPI adapter is connected.
		/// </summary>
		[Obsolete ("This constructor only works when connecting to one SPI adapter. Please use Panel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Panel() 
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting Panel()");
	
			// The same retry loop guards every remote call in this class. The counter starts at
			// zero and is passed by ref to the ReliableChannelHelper methods, so those helpers
			// decide how far it advances. The loop ends on success via break, on an unexpected
			// exception via rethrow, or when the counter reaches MaxNumberOfRetryAttempts.
			int retry = 0;
			// If the counter reaches the maximum without a successful Create, the loop ends and
			// the constructor returns without LoadData having run.
			while (retry < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// When the service is marked dead and the session is not still initializing,
					// no call is attempted. ForceCheckAlive probes the service, and continue then
					// re-tests the loop condition with the possibly updated counter.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
						continue;
					}
					// Asks the service to create the panel and loads the returned data into this
					// proxy. Reaching the next line means the channel answered, so the session is
					// marked alive again for later calls.
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					// Transport failures, meaning WCF communication errors and socket errors, are
					// handed to the helper together with the counter instead of being rethrown, so
					// the loop can try again.
					ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
				}
				catch (Exception e)
				{
					// Any other exception is logged with the member's name and rethrown unchanged,
					// which ends the loop at once without further retries.
					Logger.DoLog("Panel(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		#endregion


		/// <summary>
		/// Specify the column of this Panel within the matrix. This property is obsolete.
		/// </summary>
		[Model(false)]
		[Obsolete("This property is a SIPLACE Pro Desk only property")]
		public int MatrixColumn
		{
			// The column is read from the service on every access; nothing is cached in this
			// proxy. If the retry budget runs out without a successful call, proxyReturn keeps its
			// initial 0 and that value is returned.
			get
			{
				int proxyReturn = 0;
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
				try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						// These three identifiers locate this panel on the server, and the same
						// triple is sent by every remote accessor in this class.
						proxyReturn = GetChannel().get_MatrixColumn(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Panel:int MatrixColumn: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				
				
				return proxyReturn;
			} //Get
			set
			{
				// The write and all its retries run inside one TransactionScope bound to the
				// session. An exception rethrown from the loop leaves the using block before
				// Commit, while any exit from the loop that does not throw reaches Commit.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{

				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
				try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						// The value is forwarded as given; this setter applies no range check of
						// its own.
						GetChannel().set_MatrixColumn(OID, ParentId, ServerObjectId, value);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Panel:int MatrixColumn: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
					ts.Commit();
				}
			} //Set
		}

		/// <summary>
		/// Specify the Row of this Panel for Display purposes only
		/// </summary>
		[DefaultValue(1), RangeValue(1,100000), Model(false)]
		[Obsolete("This property is a SIPLACE Pro Desk only property")]
		[Documentation("The Row of this Panel for Display purposes only")]
		public int MatrixRowDisplay
		{
			// This property has no setter here. The value comes from get_MatrixRowDisplay, and 0
			// is returned if no attempt succeeds, even though the attributes declare a default of
			// 1 and a range of 1 to 100000.
			get
				{
				int proxyReturn = 0;
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
				try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						proxyReturn = GetChannel().get_MatrixRowDisplay(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Panel:int MatrixRowDisplay: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				
				
				return proxyReturn;
			} //Get
			
		}


		/// <summary>
		/// Specify the Column of this Panel for Display purposes only
		/// </summary>
		[DefaultValue(1), RangeValue(1,100000), Model(false)]
		[Documentation("The Column of this Panel for Display purposes only")]
		[Obsolete("This property is a SIPLACE Pro Desk only property")]
		public int MatrixColumnDisplay
		{
			// Get-only like MatrixRowDisplay: the same retry loop, the same 0 when every attempt
			// fails.
			get
				{
				int proxyReturn = 0;
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
				try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						proxyReturn = GetChannel().get_MatrixColumnDisplay(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Panel:int MatrixColumnDisplay: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				
				
				return proxyReturn;
			} //Get
			
		}

		/// <summary>
		/// Specify the panel name within the matrix. The Name property is obsolete.
		/// </summary>
		[DefaultValue(" "), RangeValue((int)50), Model(false)]
		[Obsolete("This property is a SIPLACE Pro Desk only property and only works correctly when setting MatrixColumn and MatrixRow properties before accessing this property. Please use PanelMatrix.GetName() method instead.")]
		[Documentation("Specify the panel name within the matrix. The Name property is obsolete.")]
		public string Name
		{
			get
			{
				// Starts at null, so null rather than an empty string is returned if no attempt
				// succeeds.
				string proxyReturn = null;
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
				try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						proxyReturn = GetChannel().get_Name(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Panel:string Name: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				
				
				return proxyReturn;
			} //Get
			set
			{
				// The string, including null, is passed straight to set_Name; the RangeValue
				// attribute is not consulted in this setter.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{

				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
				try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						GetChannel().set_Name(OID, ParentId, ServerObjectId, value);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Panel:string Name: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
					ts.Commit();
				}
			} //Set
		}

		/// <summary>
		/// Specify if the Panel is Omitted. This property is obsolete.
		/// </summary>
		[DefaultValue(false), Model(false)]
		[Obsolete("This property is a SIPLACE Pro Desk only property and only works correctly when setting MatrixColumn and MatrixRow properties before accessing this property. Please use the GetOmit()/SetOmit() methods instead.")]
		[Documentation("Specify if the Panel is Omitted. This property is obsolete.")]
		public bool Omit
		{
			get
			{
				// Starts at false, so a panel reads as not omitted if no attempt succeeds.
				bool proxyReturn = false;
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
				try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						proxyReturn = GetChannel().get_Omit(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Panel:bool Omit: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				
				
				return proxyReturn;
			} //Get
			set
			{
				// Same transaction-wrapped retry pattern as the other setters, sending the flag to
				// set_Omit.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{

				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
				try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						GetChannel().set_Omit(OID, ParentId, ServerObjectId, value);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Panel:bool Omit: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
					ts.Commit();
				}
			} //Set
		}

		/// <summary>
		/// Specify the inkspot name. This property is obsolete.
		/// </summary>
		[Model(false)]
		[Obsolete("This property is a SIPLACE Pro Desk only property and only works correctly when setting MatrixColumn and MatrixRow properties before accessing this property. Please use the GetInkspotReferenceDesignator()/SetInkspotReferenceDesignator() methods instead.")]
		public string InkSpotName
		{
			get
			{
				// Returns null when no attempt succeeds.
				string proxyReturn = null;
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
				try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						proxyReturn = GetChannel().get_InkSpotName(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Panel:string InkSpotName: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				
				
				return proxyReturn;
			} //Get
			set
			{
				// Forwards the name unchanged inside the usual transaction and retry loop.
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{

				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
				try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						GetChannel().set_InkSpotName(OID, ParentId, ServerObjectId, value);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Panel:string InkSpotName: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
					ts.Commit();
				}
			} //Set
		}

		/// <summary>
		/// Specify the inkspot. This property is obsolete.
		/// </summary>
		[Model(false)]
		[Obsolete("This property is a SIPLACE Pro Desk only property and only works correctly when setting MatrixColumn and MatrixRow properties before accessing this property. Please use the GetInkspotFiducialPlacement()/GetInkspotReferenceDesignator()/SetInkspotReferenceDesignator() methods instead.")]
		public FiducialPlacement InkSpot
		{
			get
			{
				// The service answers with a contract FiducialPlacement, not the proxy type, so
				// the reply has to be mapped before it can be returned.
				FiducialPlacement proxyReturn = null;
				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
				try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						Contracts.Data.Business.Objects.FiducialPlacement invReturn = GetChannel().get_InkSpotNi(OID, ParentId, ServerObjectId);
						// A null reply is passed through as null without calling the helper.
						if (invReturn != null)
						{
							// ObjectInstanceHelper supplies the proxy FiducialPlacement for the
							// contract object, with this panel and ServerParentNamed given as its
							// parent context.
							proxyReturn = ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.FiducialPlacement, FiducialPlacement>(SessionInstance, invReturn, this, ServerParentNamed);
						}
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Panel:ProxyBiz.FiducialPlacement InkSpot: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				
				
				return proxyReturn;
			} //Get
			set
			{
				// Reads the current inkspot through the getter above, which costs its own remote
				// round trip. It returns before opening a transaction when nothing would change:
				// the same object by Equals, or both null.
				FiducialPlacement currentInkSpot = InkSpot;
				if ((currentInkSpot != null && currentInkSpot.Equals(value)) || (currentInkSpot == null && value == null)) 
				{
					return;
				}
				// The new value's session is validated only when a write is actually needed, and
				// before any remote call is made.
				ValidateObjectSessionInstances(value);
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{

				int retry = 0;
				while (retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
				try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
							continue;
						}
						// A non-null value is sent by reference, as its OID, through
						// set_InkSpotRef; null is sent through set_InkSpot instead.
						if (value != null)
							GetChannel().set_InkSpotRef(OID, ParentId, ServerObjectId, value.OID);
						else
							GetChannel().set_InkSpot(OID, ParentId, ServerObjectId, null);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Panel:ProxyBiz.FiducialPlacement InkSpot: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
					ts.Commit();
				}
			} //Set
		}

		#region Trace BusinessRules
		/// <summary>
		/// If True, this property enables users to work with uniquely-named panels on a board side (for traceability purposes).  Default: False
		/// </summary>
		[DefaultValue(false)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive), Model(true), Obsolete("This property was removed in SIPLACE Pro 11.1 since it was not used.")]
		[Documentation("If True, this property enables users to work with uniquely-named panels on a board side (for traceability purposes).  Default: False")]
		public bool Trace
		{
			// A constant false and a setter that discards the value keep the member available to
			// callers while sending nothing to the service.
			get { return false; }
			set {}
		}
		#endregion
		#region Mirror BusinessRules
		/// <summary>
		/// Business rule check before calling remote Mirror.
		/// </summary>
		private void OnMirrorBusinessRuleCheck()
		{
			// Each hook below runs BusinessRuleReload before its remote operation, and the void
			// hooks do nothing else.
			BusinessRuleReload();
		}
		#endregion
		#region SetOffsetX BusinessRules
		/// <summary>
		/// Business rule check before calling remote SetOffsetX.
		/// </summary>
		private void OnBusinessRuleCheckSetOffsetX()
		{
		BusinessRuleReload();
		}
		#endregion
		#region SetOffsetY BusinessRules
		/// <summary>
		/// Business rule check before calling remote SetOffsetY.
		/// </summary>
		private void OnBusinessRuleCheckSetOffsetY()
		{
		BusinessRuleReload();
		}
		#endregion
		#region CreateSubPanel BusinessRules
		/// <summary>
		/// Business rule check before calling remote CreateSubPanel.
		/// </summary>
		private PanelMatrix OnCreateSubPanelBusinessRuleCheck(PanelMatrix proxyReturn, double dSizeX, double dSizeY, double dOffsetX, double dOffsetY)
		{
			// After the reload, the returned matrix is looked up by value in ChildPanels. If a key
			// is found, the instance stored under that key replaces proxyReturn, so the caller
			// gets the object the collection holds; a null or empty key keeps the original.
			BusinessRuleReload();
			string ret = ChildPanels.KeyFromValue(proxyReturn);
			if (!string.IsNullOrEmpty(ret))
			{
				proxyReturn = ChildPanels[ret];
			}
		return proxyReturn;
		}
		#endregion
		#region RotateCenter BusinessRules
		/// <summary>
		/// Business rule check before calling remote RotateCenter.
		/// </summary>
		private void OnRotateCenterBusinessRuleCheck()
		{
		BusinessRuleReload();
		}
		#endregion
		#region RotateOrigin BusinessRules
		/// <summary>
		/// Business rule check before calling remote RotateOrigin.
		/// </summary>
		private void OnRotateOriginBusinessRuleCheck()
		{
		BusinessRuleReload();
		}
		#endregion
		#region SetNameAt BusinessRules
		/// <summary>
		/// Business rule check before calling remote SetNameAt.
		/// </summary>
		private void OnSetNameAtBusinessRuleCheck(string strName, int nRow, int nColumn)
		{
			// The name and cell arguments are accepted but unused; only the reload happens.
			BusinessRuleReload();
		}
		#endregion
		#region AddNewFiducial BusinessRules
		/// <summary>
		/// Business rule check before calling remote AddNewFiducial.
		/// </summary>
		private FiducialPlacement OnAddNewFiducialBusinessRuleCheck(FiducialPlacement proxyReturn, FiducialType fiducialType, string strKeyRef)
		{
			// Same swap as for sub-panels: after the reload, a placement found in
			// FiducialList.FiducialPlacements is replaced by the instance stored under its key.
			BusinessRuleReload();
			string ret = FiducialList.FiducialPlacements.KeyFromValue(proxyReturn);
			if (!string.IsNullOrEmpty(ret))
			{
				proxyReturn = FiducialList.FiducialPlacements[ret];
			}
			return proxyReturn;
		}
		#endregion

		#region UpdateInkspotsFromMatrixDimensionChange BusinessRules
		/// <summary>
		/// Business rule check before calling remote UpdateInkspotsFromMatrixDimensionChange.
		/// </summary>
		private void OnUpdateInkspotsFromMatrixDimensionChangeBusinessRuleCheck()
		{
			BusinessRuleReload();
		}
		#endregion


		/// <summary>
		/// Returns the panel name for a specific panel at row nRow, column nColumn
		/// </summary>
		public string GetName(int nRow, int nColumn)
		{
			// Parent is tried as a PanelMatrix. If it is not one, or no name is stored for the
			// cell, string.Empty is returned. Example: GetName(2, 3) builds key (2, 3) and returns
			// PanelNames[(2, 3)] if that entry exists.
			PanelMatrix pm = Parent as PanelMatrix;
			if (pm != null)
			{
				KeyValuePair<int, int> key = new KeyValuePair<int, int>(nRow, nColumn);
				if (pm.PanelNames.ContainsKey(key))
				{
					return pm.PanelNames[key];
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Set the panel name for a specific panel at row nRow, column nColumn
		/// </summary>
		public void SetName(int nRow, int nColumn, string panelName)
		{
			// Inserts or overwrites the name for the cell in the parent's PanelNames. With no
			// PanelMatrix parent the call does nothing and reports nothing. No remote call or
			// transaction is made here.
			PanelMatrix pm = Parent as PanelMatrix;
			if (pm != null)
			{
				KeyValuePair<int, int> key = new KeyValuePair<int, int>(nRow, nColumn);
				if (pm.PanelNames.ContainsKey(key))
				{
					pm.PanelNames[key] = panelName;
				}
				else
				{
					pm.PanelNames.Add(key, panelName);
				}
			}
		}

		/// <summary>
		/// Checks if this particular panel at row nRow, column nColumn is omitted or not
		/// </summary>
		public bool GetOmit(int nRow, int nColumn)
		{
			// A cell with no entry in OmittedPanels, or a panel without a PanelMatrix parent,
			// counts as not omitted.
			PanelMatrix pm = Parent as PanelMatrix;
			if (pm != null)
			{
				KeyValuePair<int, int> key = new KeyValuePair<int, int>(nRow, nColumn);
				if (pm.OmittedPanels.ContainsKey(key))
				{
					return pm.OmittedPanels[key];
				}
			}
			return false;
		}

		/// <summary>
		/// Sets the omittance of this particular panel at row nRow, column nColumn
		/// </summary>
		public void SetOmit(int nRow, int nColumn, bool bOmit)
		{
			// Inserts or overwrites the flag, so setting false also creates an entry; a
			// non-PanelMatrix parent makes this a silent no-op.
			PanelMatrix pm = Parent as PanelMatrix;
			if (pm != null)
			{
				KeyValuePair<int, int> key = new KeyValuePair<int, int>(nRow, nColumn);
				if (pm.OmittedPanels.ContainsKey(key))
				{
					pm.OmittedPanels[key] = bOmit;
				}
				else
				{
					pm.OmittedPanels.Add(key, bOmit);
				}
			}
		}


		/// <summary>
		/// Gets the inkspot FiducialPlacement object for the particular panel at row nRow, column nColumn
		/// </summary>
		public FiducialPlacement GetInkspotFiducialPlacement(int nRow, int nColumn)
		{
			// Two lookups are made. The cell maps to a reference designator in the matrix's
			// PanelInkSpotReferences, and that designator maps to a placement in the owning
			// BoardSide's InkSpotList. Null results when the parent is not a PanelMatrix,
			// BoardSideOwner is null, or either lookup misses.
			PanelMatrix pm = Parent as PanelMatrix;
			BoardSide bs = BoardSideOwner;
			if (pm != null && bs != null)
			{
				KeyValuePair<int, int> key = new KeyValuePair<int, int>(nRow, nColumn);
				if (pm.PanelInkSpotReferences.ContainsKey(key))
				{
					string refDesignator = pm.PanelInkSpotReferences[key];
					if (bs.InkSpotList.FiducialPlacements.ContainsKey(refDesignator))
					{
						return bs.InkSpotList.FiducialPlacements[refDesignator];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the inkspot ReferenceDesignator for the particular panel at row nRow, column nColumn
		/// </summary>
		public string GetInkspotReferenceDesignator(int nRow, int nColumn)
		{
			// Returns the stored designator without checking it against InkSpotList, yet still
			// yields null when BoardSideOwner is null.
			PanelMatrix pm = Parent as PanelMatrix;
			BoardSide bs = BoardSideOwner;
			if (pm != null && bs != null)
			{
				KeyValuePair<int, int> key = new KeyValuePair<int, int>(nRow, nColumn);
				if (pm.PanelInkSpotReferences.ContainsKey(key))
				{
					return pm.PanelInkSpotReferences[key];
				}
			}
			return null;
		}

		/// <summary>
		/// Sets the inkspot ReferenceDesignator of a particular panel at row nRow, column nColumn to
		/// inkspotReferenceDesignator
		/// </summary>
		public void SetInkspotReferenceDesignator(int nRow, int nColumn, string inkspotReferenceDesignator)
		{
			PanelMatrix pm = Parent as PanelMatrix;
			BoardSide bs = BoardSideOwner;
			if (pm != null && bs != null)
			{
				KeyValuePair<int, int> key = new KeyValuePair<int, int>(nRow, nColumn);
				// The designator must already exist in the BoardSide's InkSpotList; otherwise
				// ArgumentException is thrown before the matrix dictionary is touched.
				if (!bs.InkSpotList.FiducialPlacements.ContainsKey(inkspotReferenceDesignator))
					throw new ArgumentException("There is no such Inkspot ReferenceDesignator in the BoardSide's InkspotList");
				// Inserts or overwrites the cell's designator; without both a PanelMatrix parent
				// and a BoardSide owner nothing is stored and no error is raised.
				if (pm.PanelInkSpotReferences.ContainsKey(key))
				{
					pm.PanelInkSpotReferences[key] = inkspotReferenceDesignator;
				}
				else
				{
					pm.PanelInkSpotReferences.Add(key, inkspotReferenceDesignator);
				}
			}
		}

		#region IDeserialization

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session is taken from Session.InitializingSessionForDeserialization first,
			// because the cache registration below relies on _session.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects are registered, under their OID, in the session's static
			// non-server cache; if no session was obtained this step is skipped.
			if (_session != null && IsResourceObject)
			{
				// Add static resource object instance to the session object static object cache
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			// Parent links are restored last, after the session and cache entry are in place.
			SetParentsAfterDeserialization();
		}

		#endregion
	}
}
