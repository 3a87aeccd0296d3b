/*
 * Client-side proxy for a grid board object held by a remote service. Each constructor either asks
 * the service to create a new board or fetches an existing one, and every route ends in LoadData
 * filling the local fields. New boards go in a per-type temp folder or a caller-given folder,
 * optionally with name and user text; existing ones are found by OID, path or transfer object.
 * Remote calls run in a retry loop bounded by the session's MaxNumberOfRetryAttempts while holding
 * LockObject, and the creating constructors wrap that loop in a TransactionScope that commits only
 * if the loop ends without an exception. The static LoadObjects serves a batch of IDs from the
 * session's object cache and asks the service only for the rest. After binary deserialization the
 * object rebinds to a session, re-registers in the cache if it is a resource object, and restores
 * parent links.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Drawing;
	using System.Collections.Generic;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using ProxyAttrib = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using ProxyColl = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using ProxyIntf = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
	using DataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using ProxyBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using DataBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using BizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

	#region Generated Code

	#region Attribute Specifications
	#endregion
	
	#endregion
	[Serializable]
	// Attribute specification SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")
	[ProxyAttrib.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed partial class GridBoard : ProxyBase.ServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyIntf.IProxy, ProxyIntf.IUndo
		{
		#region fields
		/// <summary>
		/// Fields without an initializer start at the CLR default (false, 0, null or the enum's
		/// zero value) until something assigns them. The initialized fields further down are set
		/// before any constructor body runs, so their values are already in place when LoadData is
		/// called.
		/// </summary>
		private bool _fieldRequiresTraceInformation;
		private bool _fieldRequiresPCBBarcodeForTraceability;
		private Color _fieldColor;
		private bool _fieldTransparent;
		private BizTypes.BoardOrientation _fieldDefaultBoardOrientation;
		private FiducialList _fieldFiducials;
		private ProxyColl.DictionaryProxy<string, GridPanelType> _fieldGridPanelTypes;
		private ProxyColl.DictionaryProxy<string, GridPanel> _fieldGridPanels;
		private BizTypes.PositionCorrectionMethod _fieldCorrectionMethod;
		private ProxyColl.DictionaryProxy<int, string> _fieldComments;
		private double _fieldOffsetZeroPointX;
		private double _fieldOffsetZeroPointY;
		private BizTypes.EnforcedFiducialCount _fieldEnforcedFiducialCount;
		private bool _fieldUseExtendedFiducialSet;
		private ProxyColl.ListProxy<ExternalLink> _fieldExternalLinks;
		private BizTypes.BoardWeightClass _fieldBoardWeightClass;
		private int _fieldFiducialMeasurementExpirationTime;
		private FiducialList _fieldHeightMeasurementPoints;
		private bool _fieldEnforceMeasureOfHeightMeasurementPoints;
		private ProxyColl.ListProxy<VacuumToolSettings> _fieldVacuumToolList;
		private FiducialPlacement _fieldBarcodeFiducial;
		private bool _fieldUsePlacementsAsFiducials;
		private bool _fieldUseCustomWarpage;
		private bool _fieldUseCustomVacuumToolingDelayTime;
		private ConveyorSupportToolType _fieldConveyorSupportTool;
		private ProxyColl.ListProxy<BoardHole> _fieldBoardHoles;
		/// <summary>
		/// Starting values that exist before any data is loaded: 310 by 310 with a height of 1.5.
		/// </summary>
		private double _fieldLength = 310d;
		private double _fieldWidth = 310d;
		private double _fieldHeight = 1.5;
		private int _fieldTransparencyLevel = 50;
		private BizTypes.DualGantryPositionCorrectionAlignmentMode _fieldDualGantryAlignmentPositionCorrectionMode = BizTypes.DualGantryPositionCorrectionAlignmentMode.Default;
		/// <summary>
		/// Readonly, so this field always refers to the same Coupler instance for the lifetime of
		/// the object; it is never replaced.
		/// </summary>
		private readonly ProxyArch.Coupler _fieldBarcodeFiducialId = new ProxyArch.Coupler();
		private double _fieldWarpageMaximum = 2d;
		private int _fieldCustomVacuumToolingDelayTime = 8;
		private readonly ProxyArch.Coupler _fieldConveyorSupportToolId = new ProxyArch.Coupler();
		private int _fieldConveyorSupportToolMode = 1;
		#endregion

		#region construction area
	#region Deserializing
		/// <summary>
		/// Called once the formatter has rebuilt the whole object graph. The session is set before
		/// the cache step, because that step tests _session for null.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// Initialize local SessionInstance
			SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

			// add session object to cache
			if ((_session != null) && (this.IsResourceObject == true))
			{
				// Only resource objects are registered, keyed by OID_Long; a null session or a
				// non-resource object skips registration.
				this._session.ObjectCache.AddStaticObject(this.OID_Long, this);
			}	
		
			// Parent links are restored last, after the session and the cache step.
			SetParentsAfterDeserialization();
		}
	#endregion
		/// <summary>
		/// Creates a new unsaved object with this 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoard(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GridBoard()
		{
			// Add a new transaction scope object to be used for the inner transaction.
			using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
			{
				// retry is only ever changed through the ref arguments of the helper calls below.
				// The loop therefore ends by break, by a rethrown exception, or when those helpers
				// have moved retry up to the limit.
				int retry = 0;
				// LockObject is held for the whole retry loop, so another thread locking the same
				// object waits until creation succeeds, throws or runs out of attempts.
				lock (LockObject) 
				{					
					// The limit is read on every pass; if it is zero or less the loop body never
					// runs and nothing is created.
					while(retry < SessionInstance.MaxNumberOfRetryAttempts)
					{				
						try 
						{						
							// The service is probed first when it is marked down. While the
							// session is still initializing, the create call is attempted
							// regardless of IsServiceAlive.
							if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
							{
								// Probing replaces the create call on this pass. Creation happens
								// on a later pass if the session then reports alive or
								// initializing.
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
							}
							else
							{
                                // With no folder given, the new board is created in the session's
                                // temp folder for the GridBoard type, addressed by that folder's
                                // long OID.
                                long nTempFolderOid_Long = this.SessionInstance.GetTempFolder( ProxyTypes.ObjectServerType.GridBoard ).OID_Long;		
								// The service creates the object and returns its transfer data,
								// which LoadData copies into this proxy.
								LoadData(this.GetChannel().CreateFromFolder_Long(nTempFolderOid_Long));
								// A successful round trip marks the service alive, so later calls
								// skip the probe. The break leaves the loop after the first
								// success.
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							// Communication and socket failures go to the helper together with the
							// retry counter instead of being rethrown, so the loop may try again.
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (Exception e) 
						{
							// Any other exception is logged and rethrown unchanged. It leaves the
							// using block before Commit, so the scope is disposed uncommitted.
							Logger.DoLog("GridBoard(): Got exception!", Logger.LogLevel.Error, e);
							throw;    
						}  
					}
			} // ende lock
			// Reached after a break or after the attempts run out. In the second case LoadData has
			// not run and no exception is raised here.
			scope.Commit();
			} // ende transaction scope
		}

		/// <summary>
		/// Creates a new unsaved object with this 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoardProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GridBoard(ProxyBiz.Folder folder)
		{
			// Add a new transaction scope object to be used for the inner transaction.
			using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
			{
				int retry = 0;
				lock (LockObject) 
				{					
					while(retry < SessionInstance.MaxNumberOfRetryAttempts)
					{				
						try 
						{	
							if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
							}
							else
							{
								// The board is created directly in the given folder. A null folder
								// throws NullReferenceException on OID_Long, which lands in the
								// general catch and is logged and rethrown.
								LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (Exception e) 
						{
							Logger.DoLog("GridBoard(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, e);
							throw;    
						}  
					}
			} // ende lock
			scope.Commit();
			} // ende transaction scope
		}

		/// <summary>
		/// Creates a new unsaved object with this 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoard(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GridBoard(string strName, string strUserText)
		{
			// Add a new transaction scope object to be used for the inner transaction.
			using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
			{
				int retry = 0;
				lock (LockObject) 
				{					
					while(retry < SessionInstance.MaxNumberOfRetryAttempts)
					{				
						try 
						{
							if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
							}
							else
							{
                                long nTempFolderOid_Long = this.SessionInstance.GetTempFolder( ProxyTypes.ObjectServerType.GridBoard ).OID_Long;		
								// The temp folder OID, the name and the user text are all sent to
								// the service in one create call.
								LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolderOid_Long, strName, strUserText));
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (Exception e) 
						{
							Logger.DoLog("GridBoard(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
							throw;    
						}  
					}
			} // ende lock
			scope.Commit();
			} // ende transaction scope
		}

		/// <summary>
		/// Creates a new unsaved object with this 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoard(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GridBoard(ProxyBiz.Folder folder, string strName, string strUserText)
		{
			// Add a new transaction scope object to be used for the inner transaction.
			using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
			{
				int retry = 0;
				lock (LockObject) 
				{					
					while(retry < SessionInstance.MaxNumberOfRetryAttempts)
					{				
						try 
						{
							if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
							}
							else
							{
								// Folder, name and user text all travel in a single create call.
								LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (Exception e) 
						{
							Logger.DoLog("GridBoard(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, e);
							throw;    
						}  
					}
			} // ende lock
			scope.Commit();
			} // ende transaction scope
		}

		/// <summary>
		/// Creates a new unsaved object with this 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridBoard(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GridBoard(ProxyBiz.Folder folder, string strName)
		{
			// Add a new transaction scope object to be used for the inner transaction.
			using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
			{
				int retry = 0;
				lock (LockObject) 
				{					
					while(retry < SessionInstance.MaxNumberOfRetryAttempts)
					{				
						try 
						{
							if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
							}
							else
							{
								// Name only, without user text, through the two-argument create
								// call.
								LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (Exception e) 
						{
							Logger.DoLog("GridBoard(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, e);
							throw;    
						}  
					}
			} // ende lock
			scope.Commit();
			} // ende transaction scope
		}

		/// <summary>
		/// Creates a new unsaved object with this 
		/// </summary>
		public GridBoard(ProxyArch.Session session) : base( session )
		{	
			// Add a new transaction scope object to be used for the inner transaction.
			using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
			{
				// The session is handed to the base constructor, which runs before this body,
				// instead of relying on the default that the obsolete constructors use.
				int retry = 0;
				lock (LockObject) 
				{					
					while(retry < SessionInstance.MaxNumberOfRetryAttempts)
					{				
						try 
						{						
							if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
							}
							else
							{
                                long nTempFolderOid_Long = this.SessionInstance.GetTempFolder( ProxyTypes.ObjectServerType.GridBoard ).OID_Long;		
								LoadData(this.GetChannel().CreateFromFolder_Long(nTempFolderOid_Long));
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (Exception e) 
						{
							Logger.DoLog("GridBoard(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;    
						}  
					}
			} // ende lock
			scope.Commit();
			} // ende transaction scope
		}

		/// <summary>
		/// Session-aware version of the folder constructor, with the same create-in-folder call and
		/// retry loop.
		/// </summary>
		public GridBoard(ProxyBiz.Folder folder, ProxyArch.Session session) : base(session)
		{	
			// Add a new transaction scope object to be used for the inner transaction.
			using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
			{
				int retry = 0;
				lock (LockObject) 
				{					
					while(retry < SessionInstance.MaxNumberOfRetryAttempts)
					{				
						try 
						{	
							if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
							}
							else
							{
								LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (Exception e) 
						{
							Logger.DoLog("GridBoard(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;    
						}  
					}
			} // ende lock
			scope.Commit();
			} // ende transaction scope
		}

		/// <summary>
		/// Session-aware version of the name and user text constructor; the board is created in the
		/// temp folder for the GridBoard type.
		/// </summary>
		public GridBoard(string strName, string strUserText, ProxyArch.Session session) : base(session)
		{	
			// Add a new transaction scope object to be used for the inner transaction.
			using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
			{
				int retry = 0;
				lock (LockObject) 
				{					
					while(retry < SessionInstance.MaxNumberOfRetryAttempts)
					{				
						try 
						{
							if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
							}
							else
							{
                                long nTempFolderOid_Long = this.SessionInstance.GetTempFolder( ProxyTypes.ObjectServerType.GridBoard ).OID_Long;		
								LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolderOid_Long, strName, strUserText));
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (Exception e) 
						{
							Logger.DoLog("GridBoard(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;    
						}  
					}
			} // ende lock
			scope.Commit();
			} // ende transaction scope
		}

		/// <summary>
		/// Session-aware version that creates the board in the given folder with both name and user
		/// text.
		/// </summary>
		public GridBoard(ProxyBiz.Folder folder, string strName, string strUserText, ProxyArch.Session session) : base(session)
		{	
			// Add a new transaction scope object to be used for the inner transaction.
			using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
			{
				int retry = 0;
				lock (LockObject) 
				{					
					while(retry < SessionInstance.MaxNumberOfRetryAttempts)
					{				
						try 
						{
							if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
							}
							else
							{
								LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (Exception e) 
						{
							Logger.DoLog("GridBoard(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;    
						}  
					}
			} // ende lock
			scope.Commit();
			} // ende transaction scope
		}

		/// <summary>
		/// Session-aware version that creates the board in the given folder with a name only.
		/// </summary>
		public GridBoard(ProxyBiz.Folder folder, string strName, ProxyArch.Session session) : base(session)
		{	
			// Add a new transaction scope object to be used for the inner transaction.
			using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
			{
				int retry = 0;
				lock (LockObject) 
				{					
					while(retry < SessionInstance.MaxNumberOfRetryAttempts)
					{				
						try 
						{
							if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
							{
								ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
							}
							else
							{
								LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(System.ServiceModel.CommunicationException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
						}
						catch (Exception e) 
						{
							Logger.DoLog("GridBoard(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;    
						}  
					}
			} // ende lock
			scope.Commit();
			} // ende transaction scope
		}

		/// <summary>
		/// Retrieves existing objects from the middleware.
		/// </summary>
		/// <param name="nOid">
		/// The OID of the requested object.
		/// </param>
		internal GridBoard(long nOid, ProxyArch.Session session) : base(session)
		{
			// Fetches an existing object by OID through Load(long). Unlike the creating
			// constructors, no TransactionScope is opened here.
			Load(nOid);
		}
		
		/// <summary>
		/// Retrieves existing objects from the middleware.
		/// </summary>
		/// <param name="strPath">
		/// The path of the requested object.
		/// </param>
		internal GridBoard(string strPath, ProxyArch.Session session): base(session)
		{
			// Fetches by path string through Load(string), with the same lock and retry loop but
			// no transaction scope.
			Load(strPath);
		}
		
		/// <summary>
		/// Initializes the object from a data transfer object.
		/// </summary>
		/// <param name="data">
		/// Business object transfer object filled with data.
		/// </param>
		internal GridBoard(DataBiz.GridBoard data, ProxyArch.Session session) : base(session)
		{
			// No remote call is made, because the transfer object already holds the data.
			// LoadObjects uses this constructor to wrap each result of a batch load.
			LoadData(data);
		}
		
		/// <summary>
		/// Initializes the object from a data transfer object.
		/// </summary>
		/// <param name="data">
		/// Business object transfer object filled with data.
		/// </param>
		internal GridBoard(DataBase.NamedObjectBase data, ProxyArch.Session session) : base(session)
		{
			// The explicit cast throws InvalidCastException when data is some other
			// NamedObjectBase, and passes null through to LoadData. LoadDataFromBase instead
			// ignores a type mismatch.
			LoadData((DataBiz.GridBoard)data);
		}
		#endregion
 
		#region static methods
		/// <summary>
		/// Returns a map from OID to proxy and modifies the caller's idsOfObjects, removing the IDs
		/// served from the cache. Example: for [5, 7, 9] with only 7 cached, the list becomes [5,
		/// 9], those two go to LoadMultiple, and up to three entries come back.
		/// </summary>
		internal static Dictionary<long, ProxyBase.NamedObjectBase> LoadObjects (List<long> idsOfObjects, ProxyArch.Session session)
		{
			// Capacity is sized for the full request, before any cache hits are removed.
			Dictionary<long, ProxyBase.NamedObjectBase> objectsDict = new Dictionary<long, ProxyBase.NamedObjectBase>(idsOfObjects.Count);
			Dictionary<long, DataBiz.GridBoard> objectDto = null;

			// First: Get objects from the cache
			foreach (long ID in idsOfObjects)
			{
				// If the cached object under an ID is not a GridBoard, the as-cast gives null.
				// That ID is then not taken from the cache and is requested from the service
				// instead.
				ProxyBiz.GridBoard foundServerObject = session.ObjectCache.GetServerObject(ID) as ProxyBiz.GridBoard;
				if (foundServerObject != null)
				{
					// An ID that appears twice in the input and is cached makes this Add throw
					// ArgumentException on its second occurrence.
					objectsDict.Add(ID, foundServerObject);
				}
			}			
			
			// Second: Remove all objects which we received from the cache from our requested objects list.
			foreach (KeyValuePair<long, ProxyBase.NamedObjectBase> currentObject in objectsDict)
			{
				// Removal runs as a separate pass over objectsDict, because the first loop
				// enumerates idsOfObjects and that list cannot change during enumeration.
				// List.Remove drops only the first occurrence of each key.
				idsOfObjects.Remove(currentObject.Key);
			}

			// Third: Get the remaining objects from the middleware.
			if (idsOfObjects.Count > 0)
			{
				// The method is static, so it uses the session argument rather than
				// SessionInstance, and it takes no lock.
				int retry = 0;
				while(retry < session.MaxNumberOfRetryAttempts)
				{
					try 
					{
						// This is the constructors' test written the other way round: call the
						// service when it is alive or the session is initializing, otherwise
						// probe.
						if (session.IsServiceAlive == true || session.IsInitializing == true)
						{
							// One LoadMultiple call fetches all remaining IDs over a channel
							// obtained from SessionManager for the IGridBoard contract.
							objectDto = ProxyArch.SessionManager.GetChannel<IGridBoard>("IGridBoard", session).LoadMultiple(idsOfObjects);
                            session.IsServiceAlive = true;
							break;
						}
						else
						{
							ProxyArch.ReliableChannelHelper.ForceCheckAlive(session, ref retry);
						}
					}
					catch(System.ServiceModel.CommunicationException e)
					{		
						ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, session);
					}
					catch (System.Net.Sockets.SocketException e)
					{		
						ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, session);
					}
					catch (Exception e) 
					{
						Logger.DoLog("GridBoard.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;    
					} 
				} 
			}

			// Fourth: Add those objects to our return list (result of LoadObjects).
			if(objectDto != null)
			{
				// When the attempts ran out, objectDto stays null, this loop is skipped, and the
				// result holds only the cache hits.
				foreach (KeyValuePair<long, DataBiz.GridBoard> aObjectKVP in objectDto)
				{
					// get element back from middleware and build a handle for local object creation.
					if(aObjectKVP.Value != null)
					{
						// Null entries from the service are skipped, so an ID it could not resolve
						// is simply missing from the result. Each non-null DTO is wrapped without
						// a further remote call.
						ProxyBiz.GridBoard aObject= new ProxyBiz.GridBoard(aObjectKVP.Value, session);
						objectsDict.Add(aObjectKVP.Key, aObject);
					}
				}
			}
			// The result can have fewer entries than the IDs requested, so callers should look
			// entries up by key.
			return objectsDict;
		}
		#endregion

		#region private methods
		/// <summary>
		/// Loads an existing object by long OID while holding LockObject, under the same retry
		/// rules as the constructors. LoadNi_Long returns the transfer object that LoadData copies
		/// in.
		/// </summary>
		private void Load(long nOid)
		{
			int retry = 0;
			lock (LockObject) 
			{		
				while(retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try 
					{
						if (this.SessionInstance.IsServiceAlive == true || this.SessionInstance.IsInitializing == true)
						{
							LoadData(this.GetChannel().LoadNi_Long(nOid));
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						else
						{
							ProxyArch.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
						}
					}
					catch(System.ServiceModel.CommunicationException e)
					{
						ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
					}
					catch (Exception e) 
					{
						Logger.DoLog("GridBoard.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
						throw;    
					} 
				} 
			}
		}
		
		/// <summary>
		/// Path-based counterpart of Load(long): the service resolves the object from the path
		/// string through LoadNi.
		/// </summary>
		private void Load(string strPath)
		{
			int retry = 0;
			lock (LockObject) 
			{		
				while(retry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try 
					{
						if (SessionInstance.IsServiceAlive == true || SessionInstance.IsInitializing == true)
						{
							LoadData(GetChannel().LoadNi(strPath));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						else
						{
							ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
						}					
					}
					catch(System.ServiceModel.CommunicationException e)
					{
						ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref retry, e, this.SessionInstance);
					}
					catch (Exception e) 
					{		
						Logger.DoLog("GridBoard.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
						throw;    
					}
				} 
			}
		}

		#endregion

		#region friend methods
		/// <summary>
		/// Sets the properties from the corresponding data transfer object.
		/// </summary>
		/// <param name="data">
		/// Data transfer object containing the values
		/// that will be assigned to the object within this instance.
		/// </param>
		internal override void LoadDataFromBase(DataBase.ObjectBase data)
		{
			// The as-cast yields null for a null argument or for any other ObjectBase type.
			// Nothing is then loaded and no error is raised.
			DataBiz.GridBoard d = data as DataBiz.GridBoard;
			if (d != null)
			{
				this.LoadData(d);
			}
		}
		#endregion

	}
}
