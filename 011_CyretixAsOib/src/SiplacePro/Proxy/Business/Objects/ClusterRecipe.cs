/*
 * Client-side proxy for a cluster recipe object that lives on a remote service. It caches the
 * recipe's fields locally and serves most reads from that cache, and it sends every change through
 * a channel it looks up from the session manager on each call. Every remote call runs in the same
 * retry loop: when the session thinks the service is down, it first forces a liveness check.
 * Communication and socket failures go to a helper that holds the attempt counter by reference,
 * and any other exception is logged and rethrown. Setters skip unchanged values, write to the
 * server first, record the old value with the rollback manager and only then update the cache;
 * IUndo.Undo later swaps recorded values back into the cache. Server data enters through LoadData
 * and change notifications through ProcessUpdateNotification, and the two board links are held as
 * an OID coupler plus a lazily resolved Board that the find and hierarchy methods resolve or walk.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ProxyArch=Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchAttributes=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ContractData=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxyArchBaseClasses=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchRollback=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArchInterfaces=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchTypes=Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyBizObjects=Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizConditions=Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ConditionTypes;
using ProxyBizTypes=Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyTypes=Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[Serializable()]
	public sealed partial class ClusterRecipe : 
		ProxyArchBaseClasses.NonServerObjectBase, 
		System.Runtime.Serialization.IDeserializationCallback,
		ProxyArch.Interfaces.IProxy,
		ProxyArch.Interfaces.IUndo
	{
		/// <summary>
		/// Resolved Board for the first link. It is null until a getter, a find method, a hierarchy
		/// walk or a setter fills it, and LoadData resets it to null so it is resolved again from
		/// _fieldBoardRefId.
		/// </summary>
		private Board _fieldBoardRef;
		/// <summary>
		/// Resolved Board for the second link, filled and reset the same way as the first, from
		/// _fieldBoard2RefId.
		/// </summary>
		private Board _fieldBoard2Ref;
		/// <summary>
		/// Holds the first board's OID and is the source for resolving _fieldBoardRef. Its IsLoaded
		/// flag decides whether getters and walks try to resolve a Board, and it is given OID 0
		/// when the link is cleared.
		/// </summary>
		private readonly ProxyArch.Objects.Coupler _fieldBoardRefId = new ProxyArch.Objects.Coupler();
		/// <summary>
		/// Holds the second board's OID, mirroring _fieldBoardRefId for Board2Ref.
		/// </summary>
		private readonly ProxyArch.Objects.Coupler _fieldBoard2RefId = new ProxyArch.Objects.Coupler();
		/// <summary>
		/// The cached values below keep these initializers until LoadData, an update packet, a
		/// setter or Undo replaces them. An object built from a create notification without update
		/// packets, or through the association-only constructor, keeps them as they are.
		/// </summary>
		private ProxyBizTypes.BoardOrientation _fieldBoardOrientation = ProxyBizTypes.BoardOrientation.Value0;
		private ProxyBizTypes.BoardOrientation _fieldBoard2Orientation = ProxyBizTypes.BoardOrientation.Value0;
		private ProxyBizTypes.BoardSide _fieldBoardSide = ProxyBizTypes.BoardSide.Top;
		private ProxyBizTypes.BoardSide _fieldBoard2Side = ProxyBizTypes.BoardSide.Top;
		/// <summary>
		/// Cache for LotSize. The LotSize getter clears and refetches it from the server, while the
		/// setter compares against it and records it for rollback.
		/// </summary>
		private int _fieldLotSize = 0;
		private string _fieldName = "";
		private ProxyBizTypes.ConveyorLaneType _fieldConveyorLane = ProxyBizTypes.ConveyorLaneType.RightLane;
		/// <summary>
		/// Both combined dimensions start at 50, the lower bound named in the RangeValue attributes
		/// on their properties.
		/// </summary>
		private double _fieldCombinedBoardLength = 50d;
		private double _fieldCombinedBoardWidth = 50d;
		/// <summary>
		/// Has no public setter. Only LoadData and update notifications change it, and Undo has no
		/// case for it.
		/// </summary>
		private ProxyBizTypes.LotSizeCountUnit _fieldLotSizeCountUnit = ProxyBizTypes.LotSizeCountUnit.CountBoards;
		private bool _fieldOmit = false;
		
		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please
		/// use ClusterRecipe(ProxyArch.Session session) if you are connecting to
		/// more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterRecipe(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ClusterRecipe(Board objBoardRef, 
		Board objBoard2Ref, 
		ProxyBizTypes.BoardOrientation? objBoardOrientation, 
		ProxyBizTypes.BoardOrientation? objBoard2Orientation, 
		ProxyBizTypes.BoardSide? objBoardSide, 
		ProxyBizTypes.BoardSide? objBoard2Side, 
		int? nLotSize, 
		string strName, 
		ProxyBizTypes.ConveyorLaneType? objConveyorLane, 
		double? dCombinedBoardLength, 
		double? dCombinedBoardWidth, 
		bool? bOmit)
		{
			// Logged only when debug logging is on. The text gives the call shape and carries no
			// argument values.
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
			    Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe(objBoardRef==null?0:objBoardRef.OID,objBoard2Ref==null?0:objBoard2Ref.OID,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,(DataContractBizTypes.BoardOrientation)(int)objBoard2Orientation,(DataContractBizTypes.BoardSide)(int)objBoardSide,(DataContractBizTypes.BoardSide)(int)objBoard2Side,nLotSize,strName,(DataContractBizTypes.ConveyorLaneType)(int)objConveyorLane,dCombinedBoardLength,dCombinedBoardWidth,bOmit)");
			}
			
			// All retry passes run inside one TransactionScope on the session. Commit sits after
			// the loop, so an exception that escapes the loop disposes the scope without reaching
			// Commit.
			using (ProxyArch.Objects.TransactionScope objTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
			    // The loop never increments nRetryAttempt itself. Only ForceCheckAlive and
			    // HandleCommunicationError receive it by reference, so those helpers decide when
			    // attempts run out.
			    int nRetryAttempt = 0;
			    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			    {
    				try
    				{
    				    // When the session has marked the service down and is not initializing,
    				    // this pass only probes the service. The create is tried on a later pass,
    				    // after ForceCheckAlive has run.
    				    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
    				    {
    				        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
    				    }
    				    else
    				    {
    					    // A fresh contract object is built on every pass, so a retry after a
    					    // communication failure sends the same initial data again rather than
    					    // a partly filled object.
    					    ContractData.ClusterRecipe _objClusterRecipe = new ContractData.ClusterRecipe();
    					    // Each argument is copied only when it is not null. A null argument
    					    // leaves that field as the new contract object holds it.
    					    if (objBoardRef != null)
    					    {
    						    // Boards travel by OID only; the Board proxy objects stay on the
    						    // client.
    						    _objClusterRecipe.BoardRef = objBoardRef.OID;
    					    }
    					    if (objBoard2Ref != null)
    					    {
    						    _objClusterRecipe.Board2Ref = objBoard2Ref.OID;
    					    }
    					    // Enums cross the wire as ints. For example, objBoardOrientation =
    					    // BoardOrientation.Value0 is sent as (int)Value0 in
    					    // BoardOrientation_Int.
    					    if (objBoardOrientation != null)
    					    {
    						    _objClusterRecipe.BoardOrientation_Int = (int)objBoardOrientation;
    					    }
    					    if (objBoard2Orientation != null)
    					    {
    						    _objClusterRecipe.Board2Orientation_Int = (int)objBoard2Orientation;
    					    }
    					    if (objBoardSide != null)
    					    {
    						    _objClusterRecipe.BoardSide_Int = (int)objBoardSide;
    					    }
    					    if (objBoard2Side != null)
    					    {
    						    _objClusterRecipe.Board2Side_Int = (int)objBoard2Side;
    					    }
    					    // The explicit casts unwrap each nullable after its null check, so
    					    // they cannot throw here.
    					    if (nLotSize != null)
    					    {
    						    _objClusterRecipe.LotSize = (int)nLotSize;
    					    }
    					    if (strName != null)
    					    {
    						    _objClusterRecipe.Name = (string)strName;
    					    }
    					    if (objConveyorLane != null)
    					    {
    						    _objClusterRecipe.ConveyorLane_Int = (int)objConveyorLane;
    					    }
    					    if (dCombinedBoardLength != null)
    					    {
    						    _objClusterRecipe.CombinedBoardLength = (double)dCombinedBoardLength;
    					    }
    					    if (dCombinedBoardWidth != null)
    					    {
    						    _objClusterRecipe.CombinedBoardWidth = (double)dCombinedBoardWidth;
    					    }
    					    if (bOmit != null)
    					    {
    						    _objClusterRecipe.Omit = (bool)bOmit;
    					    }
    					    // The server creates the object from the initial data and returns its
    					    // contract data. LoadData copies that data into the fields and
    					    // registers the proxy in the session's object cache, so the proxy
    					    // holds what the server returned rather than the raw arguments.
    					    LoadData(this.GetChannel().CreateWithInitialData(_objClusterRecipe));
    					    // A successful call marks the service alive, so later calls skip the
    					    // probe, and break ends the retry loop.
    					    SessionInstance.IsServiceAlive = true;
    					    break;
    				    }
    			    }
    				catch (System.ServiceModel.CommunicationException e)
    				{
    					// Communication failures are not rethrown here. The helper gets the
    					// counter by reference, and the loop tries again while the counter is
    					// below MaxNumberOfRetryAttempts.
    					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
    				}
    				catch (System.Net.Sockets.SocketException e)
    				{
    					// Socket failures take the same path as communication failures.
    					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
    				}
    				catch (Exception e)
    				{
    					// Any other exception is logged at Error level and rethrown unchanged,
    					// leaving the retry loop and the transaction scope at once.
    					Common.Proxy.Logging.Logger.DoLog("ClusterRecipe(ProxyBiz.Board objBoardRef,ProxyBiz.Board objBoard2Ref,ProxyBizTypes.BoardOrientation? objBoardOrientation,ProxyBizTypes.BoardOrientation? objBoard2Orientation,ProxyBizTypes.BoardSide? objBoardSide,ProxyBizTypes.BoardSide? objBoard2Side,int? nLotSize,string strName,ProxyBizTypes.ConveyorLaneType? objConveyorLane,double? dCombinedBoardLength,double? dCombinedBoardWidth,bool? bOmit): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
    					throw;
    				}
                }
			
			    // Reached either after a successful break or when the attempt counter hits the
			    // limit. In the second case LoadData never ran and the proxy keeps its field
			    // initializers.
			    objTransactionScope.Commit();
			}
		}
		
		/// <summary>
		/// Passes the session to the base class. The rest repeats the create path above, using
		/// SessionInstance for the channel lookup, the retry limit, the alive flag and the object
		/// cache.
		/// </summary>
		public ClusterRecipe(Board objBoardRef, 
		Board objBoard2Ref, 
		ProxyBizTypes.BoardOrientation? objBoardOrientation, 
		ProxyBizTypes.BoardOrientation? objBoard2Orientation, 
		ProxyBizTypes.BoardSide? objBoardSide, 
		ProxyBizTypes.BoardSide? objBoard2Side, 
		int? nLotSize, 
		string strName, 
		ProxyBizTypes.ConveyorLaneType? objConveyorLane, 
		double? dCombinedBoardLength, 
		double? dCombinedBoardWidth, 
		bool? bOmit, 
		ProxyArch.Objects.Session session)
		: base(session)
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
			    Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe(objBoardRef==null?0:objBoardRef.OID,objBoard2Ref==null?0:objBoard2Ref.OID,(DataContractBizTypes.BoardOrientation)(int)objBoardOrientation,(DataContractBizTypes.BoardOrientation)(int)objBoard2Orientation,(DataContractBizTypes.BoardSide)(int)objBoardSide,(DataContractBizTypes.BoardSide)(int)objBoard2Side,nLotSize,strName,(DataContractBizTypes.ConveyorLaneType)(int)objConveyorLane,dCombinedBoardLength,dCombinedBoardWidth,bOmit)");
			}
			// Same single scope around all passes as in the constructor above. Commit comes after
			// the loop.
			using (ProxyArch.Objects.TransactionScope objTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
			    int nRetryAttempt = 0;
			    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			    {
    				try
    				{
    				    // Probe pass only; nRetryAttempt is advanced, if at all, inside
    				    // ForceCheckAlive.
    				    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
    				    {
    				        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
    				    }
    				    else
    				    {
    					    // Rebuilt on each pass from the constructor arguments; only non-null
    					    // arguments are written.
    					    ContractData.ClusterRecipe _objClusterRecipe = new ContractData.ClusterRecipe();
    					    if (objBoardRef != null)
    					    {
    						    _objClusterRecipe.BoardRef = objBoardRef.OID;
    					    }
    					    if (objBoard2Ref != null)
    					    {
    						    _objClusterRecipe.Board2Ref = objBoard2Ref.OID;
    					    }
    					    if (objBoardOrientation != null)
    					    {
    						    _objClusterRecipe.BoardOrientation_Int = (int)objBoardOrientation;
    					    }
    					    if (objBoard2Orientation != null)
    					    {
    						    _objClusterRecipe.Board2Orientation_Int = (int)objBoard2Orientation;
    					    }
    					    if (objBoardSide != null)
    					    {
    						    _objClusterRecipe.BoardSide_Int = (int)objBoardSide;
    					    }
    					    if (objBoard2Side != null)
    					    {
    						    _objClusterRecipe.Board2Side_Int = (int)objBoard2Side;
    					    }
    					    if (nLotSize != null)
    					    {
    						    _objClusterRecipe.LotSize = (int)nLotSize;
    					    }
    					    if (strName != null)
    					    {
    						    _objClusterRecipe.Name = (string)strName;
    					    }
    					    if (objConveyorLane != null)
    					    {
    						    _objClusterRecipe.ConveyorLane_Int = (int)objConveyorLane;
    					    }
    					    if (dCombinedBoardLength != null)
    					    {
    						    _objClusterRecipe.CombinedBoardLength = (double)dCombinedBoardLength;
    					    }
    					    if (dCombinedBoardWidth != null)
    					    {
    						    _objClusterRecipe.CombinedBoardWidth = (double)dCombinedBoardWidth;
    					    }
    					    if (bOmit != null)
    					    {
    						    _objClusterRecipe.Omit = (bool)bOmit;
    					    }
    					    // The returned server data, not the arguments, becomes the cached
    					    // state.
    					    LoadData(this.GetChannel().CreateWithInitialData(_objClusterRecipe));
    					    SessionInstance.IsServiceAlive = true;
    					    break;
    				    }
    			    }
    				catch (System.ServiceModel.CommunicationException e)
    				{
    					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
    				}
    				catch (System.Net.Sockets.SocketException e)
    				{
    					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
    				}
    				catch (Exception e)
    				{
    					// The log text differs from the obsolete constructor's by the session
    					// parameter, which tells the two creation paths apart in the log.
    					Common.Proxy.Logging.Logger.DoLog("ClusterRecipe(ProxyBiz.Board objBoardRef,ProxyBiz.Board objBoard2Ref,ProxyBizTypes.BoardOrientation? objBoardOrientation,ProxyBizTypes.BoardOrientation? objBoard2Orientation,ProxyBizTypes.BoardSide? objBoardSide,ProxyBizTypes.BoardSide? objBoard2Side,int? nLotSize,string strName,ProxyBizTypes.ConveyorLaneType? objConveyorLane,double? dCombinedBoardLength,double? dCombinedBoardWidth,bool? bOmit, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
    					throw;
    				}
                }
			
			    // Commits whether the loop ended by break or by the attempt limit.
			    objTransactionScope.Commit();
			}
		}
		/// <summary>
		/// Quantity of PCB's (Printed Circuit Boards) to be produced.  Default: 1.	Note:
		/// -1 indicates an infinite number of boards shall be produced. Caution:
		/// Do not use '0' as it is not used by optimization.	on ZENVERIX, BoardStopCount--[0,
		/// 500]
		///
		/// </summary>		
		[global::System.ComponentModel.DefaultValue(0)]
		[ProxyArchAttributes.Documentation("Quantity of PCB's (Printed Circuit Boards) to be produced.  Default: 1.	Note: -1 indicates an infinite number of boards shall be produced. Caution: Do not use '0' as it is not used by optimization.	on ZENVERIX, BoardStopCount--[0, 500]")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public int LotSize
		{
			// Unlike the other cached properties, this getter goes to the server on each read.
			get
			{
				// Clearing the cache first means the result is the value from the last successful
				// server call, or 0 if the loop ends without one, for instance when
				// MaxNumberOfRetryAttempts is 0.
				_fieldLotSize = 0;
				int nRetryAttempt = 0;
				while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
						}
						else
						{
							// The object is addressed by OID, ParentId and ServerObjectId
							// together. The fetched value also refreshes the cache that the setter
							// compares against.
							_fieldLotSize = this.GetChannel().get_LotSize(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
					}
					catch (Exception e)
					{
						Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:int LotSize: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
				return _fieldLotSize;
			}
			set
			{
				// An equal value returns before any transaction or server call. The comparison
				// uses the cache, which holds the last value fetched, loaded, notified or set.
				if (_fieldLotSize.Equals(value))
				{
					return;
				}
				// The transaction covers the server write and the rollback record together.
				using(ProxyArch.Objects.TransactionScope objTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
				    int nRetryAttempt = 0;
				    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				    {
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
							    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							}
							else
							{
								// Order matters here. The server is updated first, so if
								// set_LotSize throws, neither the rollback entry nor the cache
								// changes. RollbackManager.Set then records the old cached value
								// under ClusterRecipe_LotSize with this object as target, which
								// IUndo.Undo later receives. Example: with a cache of 10 and a
								// value of 25, the server gets 25, 10 is recorded and the cache
								// becomes 25.
								this.GetChannel().set_LotSize(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldLotSize,
									ProxyTypes.PropertyId.ClusterRecipe_LotSize,
									this);
								_fieldLotSize = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:int LotSize: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
                    }

				    // Commit follows the loop, as in every setter in this class.
				    objTransactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Runs after deserialization of the object graph. It binds the object to the session
		/// designated for deserialization, re-registers resource objects in that session's cache,
		/// and then restores parent links.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
		{
			// Restore the session instance.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

			// add any static non-server to this session's object cache.
			if ((_session != null) && IsResourceObject)
			{
				// Only resource objects are put back into the cache as static non-server objects,
				// the same registration LoadData makes for them.
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			
			// Parent links are rebuilt as the last step, after the session is set.
			SetParentsAfterDeserialization();
		}
		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please
		/// use ClusterRecipe(ProxyArch.Session session) if you are connecting to
		/// more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ClusterRecipe(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ClusterRecipe()
		{
			// Creates a blank object on the server with Create and loads the returned data. Unlike
			// the constructors that take initial data, this create is not wrapped in a
			// TransactionScope.
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
			    Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe()");
			}
			
			int nRetryAttempt = 0;
			while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
				    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				    {
				        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
				    }
				    else
				    {
					    // Create takes no data, so every field comes from what the server returns.
					    LoadData(this.GetChannel().Create());
					    SessionInstance.IsServiceAlive = true;
					    break;
				    }
			    }
				catch (System.ServiceModel.CommunicationException e)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
				}
				catch (Exception e)
				{
					Common.Proxy.Logging.Logger.DoLog("ClusterRecipe(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		
		/// <summary>
		/// Session-bound form of the blank create above; only the base constructor call and the log
		/// text differ.
		/// </summary>
		public ClusterRecipe(ProxyArch.Objects.Session session)
		: base(session)
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
			    Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe()");
			}
			int nRetryAttempt = 0;
			while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
				    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				    {
				        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
				    }
				    else
				    {
					    // The returned data goes through LoadData, which also sets the OID and
					    // registers the proxy in the cache.
					    LoadData(this.GetChannel().Create());
					    SessionInstance.IsServiceAlive = true;
					    break;
				    }
			    }
				catch (System.ServiceModel.CommunicationException e)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
				}
				catch (Exception e)
				{
					Common.Proxy.Logging.Logger.DoLog("ClusterRecipe(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		
		/// <summary>
		/// Wraps data the server already sent as a sub-object of parent, so no server call is made.
		/// SetParent runs before LoadData so the parent is known while data loads, and the object
		/// joins the parent's sub-object cache last, once LoadData has set its OID.
		/// </summary>
		internal ClusterRecipe(
			ContractData.ClusterRecipe data, 
			ProxyArch.Interfaces.IObject parent, 
			ProxyArch.Objects.Session session)
		: base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Same as the constructor above, except that the second SetParent argument is false and
		/// the association id is stored in _aid, which OnUpdatedAssociation later sends to the
		/// server.
		/// </summary>
		internal ClusterRecipe(
			ContractData.ClusterRecipe data, 
			ProxyArch.Interfaces.IObject parent, 
			ProxyTypes.AssociationId aid, 
			ProxyArch.Objects.Session session)
		: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Built from a create notification instead of contract data. Fields keep their
		/// initializers except those carried by the optional embedded update, and the object is
		/// marked loaded without LoadData running.
		/// </summary>
		internal ClusterRecipe(
			ProxyArch.Interfaces.IObject parent, 
			NotificationCreateSubObject notificationCreate, 
			ProxyArch.Objects.Session session)
		: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			// The object type is set here because LoadData, which normally sets it, does not run
			// on this path.
			UpdateObjectType(ProxyTypes.ObjectType.ClusterRecipe);
			
			// A create notification may carry no update, in which case no field is changed from
			// its initializer.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// Marked loaded only after the update packets are applied.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Creates an empty, already loaded proxy for an association slot. No data is loaded and no
		/// server call is made; only the parent, the type and _aid are set.
		/// </summary>
		internal ClusterRecipe(
			ProxyArch.Interfaces.IObject parent, 
			ProxyTypes.AssociationId aid, 
			ProxyArch.Objects.Session session)
		: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.ClusterRecipe);
			_aid = aid;
			
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Entry point from base-class code. Data of any other contract type fails the as-cast and
		/// is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			ContractData.ClusterRecipe _objData = data as ContractData.ClusterRecipe;
			if (_objData != null)
			{
				LoadData(_objData);
			}
		}
		
		/// <summary>
		/// Copies contract data into the proxy. It is used by the constructors, Reload and
		/// LoadDataFromBase.
		/// </summary>
		internal void LoadData(ContractData.ClusterRecipe data)
		{
		    // All field writes happen under LockObject, so two LoadData calls on the same object
		    // cannot interleave their writes.
		    lock (LockObject)
		    {
    		    // A resource object loads once; a later LoadData on a loaded resource object
    		    // returns at once, including the one made by Reload.
    		    if (IsLoaded && IsResourceObject)
    		    {
    		        return;
    		    }

    		    Common.Proxy.Logging.Logger.DoLog("Loading ClusterRecipe with OID: {0}", data.OID);
			
			    // IsLoaded stays false while fields are replaced and becomes true only at the end.
			    // If any step throws, the object is left marked not loaded.
			    IsLoaded = false;

    		    // A negative OID is looked up in the session's MapOids, and a mapping, when
    		    // present, replaces it in data before it is used. Example: data.OID -3 with
    		    // MapOids[-3] = 812 gives SetOid(812), while -3 with no mapping is kept as -3.
    		    if (data.OID < 0)
			    {
				    if (SessionInstance.MapOids.ContainsKey(data.OID))
				    {
					    data.OID = SessionInstance.MapOids[data.OID];
				    }
			    }

			    SetOid(data.OID);

				// The base class loads its share of the data before this class registers the proxy
				// and copies its own fields.
				base.LoadData(data);
				
			
			// The proxy is registered in the session's object cache under its final OID before its
			// fields are copied.
			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
			
				// Enum fields arrive as ints and are cast back without range checks, so an int the
				// enum does not define is stored as it is.
				_fieldBoardOrientation = (ProxyBizTypes.BoardOrientation)data.BoardOrientation_Int;
				_fieldBoard2Orientation = (ProxyBizTypes.BoardOrientation)data.Board2Orientation_Int;
				_fieldBoardSide = (ProxyBizTypes.BoardSide)data.BoardSide_Int;
				_fieldBoard2Side = (ProxyBizTypes.BoardSide)data.Board2Side_Int;
				_fieldLotSize = data.LotSize;
				_fieldName = data.Name;
				_fieldConveyorLane = (ProxyBizTypes.ConveyorLaneType)data.ConveyorLane_Int;
				_fieldCombinedBoardLength = data.CombinedBoardLength;
				_fieldCombinedBoardWidth = data.CombinedBoardWidth;
				_fieldLotSizeCountUnit = (ProxyBizTypes.LotSizeCountUnit)data.LotSizeCountUnit_Int;
				_fieldOmit = data.Omit;
				// Each link keeps only the OID from the data. The resolved Board is dropped, so
				// the next getter or walk resolves it again from the coupler.
				_fieldBoardRefId.SetOID(data.BoardRef, SessionInstance);
				_fieldBoardRef = null;
				_fieldBoard2RefId.SetOID(data.Board2Ref, SessionInstance);
				_fieldBoard2Ref = null;

			// Resource objects are also kept in the cache as static non-server objects, which
			// OnDeserialization repeats after deserialization.
			if (IsResourceObject)
			{
				SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
			}

				
			// Sets the object type on every load, so the base data cannot leave it different.
			UpdateObjectType(ProxyTypes.ObjectType.ClusterRecipe);
			
				// Hook that runs after all fields are set but before IsLoaded becomes true.
				OnLoadDataComplete(data);
			
			    IsLoaded = true;
			}
		}
		
		
		/// <summary>
		/// Fetches fresh contract data by OID, ParentId and ServerObjectId and passes it to
		/// LoadData. For a resource object that is already loaded, LoadData ignores it, so the
		/// cache stays unchanged. No TransactionScope is opened.
		/// </summary>
		public override void Reload()
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
			    Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe.Reload()");
			}
			
			int nRetryAttempt = 0;
			while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
				    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				    {
				        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
				    }
				    else
				    {
					    // The whole object is replaced from the server, including both link OIDs,
					    // which drops any resolved Boards.
					    ContractData.ClusterRecipe data = this.GetChannel().Reload(OID, ParentId, ServerObjectId);
					    LoadData(data);
					    SessionInstance.IsServiceAlive = true;
					    break;
				    }
			    }
				catch (System.ServiceModel.CommunicationException e)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
				}
				catch (Exception e)
				{
					Common.Proxy.Logging.Logger.DoLog("ClusterRecipe.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		
		/// <summary>
		/// This object property links to a board object.  Use this type of link to
		/// maintain a live connection with a specified board object.
		/// </summary>		
		[ProxyArchAttributes.Documentation("This object property links to a board object.  Use this type of link to maintain a live connection with a specified board object.")]
		[global::System.ComponentModel.DefaultValue(null)]
		[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArchAttributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Coupler)]
		public Board BoardRef
		{
			// The Board is resolved lazily.
			get
			{
				try
				{
					// The helper is called only when no Board is cached and the coupler holds an
					// OID. Otherwise the cached Board, or null when there is no link, is returned.
					if (_fieldBoardRef == null)
					{
						if (_fieldBoardRefId.IsLoaded)
						{
							_fieldBoardRef = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Board>(
								SessionInstance,
								_fieldBoardRefId);
						}
					}
					return _fieldBoardRef;
				}
				catch (Exception e)
				{
					// Errors while resolving are logged and rethrown; nothing is cached for a
					// failed resolve.
					Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:ProxyBiz.Board BoardRef: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
			set
			{
				// Skips the call when value Equals the cached Board, or when there is no link and
				// null is passed. The test uses the resolved object only, so assigning the linked
				// Board before any getter resolved it still goes to the server.
				if ((_fieldBoardRef != null && _fieldBoardRef.Equals(value)) ||
					(!_fieldBoardRefId.IsLoaded && value == null))
				{
					return;
				}
				// The Board is checked against this object's session before any transaction opens.
				ValidateObjectSessionInstances(value);
				using(ProxyArch.Objects.TransactionScope objTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
				    int nRetryAttempt = 0;
				    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				    {
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
							    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							}
							else
							{
                                // A Board is sent as its OID. The coupler takes the new OID, the
                                // previous cached Board is recorded for rollback, and then the
                                // cache takes the new Board.
                                if (value != null)
                                {
	                                this.GetChannel().set_BoardRefRef(
	                                    OID, 
	                                    ParentId, 
		                                ServerObjectId, 
	                                    value.OID);
	                                _fieldBoardRefId.SetOID(value.OID, SessionInstance);
	                                RollbackManager.Set(_fieldBoardRef,
		                                ProxyTypes.PropertyId.ClusterRecipe_BoardRefRef,
		                                this);
	                                _fieldBoardRef = value;
                                }
                                else
                                {
	                                // Clearing sends null through set_BoardRef rather than
	                                // set_BoardRefRef. The coupler is given OID 0 and the cache is
	                                // emptied after the rollback record.
	                                this.GetChannel().set_BoardRef(
	                                    OID, 
	                                    ParentId, 
		                                ServerObjectId, 
	                                    null);
	                                _fieldBoardRefId.SetOID(0, SessionInstance);
	                                RollbackManager.Set(_fieldBoardRef,
		                                ProxyTypes.PropertyId.ClusterRecipe_BoardRefRef,
		                                this);
	                                _fieldBoardRef = null;
                                }
			                    // Reached only on the pass that wrote to the server, on either
			                    // branch.
			                    SessionInstance.IsServiceAlive = true;
			                    break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:ProxyBiz.Board BoardRef: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
                    }

				    objTransactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// This object property links to a board object.  Use this type of link to
		/// maintain a live connection with a specified board object.
		/// </summary>		
		[ProxyArchAttributes.Documentation("This object property links to a board object.  Use this type of link to maintain a live connection with a specified board object.")]
		[global::System.ComponentModel.DefaultValue(null)]
		[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArchAttributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Coupler)]
		public Board Board2Ref
		{
			// Same lazy resolution as BoardRef, from the second coupler.
			get
			{
				try
				{
					if (_fieldBoard2Ref == null)
					{
						if (_fieldBoard2RefId.IsLoaded)
						{
							_fieldBoard2Ref = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Board>(
								SessionInstance,
								_fieldBoard2RefId);
						}
					}
					return _fieldBoard2Ref;
				}
				catch (Exception e)
				{
					Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:ProxyBiz.Board Board2Ref: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
			set
			{
				// Same skip rule as BoardRef; the comparison sees only an already resolved Board.
				if ((_fieldBoard2Ref != null && _fieldBoard2Ref.Equals(value)) ||
					(!_fieldBoard2RefId.IsLoaded && value == null))
				{
					return;
				}
				// Session check on the new Board before the transaction.
				ValidateObjectSessionInstances(value);
				using(ProxyArch.Objects.TransactionScope objTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
				    int nRetryAttempt = 0;
				    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				    {
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
							    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							}
							else
							{
                                // Same two paths as BoardRef, with ClusterRecipe_Board2RefRef as
                                // the rollback key.
                                if (value != null)
                                {
	                                this.GetChannel().set_Board2RefRef(
	                                    OID, 
	                                    ParentId, 
		                                ServerObjectId, 
	                                    value.OID);
	                                _fieldBoard2RefId.SetOID(value.OID, SessionInstance);
	                                RollbackManager.Set(_fieldBoard2Ref,
		                                ProxyTypes.PropertyId.ClusterRecipe_Board2RefRef,
		                                this);
	                                _fieldBoard2Ref = value;
                                }
                                else
                                {
	                                this.GetChannel().set_Board2Ref(
	                                    OID, 
	                                    ParentId, 
		                                ServerObjectId, 
	                                    null);
	                                _fieldBoard2RefId.SetOID(0, SessionInstance);
	                                RollbackManager.Set(_fieldBoard2Ref,
		                                ProxyTypes.PropertyId.ClusterRecipe_Board2RefRef,
		                                this);
	                                _fieldBoard2Ref = null;
                                }
			                    SessionInstance.IsServiceAlive = true;
			                    break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:ProxyBiz.Board Board2Ref: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
                    }

				    objTransactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Dictates how board will oriented during placement operations.
		/// </summary>		
		[global::System.ComponentModel.DefaultValue(ProxyBizTypes.BoardOrientation.Value0)]
		[ProxyArchAttributes.Documentation("Dictates how board will oriented during placement operations.")]
		[ProxyArchAttributes.Model(true)]
		public ProxyBizTypes.BoardOrientation BoardOrientation
		{
			// Served from the cache with no server call. The value changes through LoadData,
			// notifications, Undo or the setter.
			get
			{
				return _fieldBoardOrientation; 
			}
			set
			{
				// Enum equality skips the server call and the rollback entry for an unchanged
				// value.
				if (_fieldBoardOrientation.Equals(value))
				{
					return;
				}
				using(ProxyArch.Objects.TransactionScope objTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
				    int nRetryAttempt = 0;
				    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				    {
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
							    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							}
							else
							{
								// Sent as the enum's int value. The old cached value goes to the
								// rollback manager under ClusterRecipe_BoardOrientation only after
								// the server has accepted the change.
								this.GetChannel().set_BoardOrientation_Int(OID, ParentId, ServerObjectId, (int)value);
								RollbackManager.Set(_fieldBoardOrientation,
									ProxyTypes.PropertyId.ClusterRecipe_BoardOrientation,
									this);
								_fieldBoardOrientation = value;
				
								SessionInstance.IsServiceAlive = true;
				
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:ProxyBizTypes.BoardOrientation BoardOrientation: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
                    }

				    objTransactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Dictates how board will oriented during placement operations.
		/// </summary>		
		[global::System.ComponentModel.DefaultValue(ProxyBizTypes.BoardOrientation.Value0)]
		[ProxyArchAttributes.Documentation("Dictates how board will oriented during placement operations.")]
		[ProxyArchAttributes.Model(true)]
		public ProxyBizTypes.BoardOrientation Board2Orientation
		{
			// Cached read, as for BoardOrientation.
			get
			{
				return _fieldBoard2Orientation; 
			}
			set
			{
				if (_fieldBoard2Orientation.Equals(value))
				{
					return;
				}
				using(ProxyArch.Objects.TransactionScope objTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
				    int nRetryAttempt = 0;
				    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				    {
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
							    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							}
							else
							{
								// Same server-first, then record, then cache order, with the
								// Board2 rollback key.
								this.GetChannel().set_Board2Orientation_Int(OID, ParentId, ServerObjectId, (int)value);
								RollbackManager.Set(_fieldBoard2Orientation,
									ProxyTypes.PropertyId.ClusterRecipe_Board2Orientation,
									this);
								_fieldBoard2Orientation = value;
				
								SessionInstance.IsServiceAlive = true;
				
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:ProxyBizTypes.BoardOrientation Board2Orientation: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
                    }

				    objTransactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Gets/sets side of a specified board.
		/// </summary>		
		[global::System.ComponentModel.DefaultValue(ProxyBizTypes.BoardSide.Top)]
		[ProxyArchAttributes.Documentation("Gets/sets side of a specified board.")]
		[ProxyArchAttributes.Model(true)]
		public ProxyBizTypes.BoardSide BoardSide
		{
			// Cached read; no server call.
			get
			{
				return _fieldBoardSide; 
			}
			set
			{
				if (_fieldBoardSide.Equals(value))
				{
					return;
				}
				using(ProxyArch.Objects.TransactionScope objTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
				    int nRetryAttempt = 0;
				    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				    {
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
							    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							}
							else
							{
								// Sent as an int. If the server call throws, the cache and the
								// rollback record keep their earlier state.
								this.GetChannel().set_BoardSide_Int(OID, ParentId, ServerObjectId, (int)value);
								RollbackManager.Set(_fieldBoardSide,
									ProxyTypes.PropertyId.ClusterRecipe_BoardSide,
									this);
								_fieldBoardSide = value;
				
								SessionInstance.IsServiceAlive = true;
				
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:ProxyBizTypes.BoardSide BoardSide: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
                    }

				    objTransactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Gets/sets side of a specified board.
		/// </summary>		
		[global::System.ComponentModel.DefaultValue(ProxyBizTypes.BoardSide.Top)]
		[ProxyArchAttributes.Documentation("Gets/sets side of a specified board.")]
		[ProxyArchAttributes.Model(true)]
		public ProxyBizTypes.BoardSide Board2Side
		{
			// Cached read for the second board's side.
			get
			{
				return _fieldBoard2Side; 
			}
			set
			{
				if (_fieldBoard2Side.Equals(value))
				{
					return;
				}
				using(ProxyArch.Objects.TransactionScope objTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
				    int nRetryAttempt = 0;
				    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				    {
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
							    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							}
							else
							{
								// Same write order as BoardSide, under ClusterRecipe_Board2Side.
								this.GetChannel().set_Board2Side_Int(OID, ParentId, ServerObjectId, (int)value);
								RollbackManager.Set(_fieldBoard2Side,
									ProxyTypes.PropertyId.ClusterRecipe_Board2Side,
									this);
								_fieldBoard2Side = value;
				
								SessionInstance.IsServiceAlive = true;
				
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:ProxyBizTypes.BoardSide Board2Side: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
                    }

				    objTransactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Contains the name
		/// </summary>		
		[global::System.ComponentModel.DefaultValue("")]
		[ProxyArchAttributes.Documentation("Contains the name")]
		[ProxyArchAttributes.RangeValue(125)]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public string Name
		{
			get
			{
				// Cached read; LoadData and notifications may store whatever string the server
				// sends.
				return _fieldName; 
			}
			set
			{
				// A null value equals only a null cached name. Otherwise it is sent to the server
				// and then cached.
				if (string.Equals(_fieldName, value))
				{
					// The comparison is ordinal and case-sensitive, so renaming "A" to "a" makes a
					// server call.
					return;
				}
				using(ProxyArch.Objects.TransactionScope objTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
				    int nRetryAttempt = 0;
				    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				    {
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
							    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							}
							else
							{
								// The RangeValue of 125 on this property is not checked here; the
								// value goes to the server unchanged.
								this.GetChannel().set_Name(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldName,
									ProxyTypes.PropertyId.ClusterRecipe_Name,
									this);
								_fieldName = value;
				
								SessionInstance.IsServiceAlive = true;
				
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:string Name: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
                    }

				    objTransactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Conveyor lane type (normal/double, synchronous/asynchronous, ...)
		/// </summary>		
		[global::System.ComponentModel.DefaultValue(ProxyBizTypes.ConveyorLaneType.RightLane)]
		[ProxyArchAttributes.Documentation("Conveyor lane type (normal/double, synchronous/asynchronous, ...)")]
		[ProxyArchAttributes.Model(true)]
		public ProxyBizTypes.ConveyorLaneType ConveyorLane
		{
			get
			{
				// Cached read; no server call.
				return _fieldConveyorLane; 
			}
			set
			{
				if (_fieldConveyorLane.Equals(value))
				{
					return;
				}
				using(ProxyArch.Objects.TransactionScope objTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
				    int nRetryAttempt = 0;
				    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				    {
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
							    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							}
							else
							{
								// Sent as the enum's int value, then recorded for rollback and
								// cached.
								this.GetChannel().set_ConveyorLane_Int(OID, ParentId, ServerObjectId, (int)value);
								RollbackManager.Set(_fieldConveyorLane,
									ProxyTypes.PropertyId.ClusterRecipe_ConveyorLane,
									this);
								_fieldConveyorLane = value;
				
								SessionInstance.IsServiceAlive = true;
				
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:ProxyBizTypes.ConveyorLaneType ConveyorLane: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
                    }

				    objTransactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Board Length (X) in mm for the board combined by Board 1 or Board 2.
		/// </summary>		
		[ProxyArchAttributes.RangeValue(50, 3000)]
		[global::System.ComponentModel.DefaultValue(50)]
		[ProxyArchAttributes.Documentation("Board Length (X) in mm for the board combined by Board 1 or Board 2for Siplace, [50, 3000]for ZENVERIX, [50, 510]")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public double CombinedBoardLength
		{
			get
			{
				return _fieldCombinedBoardLength; 
			}
			set
			{
				// double.Equals is exact, so 50 and 50.0000001 count as different and the second
				// makes a server call. No client-side check against the RangeValue bounds is made.
				if (_fieldCombinedBoardLength.Equals(value))
				{
					return;
				}
				using(ProxyArch.Objects.TransactionScope objTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
				    int nRetryAttempt = 0;
				    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				    {
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
							    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							}
							else
							{
								// The server receives the value first; the cache and the rollback
								// record follow only if it succeeds.
								this.GetChannel().set_CombinedBoardLength(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldCombinedBoardLength,
									ProxyTypes.PropertyId.ClusterRecipe_CombinedBoardLength,
									this);
								_fieldCombinedBoardLength = value;
				
								SessionInstance.IsServiceAlive = true;
				
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:double CombinedBoardLength: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
                    }

				    objTransactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Board Width (Y) in mm for the board combined by Board 1 or Board 2.
		/// </summary>		
		[ProxyArchAttributes.RangeValue(50, 3000)]
		[global::System.ComponentModel.DefaultValue(50)]
		[ProxyArchAttributes.Documentation("Board Width (Y) in mm for the board combined by Board 1 or Board 2for Siplace, [50, 3000]for ZENVERIX, [38, 510] ?")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public double CombinedBoardWidth
		{
			get
			{
				return _fieldCombinedBoardWidth; 
			}
			set
			{
				// Exact comparison, as for CombinedBoardLength.
				if (_fieldCombinedBoardWidth.Equals(value))
				{
					return;
				}
				using(ProxyArch.Objects.TransactionScope objTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
				    int nRetryAttempt = 0;
				    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				    {
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
							    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							}
							else
							{
								// Same write order as the other cached properties.
								this.GetChannel().set_CombinedBoardWidth(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldCombinedBoardWidth,
									ProxyTypes.PropertyId.ClusterRecipe_CombinedBoardWidth,
									this);
								_fieldCombinedBoardWidth = value;
				
								SessionInstance.IsServiceAlive = true;
				
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:double CombinedBoardWidth: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
                    }

				    objTransactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Defines the unit, which is used to count the lot size. Default is counting
		/// boards
		/// </summary>		
		[global::System.ComponentModel.DefaultValue(ProxyBizTypes.LotSizeCountUnit.CountBoards)]
		[ProxyArchAttributes.Documentation("Defines the unit, which is used to count the lot size. Default is counting boards")]
		[ProxyArchAttributes.Model(true)]
		public ProxyBizTypes.LotSizeCountUnit LotSizeCountUnit
		{
			get
			{
				// Read-only view of the cache set by LoadData and update notifications.
				return _fieldLotSizeCountUnit; 
			}
		}
		/// <summary>
		/// Omits a recipe if a cluster is calculated.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(false)]
		[ProxyArchAttributes.Documentation("Omits a recipe if a cluster is calculated.")]
		[ProxyArchAttributes.Model(true)]
		[ProxyArchAttributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public bool Omit
		{
			get
			{
				return _fieldOmit;
			}
			set
			{
				// Unchanged flags return before any server call.
				if (_fieldOmit.Equals(value))
				{
					return;
				}
				using(ProxyArch.Objects.TransactionScope objTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
				    int nRetryAttempt = 0;
				    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				    {
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
							    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							}
							else
							{
								// Written to the server, recorded for rollback under
								// ClusterRecipe_Omit, and then cached.
								this.GetChannel().set_Omit(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldOmit,
									ProxyTypes.PropertyId.ClusterRecipe_Omit,
									this);
								_fieldOmit = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:bool Omit: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
                    }

				    objTransactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Marked as not part of the model. It has no backing field, so every read and write is a
		/// server round trip.
		/// </summary>
		[ProxyArchAttributes.Model(false)]
		public int LotSizeBoards
		{
			get
			{
				// 0 is returned when the loop ends without a successful call.
				int nRetVal = 0;
				int nRetryAttempt = 0;
				while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
						}
						else
						{
							nRetVal = this.GetChannel().get_LotSizeBoards(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
					}
					catch (Exception e)
					{
						Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:int LotSizeBoards: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
				return nRetVal;
			}
			// No equality check and no rollback entry. Every assignment, even of the same value,
			// calls the server, and IUndo.Undo cannot revert it.
			set
			{
				using(ProxyArch.Objects.TransactionScope objTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
				    int nRetryAttempt = 0;
				    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				    {
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
							    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							}
							else
							{
								// Nothing is cached after the write; the next read asks the server
								// again.
								this.GetChannel().set_LotSizeBoards(OID, ParentId, ServerObjectId, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:int LotSizeBoards: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
                    }

				    objTransactionScope.Commit();
				}
			}
		}
		/// <summary>
		/// Same uncached, server-only pattern as LotSizeBoards.
		/// </summary>
		[ProxyArchAttributes.Model(false)]
		public int LotSizeAssembledPCBs
		{
			get
			{
				// Stays 0 unless a server call succeeds.
				int nRetVal = 0;
				int nRetryAttempt = 0;
				while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
						}
						else
						{
							nRetVal = this.GetChannel().get_LotSizeAssembledPCBs(OID, ParentId, ServerObjectId);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
					}
					catch (Exception e)
					{
						Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:int LotSizeAssembledPCBs: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
						throw;
					}
				}
				return nRetVal;
			}
			set
			{
				// Each assignment calls the server inside its own transaction, and no rollback
				// entry is recorded.
				using(ProxyArch.Objects.TransactionScope objTransactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
				    int nRetryAttempt = 0;
				    while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				    {
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
							    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							}
							else
							{
								this.GetChannel().set_LotSizeAssembledPCBs(OID, ParentId, ServerObjectId, value);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
						}
						catch (Exception e)
						{
							Common.Proxy.Logging.Logger.DoLog("ClusterRecipe:int LotSizeAssembledPCBs: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
							throw;
						}
                    }

				    objTransactionScope.Commit();
				}
			}
		}
		
		
		/// <summary>
		/// Sends whatever _aid currently holds, as an int, through AssociationChanged_Int. _aid is
		/// set by the association constructors and not by LoadData.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
			    Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe.OnUpdatedAssociation()");
			}
			
			int nRetryAttempt = 0;
			while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
				    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				    {
				        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
				    }
				    else
				    {
					    // ServerObjectId is passed as the first argument here, where the property
					    // calls pass OID.
					    this.GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					    SessionInstance.IsServiceAlive = true;
					    break;
				    }
			    }
				catch (System.ServiceModel.CommunicationException e)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, e, SessionInstance);
				}
				catch (Exception e)
				{
					Common.Proxy.Logging.Logger.DoLog("ClusterRecipe.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		
		/// <summary>
		/// Nothing is cached in this object: each retry pass asks the session manager again for the
		/// channel by interface name and session.
		/// </summary>
		private IClusterRecipe GetChannel()
		{
			return ProxyArch.Objects.SessionManager.GetChannel<IClusterRecipe>("IClusterRecipe", SessionInstance);
		}
		
		#region IProxy implementation
		
		/// <summary>
		/// Exposes the same per-session channel the properties use.
		/// </summary>
		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
		
		#endregion
		
		/// <summary>
		/// Hands create notifications to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(
			NotificationCreateSubObject notificationCreate)
			{
				ProxyTypes.AssociationId aid = 
					(ProxyTypes.AssociationId)notificationCreate.AID_Int;
				
				OnCustomProcessCreateNotification(notificationCreate);
			}
			
		/// <summary>
		/// Whether a sub-object deletion is handled is decided entirely by the custom hook.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
			{
				return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
			}

		/// <summary>
		/// Applies server-side changes to the cache without any server call, rollback record or
		/// transaction.
		/// </summary>
		internal override void ProcessUpdateNotification(
			NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order, each with its own version number.
			foreach (NotificationUpdatePacket notificationUpdatePacket 
					in notificationUpdate.Packets)
			{
				int nVersion = notificationUpdatePacket.Version;
				// NewValue is an object, so the casts below unbox it and need the exact boxed
				// type; a length or width sent as a boxed int would fail the (double) cast.
				switch ((ProxyTypes.PropertyId) notificationUpdatePacket.PropertyId_Int)
				{
					// Link packets carry the new OID as an int; the helper receives both the
					// cached Board by ref and its coupler.
					case ProxyTypes.PropertyId.ClusterRecipe_BoardRefRef:
						SetVersionAndUpdateReference<Board>(
							ProxyTypes.PropertyId.ClusterRecipe_BoardRefRef,
							nVersion,
							ref _fieldBoardRef, 
							_fieldBoardRefId,
							(int)notificationUpdatePacket.NewValue);
						break;
					case ProxyTypes.PropertyId.ClusterRecipe_Board2RefRef:
						SetVersionAndUpdateReference<Board>(
							ProxyTypes.PropertyId.ClusterRecipe_Board2RefRef,
							nVersion,
							ref _fieldBoard2Ref, 
							_fieldBoard2RefId,
							(int)notificationUpdatePacket.NewValue);
						break;
					case ProxyTypes.PropertyId.ClusterRecipe_BoardOrientation:
						SetVersionAndUpdate<ProxyBizTypes.BoardOrientation>(
							ProxyTypes.PropertyId.ClusterRecipe_BoardOrientation,
							nVersion,
							ref _fieldBoardOrientation, 
							(ProxyBizTypes.BoardOrientation)notificationUpdatePacket.NewValue);
						break;
					case ProxyTypes.PropertyId.ClusterRecipe_Board2Orientation:
						SetVersionAndUpdate<ProxyBizTypes.BoardOrientation>(
							ProxyTypes.PropertyId.ClusterRecipe_Board2Orientation,
							nVersion,
							ref _fieldBoard2Orientation, 
							(ProxyBizTypes.BoardOrientation)notificationUpdatePacket.NewValue);
						break;
					case ProxyTypes.PropertyId.ClusterRecipe_BoardSide:
						SetVersionAndUpdate<ProxyBizTypes.BoardSide>(
							ProxyTypes.PropertyId.ClusterRecipe_BoardSide,
							nVersion,
							ref _fieldBoardSide, 
							(ProxyBizTypes.BoardSide)notificationUpdatePacket.NewValue);
						break;
					case ProxyTypes.PropertyId.ClusterRecipe_Board2Side:
						SetVersionAndUpdate<ProxyBizTypes.BoardSide>(
							ProxyTypes.PropertyId.ClusterRecipe_Board2Side,
							nVersion,
							ref _fieldBoard2Side, 
							(ProxyBizTypes.BoardSide)notificationUpdatePacket.NewValue);
						break;
					// Updates the LotSize cache even though the LotSize getter refetches from the
					// server.
					case ProxyTypes.PropertyId.ClusterRecipe_LotSize:
						SetVersionAndUpdate<int>(
							ProxyTypes.PropertyId.ClusterRecipe_LotSize,
							nVersion,
							ref _fieldLotSize, 
							(int)notificationUpdatePacket.NewValue);
						break;
					case ProxyTypes.PropertyId.ClusterRecipe_Name:
						SetVersionAndUpdate<string>(
							ProxyTypes.PropertyId.ClusterRecipe_Name,
							nVersion,
							ref _fieldName, 
							(string)notificationUpdatePacket.NewValue);
						break;
					case ProxyTypes.PropertyId.ClusterRecipe_ConveyorLane:
						SetVersionAndUpdate<ProxyBizTypes.ConveyorLaneType>(
							ProxyTypes.PropertyId.ClusterRecipe_ConveyorLane,
							nVersion,
							ref _fieldConveyorLane, 
							(ProxyBizTypes.ConveyorLaneType)notificationUpdatePacket.NewValue);
						break;
					case ProxyTypes.PropertyId.ClusterRecipe_CombinedBoardLength:
						SetVersionAndUpdate<double>(
							ProxyTypes.PropertyId.ClusterRecipe_CombinedBoardLength,
							nVersion,
							ref _fieldCombinedBoardLength, 
							(double)notificationUpdatePacket.NewValue);
						break;
					case ProxyTypes.PropertyId.ClusterRecipe_CombinedBoardWidth:
						SetVersionAndUpdate<double>(
							ProxyTypes.PropertyId.ClusterRecipe_CombinedBoardWidth,
							nVersion,
							ref _fieldCombinedBoardWidth, 
							(double)notificationUpdatePacket.NewValue);
						break;
					// Apart from LoadData, this is the only place LotSizeCountUnit changes.
					case ProxyTypes.PropertyId.ClusterRecipe_LotSizeCountUnit:
						SetVersionAndUpdate<ProxyBizTypes.LotSizeCountUnit>(
							ProxyTypes.PropertyId.ClusterRecipe_LotSizeCountUnit,
							nVersion,
							ref _fieldLotSizeCountUnit, 
							(ProxyBizTypes.LotSizeCountUnit)notificationUpdatePacket.NewValue);
						break;
					case ProxyTypes.PropertyId.ClusterRecipe_Omit:
						SetVersionAndUpdate<bool>(
							ProxyTypes.PropertyId.ClusterRecipe_Omit,
							nVersion,
							ref _fieldOmit, 
							(bool)notificationUpdatePacket.NewValue);
						break;
					// Property ids without a case here go to the custom hook.
					default:
						OnCustomProcessUpdateNotification(notificationUpdatePacket);
						break;
				}
			}
		}

		/// <summary>
		/// Logging wrapper around InternalFindObject.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			ProxyArch.Interfaces.IObject _objObject = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
	        {
				Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe[{1}]:FindObject({0})",
		            nOid,
		            OID);
	        }

			try
			{
				_objObject = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("ClusterRecipe.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The result log in finally is not gated by IsDebugEnabled, so it runs on every
				// call; after an exception it reports the object as not found.
				if (_objObject != null)
				{
					Common.Proxy.Logging.Logger.DoLog("ClusterRecipe[{2}].FindObject({0}) found object type: {1}",
						nOid,
						_objObject.GetType().Name,
						OID);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("ClusterRecipe[{1}].FindObject({0}) did not find Object",
						nOid,
						OID);
				}
			}
			return _objObject;

		}
		
		/// <summary>
		/// Logging wrapper around InternalFindObjectDeep, which may resolve Boards.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			ProxyArch.Interfaces.IObject _objObject = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
	        {
				Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe[{1}]:FindObjectDeep({0})", nOid, OID);
	        }	

			try
			{
				_objObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("ClusterRecipe.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Logged on every call, as in FindObject.
				if (_objObject != null)
				{
					Common.Proxy.Logging.Logger.DoLog("ClusterRecipe[{2}].FindObjectDeep({0}) found object type: {1}", 
						nOid, 
						_objObject.GetType().Name, 
						OID);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("ClusterRecipe[{1}].FindObjectDeep({0}) did not find Object", 
						nOid, 
						OID);
				}
			}
			return _objObject;
		}

		public override void GetChildServerObjects(
			bool bOnlyIncludeLoaded, 
			int nHierarchyLevel, 
			Dictionary<ProxyArchBaseClasses.ServerObjectBase, int> dictServerObjects)
		{

			// Null is rejected up front because the finally block reads dictServerObjects.Count.
			if (dictServerObjects == null)		throw new ArgumentNullException("dictServerObjects");

			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
	        {
				Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe[{2}]:GetChildServerObjects({0},{1})", 
		            bOnlyIncludeLoaded, 
		            nHierarchyLevel, 
		            OID
				);
	        }

			try
			{
				// The caller's dictionary is filled in place.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("ClusterRecipe.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The logged count includes entries that were already in the dictionary before the
				// call.
				Common.Proxy.Logging.Logger.DoLog("ClusterRecipe[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
					bOnlyIncludeLoaded,
					nHierarchyLevel,
					OID,
					dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// Null is rejected before the walk adds to the list.
			if (childObjects == null)		throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("ClusterRecipe.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		/// <summary>
		/// Logging wrapper around InternalFindServerObject.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			ProxyArch.Interfaces.IObject _objObject = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
	        {
				Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe[{1}]:FindServerObject({0})",
		            nServerObjectId,
		            OID);
	        } 

			try
			{
				_objObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("ClusterRecipe.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Logged on every call, whether found or not.
				if (_objObject != null)
				{
					Common.Proxy.Logging.Logger.DoLog("ClusterRecipe[{2}].FindServerObject({0}) found object type: {1}",
						nServerObjectId,
						_objObject.GetType().Name,
						OID);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("ClusterRecipe[{1}].FindServerObject({0}) did not find Object",
						nServerObjectId,
						OID);
				}
			}
			return _objObject;
		}

		/// <summary>
		/// Logging wrapper around InternalIsReferencedInHierarchy.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bIsReferenced = false;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
	        {
				Common.Proxy.Logging.Logger.DoLog("Starting ClusterRecipe[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
	        }
	        
			try
			{
				bIsReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("ClusterRecipe.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Logs the result on every call, including after an exception, when it is still
				// false.
				Common.Proxy.Logging.Logger.DoLog("ClusterRecipe[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID);
			}
			return bIsReferenced;
		}
		
		#region IUndo Members

		/// <summary>
		/// Reverses one recorded change in the cache only; no server call is made. Only the first
		/// UndoProperty of the operation is read.
		/// </summary>
		void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			ProxyArch.Rollback.UndoProperty _objProp = operation[0];
			ProxyTypes.PropertyId _id = _objProp.Id;
			// The recorded value is the old cache value that a setter passed to
			// RollbackManager.Set.
			object _objValue = _objProp.Value;

			switch (_id)
			{
				case ProxyTypes.PropertyId.ClusterRecipe_BoardRefRef:
				    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId ["
						+ _id + "] Value ] [" + _fieldBoardRef + "] Orig Value = [" + _objValue
						+ "].", "Undo");
					// The current Board is kept before it is replaced. The coupler is then
					// resynced to the restored Board's OID, or to 0 when the restored value is
					// null.
					object _objOrigValueBoardRef = _fieldBoardRef;
					_fieldBoardRef = (Board)_objValue;
					if (_fieldBoardRef != null)
					{
						_fieldBoardRefId.SetOID(_fieldBoardRef.OID, SessionInstance);
					}
					else
					{
						_fieldBoardRefId.SetOID(0, SessionInstance);
					}
					_objValue = _objOrigValueBoardRef;
					break;
				case ProxyTypes.PropertyId.ClusterRecipe_Board2RefRef:
				    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId ["
						+ _id + "] Value ] [" + _fieldBoard2Ref + "] Orig Value = [" + _objValue
						+ "].", "Undo");
					// Same swap and coupler resync for the second link.
					object _objOrigValueBoard2Ref = _fieldBoard2Ref;
					_fieldBoard2Ref = (Board)_objValue;
					if (_fieldBoard2Ref != null)
					{
						_fieldBoard2RefId.SetOID(_fieldBoard2Ref.OID, SessionInstance);
					}
					else
					{
						_fieldBoard2RefId.SetOID(0, SessionInstance);
					}
					_objValue = _objOrigValueBoard2Ref;
					break;
				case ProxyTypes.PropertyId.ClusterRecipe_BoardOrientation:
				    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId ["
						+ _id + "] Value ] [" + _fieldBoardOrientation + "] Orig Value = [" + _objValue
						+ "].", "Undo");
					// Swap pattern: keep the current value, store the recorded one, then hold the
					// replaced value in _objValue.
					object _objOrigValueBoardOrientation = _fieldBoardOrientation;
					_fieldBoardOrientation = (ProxyBizTypes.BoardOrientation)_objValue;
					_objValue = _objOrigValueBoardOrientation;
					break;
				case ProxyTypes.PropertyId.ClusterRecipe_Board2Orientation:
				    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId ["
						+ _id + "] Value ] [" + _fieldBoard2Orientation + "] Orig Value = [" + _objValue
						+ "].", "Undo");
					object _objOrigValueBoard2Orientation = _fieldBoard2Orientation;
					_fieldBoard2Orientation = (ProxyBizTypes.BoardOrientation)_objValue;
					_objValue = _objOrigValueBoard2Orientation;
					break;
				case ProxyTypes.PropertyId.ClusterRecipe_BoardSide:
				    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId ["
						+ _id + "] Value ] [" + _fieldBoardSide + "] Orig Value = [" + _objValue
						+ "].", "Undo");
					object _objOrigValueBoardSide = _fieldBoardSide;
					_fieldBoardSide = (ProxyBizTypes.BoardSide)_objValue;
					_objValue = _objOrigValueBoardSide;
					break;
				case ProxyTypes.PropertyId.ClusterRecipe_Board2Side:
				    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId ["
						+ _id + "] Value ] [" + _fieldBoard2Side + "] Orig Value = [" + _objValue
						+ "].", "Undo");
					object _objOrigValueBoard2Side = _fieldBoard2Side;
					_fieldBoard2Side = (ProxyBizTypes.BoardSide)_objValue;
					_objValue = _objOrigValueBoard2Side;
					break;
				case ProxyTypes.PropertyId.ClusterRecipe_LotSize:
				    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId ["
						+ _id + "] Value ] [" + _fieldLotSize + "] Orig Value = [" + _objValue
						+ "].", "Undo");
					object _objOrigValueLotSize = _fieldLotSize;
					// The (int) cast unboxes the value RollbackManager.Set received. Example:
					// after a set from 10 to 25, Undo restores 10 in the cache, and this method
					// sends nothing to the server.
					_fieldLotSize = (int)_objValue;
					_objValue = _objOrigValueLotSize;
					break;
				case ProxyTypes.PropertyId.ClusterRecipe_Name:
				    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId ["
						+ _id + "] Value ] [" + _fieldName + "] Orig Value = [" + _objValue
						+ "].", "Undo");
					object _objOrigValueName = _fieldName;
					// A null recorded name restores null.
					_fieldName = (string)_objValue;
					_objValue = _objOrigValueName;
					break;
				case ProxyTypes.PropertyId.ClusterRecipe_ConveyorLane:
				    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId ["
						+ _id + "] Value ] [" + _fieldConveyorLane + "] Orig Value = [" + _objValue
						+ "].", "Undo");
					object _objOrigValueConveyorLane = _fieldConveyorLane;
					_fieldConveyorLane = (ProxyBizTypes.ConveyorLaneType)_objValue;
					_objValue = _objOrigValueConveyorLane;
					break;
				case ProxyTypes.PropertyId.ClusterRecipe_CombinedBoardLength:
				    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId ["
						+ _id + "] Value ] [" + _fieldCombinedBoardLength + "] Orig Value = [" + _objValue
						+ "].", "Undo");
					object _objOrigValueCombinedBoardLength = _fieldCombinedBoardLength;
					// The recorded value must be a boxed double, as the setter stored it.
					_fieldCombinedBoardLength = (double)_objValue;
					_objValue = _objOrigValueCombinedBoardLength;
					break;
				case ProxyTypes.PropertyId.ClusterRecipe_CombinedBoardWidth:
				    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId ["
						+ _id + "] Value ] [" + _fieldCombinedBoardWidth + "] Orig Value = [" + _objValue
						+ "].", "Undo");
					object _objOrigValueCombinedBoardWidth = _fieldCombinedBoardWidth;
					_fieldCombinedBoardWidth = (double)_objValue;
					_objValue = _objOrigValueCombinedBoardWidth;
					break;
				case ProxyTypes.PropertyId.ClusterRecipe_Omit:
				    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId ["
						+ _id + "] Value ] [" + _fieldOmit + "] Orig Value = [" + _objValue
						+ "].", "Undo");
					object _objOrigValueOmit = _fieldOmit;
					_fieldOmit = (bool)_objValue;
					_objValue = _objOrigValueOmit;
					break;
				// Other ids, including LotSizeCountUnit, go to the custom undo hook.
				default:
					_objValue = OnCustomUndo(_id, _objValue);
					break;
			}
		}

		#endregion
		
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
				// Only this object's OID is checked before the hook; the board links are not
				// searched here, unlike in InternalFindObjectDeep.
				if (OID == nOid)
				{
					return this;
				}
				
				ProxyArch.Interfaces.IObject _objResult = null;
				_objResult = OnInternalFindObject(nOid);
				return _objResult;
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("ClusterRecipe.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject _objResult = null;
				// This object is checked first.
				if (OID == nOid)
				{
					return this;
				}
				// Resolving the coupler here means a deep search can create Board proxies that
				// were not resolved before.
				if ((_fieldBoardRef == null) && _fieldBoardRefId.IsLoaded)
				{
					_fieldBoardRef = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Board>(
						SessionInstance,
						_fieldBoardRefId);
				}
				if (_fieldBoardRef != null)
				{
					// The Board's own subtree is searched before the Board's OID is compared;
					// either match returns at once.
					_objResult = ((ProxyArchInterfaces.InternalIObject)_fieldBoardRef).InternalFindObjectDeep(nOid);
					if (_objResult != null)
					{
						return _objResult;
					}
					if (_fieldBoardRef.OID == nOid)
					{
						return _fieldBoardRef;
					}
				}
				// The second link is searched only when the first one gave no match.
				if ((_fieldBoard2Ref == null) && _fieldBoard2RefId.IsLoaded)
				{
					_fieldBoard2Ref = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Board>(
						SessionInstance,
						_fieldBoard2RefId);
				}
				if (_fieldBoard2Ref != null)
				{
					_objResult = ((ProxyArchInterfaces.InternalIObject)_fieldBoard2Ref).InternalFindObjectDeep(nOid);
					if (_objResult != null)
					{
						return _objResult;
					}
					if (_fieldBoard2Ref.OID == nOid)
					{
						return _fieldBoard2Ref;
					}
				}
				// The hook is the last place searched.
				_objResult = OnInternalFindObjectDeep(nOid);
				return _objResult;
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("ClusterRecipe.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				ProxyArch.Interfaces.IObject _objResult = null;
				// Matches on the coupler's OID, so a Board is resolved only when its OID is the
				// one sought.
				if (_fieldBoardRefId.IsLoaded && _fieldBoardRefId.OID == nServerObjectId)
				{
					if (_fieldBoardRef == null)
					{
						_fieldBoardRef = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Board>(
							SessionInstance,
							_fieldBoardRefId);
					}
					// Logged on a match, whether or not debug logging is on.
					Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldBoardRef.ObjectType);
					return _fieldBoardRef;
				}
				if (_fieldBoard2RefId.IsLoaded && _fieldBoard2RefId.OID == nServerObjectId)
				{
					if (_fieldBoard2Ref == null)
					{
						_fieldBoard2Ref = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Board>(
							SessionInstance,
							_fieldBoard2RefId);
					}
					Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldBoard2Ref.ObjectType);
					return _fieldBoard2Ref;
				}
				
				// Falls back to the hook when neither link matches.
				_objResult = OnInternalFindServerObject(nServerObjectId);
				return _objResult;
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("ClusterRecipe.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		public override void InternalGetChildServerObjects(
			bool bOnlyIncludeLoaded, 
			int nHierarchyLevel, 
			Dictionary<ProxyArchBaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				
				// The level is a value parameter, so the increment is local: called with 0, both
				// boards are recorded at level 1 and passed 1 for their own walk.
				nHierarchyLevel++;
				// With bOnlyIncludeLoaded true, only Boards already resolved are visited, and a
				// link held only as a coupler OID is skipped.
				if (!bOnlyIncludeLoaded)
				{
					if ((_fieldBoardRef == null) && _fieldBoardRefId.IsLoaded)
					{
						_fieldBoardRef = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Board>(
							SessionInstance,
							_fieldBoardRefId);
					}
				}
				if (_fieldBoardRef != null)
				{
					// Only server objects are recorded and walked further.
					if (_fieldBoardRef.IsServerObject)
					{
						// A Board already present keeps its first recorded level, but its children
						// are walked again.
						if (!dictServerObjects.ContainsKey(_fieldBoardRef))
						{
							dictServerObjects.Add(_fieldBoardRef, nHierarchyLevel);
						}
						((ProxyArchInterfaces.InternalIObject)_fieldBoardRef).InternalGetChildServerObjects(
							bOnlyIncludeLoaded, 
							nHierarchyLevel, 
							dictServerObjects);
					}
				}
				// The second link follows the same rule for resolving before it is visited.
				if (!bOnlyIncludeLoaded)
				{
					if ((_fieldBoard2Ref == null) && _fieldBoard2RefId.IsLoaded)
					{
						_fieldBoard2Ref = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Board>(
							SessionInstance,
							_fieldBoard2RefId);
					}
				}
				if (_fieldBoard2Ref != null)
				{
					if (_fieldBoard2Ref.IsServerObject)
					{
						if (!dictServerObjects.ContainsKey(_fieldBoard2Ref))
						{
							dictServerObjects.Add(_fieldBoard2Ref, nHierarchyLevel);
						}
						((ProxyArchInterfaces.InternalIObject)_fieldBoard2Ref).InternalGetChildServerObjects(
							bOnlyIncludeLoaded, 
							nHierarchyLevel, 
							dictServerObjects);
					}
				}
				// The hook runs with the incremented level.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("ClusterRecipe.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try
			{
				// Adds this object only; the linked Boards are not added to this list.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("ClusterRecipe.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// This object counts as referenced by itself.
				if (OID == nOid)
				{
					return true;
				}
				// Only Boards already resolved are checked; unlike the find methods, nothing is
				// resolved from the couplers here.
				if (_fieldBoardRef != null)
				{
					if (((ProxyArchInterfaces.InternalIObject)_fieldBoardRef).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (_fieldBoardRef.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldBoard2Ref != null)
				{
					if (((ProxyArchInterfaces.InternalIObject)_fieldBoard2Ref).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (_fieldBoard2Ref.OID == nOid)
					{
						return true;
					}
				}
				// When neither link matches, the hook gives the answer.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Common.Proxy.Logging.Logger.DoLog("ClusterRecipe.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}
	}
}
