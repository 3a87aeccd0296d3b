/*
 * Client-side proxy for a tray feeder object that lives in a remote service: property writes,
 * carrier list edits and feeder operations are sent over a service channel, and local fields
 * change only after the call returns. Most remote calls run under LockObject in a retry loop:
 * ReliableChannelHelper probes liveness or handles CommunicationException and SocketException, and
 * any other exception is logged and rethrown. Calls that change data are mostly wrapped in a
 * TransactionScope that is committed after the loop. LoadData is the one path that copies a
 * received data contract into the fields and the carrier list; constructors, Reload and
 * LoadDataFromBase all use it. Server notifications update fields through
 * ProcessUpdateNotification, Undo swaps values back during rollback, and the Internal* methods
 * walk the carrier list and the feeder type to find or collect objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;
using ProxyArch=Cyretix.As.Oib.SiplacePro.Proxy.Architecture; // Namespace alias for Architecture namespace
using ProxyBiz=Cyretix.As.Oib.SiplacePro.Proxy.Business; // Namespace alias for Business namespace
using ProxyTypes=Cyretix.As.Oib.SiplacePro.Proxy.Types; // Namespace alias for Types namespace
using ProxyLogger=Cyretix.As.Oib.Common.Proxy.Logging.Logger; // Logger class alias for Proxy

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Tray feeder holding a list of waffle pack/matrix tray carriers.
	/// </summary>
	[Serializable]
	public sealed class TrayFeeder: ProxyArch.BaseClasses.NonServerObjectBase, ProxyBiz.Interfaces.IFeeder, ProxyArch.Interfaces.IObject, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
	{
		/// <summary>
		/// Carrier list proxy; it is null until LoadData or a sub-object constructor creates it. On
		/// non-resource feeders its ListAdding, ListRemoving, ListClearing, ListSwapping and
		/// ListMoving events are wired to the OnCarriers handlers, which forward each edit to the
		/// service.
		/// </summary>
		private ProxyArch.Collections.ListProxy<ProxyBiz.Objects.Carrier> _fieldCarriers;
		/// <summary>
		/// Local copies of the primitive values. LoadData fills them, the setters change them only
		/// after the service accepts a value, and update notifications, SetOffset and Undo may
		/// overwrite them directly.
		/// </summary>
		private int _fieldStartTrack;
		private bool _fieldFixed;
		private double _fieldOffsetX;
		private double _fieldOffsetY;
		private double _fieldCarrierOffsetX;
		private double _fieldOffsetZ;
		private double _fieldCarrierOffsetY;
		/// <summary>
		/// Holds the OID of the referenced feeder type. The field is readonly, so only its contents
		/// change, through SetOID. The Type getter and the deep and server searches turn it into a
		/// proxy object on demand.
		/// </summary>
		private readonly ProxyArch.Objects.Coupler _fieldTypeId = new ProxyArch.Objects.Coupler();
		/// <summary>
		/// Cached type proxy. LoadData resets it to null whenever a contract arrives, so the next
		/// read of Type resolves it again from _fieldTypeId.
		/// </summary>
		private ProxyBiz.Objects.TrayFeederType _fieldType;
		/// <summary>
		/// Starts as Tray and has no public setter; only LoadData, update notifications and nothing
		/// else in this class change it.
		/// </summary>
		private ProxyBiz.Types.FeederSpecies _fieldSpecies = ProxyBiz.Types.FeederSpecies.Tray;
		/// <summary>
		/// Creates a new feeder on the server from the supplied initial values. No session is
		/// passed to the base constructor, so SessionInstance is whatever the base class supplies.
		/// The created contract comes back from CreateWithInitialData and is loaded through
		/// LoadData, which gives this proxy its OID.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayFeeder(double? dCarrierOffsetX,double? dCarrierOffsetY,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayFeeder(Nullable<double> dCarrierOffsetX, Nullable<double> dCarrierOffsetY, Nullable<int> nStartTrack, Nullable<bool> bFixed, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<double> dOffsetZ, ProxyBiz.Objects.TrayFeederType objType)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("TrayFeeder"))
			{
				if(ProxyLogger.IsDebugEnabled)
				{
					ProxyLogger.DoLog("Starting TrayFeeder(dCarrierOffsetX,dCarrierOffsetY,nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
				}
				// The scope is committed only after the retry loop. If an exception leaves the
				// loop, the using block disposes the scope without reaching Commit.
				using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					// Counts attempts. ForceCheckAlive and HandleCommunicationError receive it by
					// reference, so those helpers can advance it towards MaxNumberOfRetryAttempts.
					int nNumberOfRetryAttempts=0;
					lock(LockObject)
					{
						// If the count reaches the limit without any helper throwing, the loop
						// ends with no data loaded, and the code after it still commits the
						// transaction.
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// While the service is marked down and the session is not
								// initializing, no create call is made; the helper probes the
								// service and continue restarts the loop with the updated count.
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
									continue;
								}

								// A fresh contract is built on every attempt, so a retry after a
								// transport failure starts from the same argument values.
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder objectData=new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder();
								
								// Only supplied values are copied. For example, null for
								// dCarrierOffsetX and 2.5 for dOffsetX send a contract whose
								// CarrierOffsetX keeps its contract default and whose OffsetX is
								// 2.5.
								if(dCarrierOffsetX.HasValue)
								{
									objectData.CarrierOffsetX=dCarrierOffsetX.Value;
                                }
								
								if(dCarrierOffsetY.HasValue)
								{
									objectData.CarrierOffsetY=dCarrierOffsetY.Value;
                                }
								
								if(nStartTrack.HasValue)
								{
									objectData.StartTrack=nStartTrack.Value;
                                }
								
								if(bFixed.HasValue)
								{
									objectData.Fixed=bFixed.Value;
                                }
								
								if(dOffsetX.HasValue)
								{
									objectData.OffsetX=dOffsetX.Value;
                                }
								
								if(dOffsetY.HasValue)
								{
									objectData.OffsetY=dOffsetY.Value;
                                }
								
								if(dOffsetZ.HasValue)
								{
									objectData.OffsetZ=dOffsetZ.Value;
                                }
								
								// The type is sent by OID only. The local proxy for it is resolved
								// later from _fieldTypeId when Type is read.
								if(objType!=null)
								{
									objectData.Type_Long=objType.OID_Long;
                                }
								// LoadData assigns the server OID, registers this proxy in the
								// object cache and fills the fields and carriers from the returned
								// contract.
								LoadData(GetChannel().CreateWithInitialData(objectData));
								
								// A successful call marks the service alive, so later calls skip
								// the liveness probe.
								SessionInstance.IsServiceAlive=true;
								break;
							}
							catch(CommunicationException e)
							{
								// A transport failure goes to the helper, which may change the
								// count or throw; the loop then repeats the whole attempt,
								// including rebuilding objectData.
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(Exception e)
							{
								// Any other exception is logged with the constructor's signature
								// and rethrown. The throw leaves the using block before Commit.
								ProxyLogger.DoLog("TrayFeeder(double? dCarrierOffsetX,double? dCarrierOffsetY,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType): Got exception!",ProxyLogger.LogLevel.Error,e);
								throw;
							}
						}
					}
					trans.Commit();
				}
			}
		}
		
		/// <summary>
		/// Overloaded constructor used to instantiate a new object. This overloaded constructor uses the <see cref="ProxyArch.Session"/> required to connect to the service in the SPI adapter using ChannelFactory.
		/// </summary>
		public TrayFeeder(Nullable<double> dCarrierOffsetX, Nullable<double> dCarrierOffsetY, Nullable<int> nStartTrack, Nullable<bool> bFixed, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<double> dOffsetZ, ProxyBiz.Objects.TrayFeederType objType, ProxyArch.Objects.Session session) : base(session)
		{
			// Same flow as the obsolete overload above, but the session is handed to the base
			// constructor first. SessionInstance, GetChannel and the transaction therefore all use
			// that session.
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("TrayFeeder"))
			{
				if(ProxyLogger.IsDebugEnabled)
				{
					ProxyLogger.DoLog("Starting TrayFeeder(dCarrierOffsetX,dCarrierOffsetY,nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
				}
				using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts=0;
					lock(LockObject)
					{
						while(nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
									continue;
								}

								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder objectData=new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder();
								
								if(dCarrierOffsetX.HasValue)
								{
									objectData.CarrierOffsetX=dCarrierOffsetX.Value;
                                }
								
								if(dCarrierOffsetY.HasValue)
								{
									objectData.CarrierOffsetY=dCarrierOffsetY.Value;
                                }
								
								if(nStartTrack.HasValue)
								{
									objectData.StartTrack=nStartTrack.Value;
                                }
								
								if(bFixed.HasValue)
								{
									objectData.Fixed=bFixed.Value;
                                }
								
								if(dOffsetX.HasValue)
								{
									objectData.OffsetX=dOffsetX.Value;
                                }
								
								if(dOffsetY.HasValue)
								{
									objectData.OffsetY=dOffsetY.Value;
                                }
								
								if(dOffsetZ.HasValue)
								{
									objectData.OffsetZ=dOffsetZ.Value;
                                }
								
								if(objType!=null)
								{
									objectData.Type_Long=objType.OID_Long;
                                }
								LoadData(GetChannel().CreateWithInitialData(objectData));
								
								SessionInstance.IsServiceAlive=true;
								break;
							}
							catch(CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(Exception e)
							{
								ProxyLogger.DoLog("TrayFeeder(double? dCarrierOffsetX,double? dCarrierOffsetY,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session): Got exception!",ProxyLogger.LogLevel.Error,e);
								throw;
							}
						}
					}
					trans.Commit();
				}
			}
		}
		/// <summary>
		/// Creates a feeder from track, fixed flag, offsets and type only. CarrierOffsetX and
		/// CarrierOffsetY are not copied into the contract, so they keep the contract defaults when
		/// sent.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayFeeder(Nullable<int> nStartTrack, Nullable<bool> bFixed, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<double> dOffsetZ, ProxyBiz.Objects.TrayFeederType objType)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("TrayFeeder"))
			{
				if(ProxyLogger.IsDebugEnabled)
				{
					ProxyLogger.DoLog("Starting TrayFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
				}
				using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts=0;
					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// The guard here tests IsServiceAlive alone and does not look at
								// IsInitializing.
								if(!SessionInstance.IsServiceAlive)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
									continue;
								}

								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder objectData=new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder();
								
								if(nStartTrack.HasValue)
								{
									objectData.StartTrack=nStartTrack.Value;
                                }
								
								if(bFixed.HasValue)
								{
									objectData.Fixed=bFixed.Value;
                                }
								
								if(dOffsetX.HasValue)
								{
									objectData.OffsetX=dOffsetX.Value;
                                }
								
								if(dOffsetY.HasValue)
								{
									objectData.OffsetY=dOffsetY.Value;
                                }
								
								if(dOffsetZ.HasValue)
								{
									objectData.OffsetZ=dOffsetZ.Value;
                                }
								
								if(objType!=null)
								{
									objectData.Type_Long=objType.OID_Long;
                                }
								// The contract returned by the service is loaded exactly as in the
								// longer overloads.
								LoadData(GetChannel().CreateWithInitialData(objectData));
								break;
							}
							catch(CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(Exception e)
							{
								ProxyLogger.DoLog("TrayFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType): Got exception!",ProxyLogger.LogLevel.Error,e);
								throw;
							}
						}
					}
					trans.Commit();
				}
			}
		}
		
		/// <summary>
		/// Overloaded constructor used to instantiate a new object. This overloaded constructor uses the <see cref="ProxyArch.Session"/> required to connect to the service in the SPI adapter using ChannelFactory.
		/// </summary>
		public TrayFeeder(Nullable<int> nStartTrack, Nullable<bool> bFixed, Nullable<double> dOffsetX, Nullable<double> dOffsetY, Nullable<double> dOffsetZ, ProxyBiz.Objects.TrayFeederType objType, ProxyArch.Objects.Session session) : base(session)
		{
			// Session-specific form of the shorter overload. The session goes to the base
			// constructor, so the channel and the transaction use it.
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("TrayFeeder"))
			{
				if(ProxyLogger.IsDebugEnabled)
				{
					ProxyLogger.DoLog("Starting TrayFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
				}
				using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts=0;
					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
									continue;
								}

								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder objectData=new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder();
								
								if(nStartTrack.HasValue)
								{
									objectData.StartTrack=nStartTrack.Value;
                                }
								
								if(bFixed.HasValue)
								{
									objectData.Fixed=bFixed.Value;
                                }
								
								if(dOffsetX.HasValue)
								{
									objectData.OffsetX=dOffsetX.Value;
                                }
								
								if(dOffsetY.HasValue)
								{
									objectData.OffsetY=dOffsetY.Value;
                                }
								
								if(dOffsetZ.HasValue)
								{
									objectData.OffsetZ=dOffsetZ.Value;
                                }
								
								if(objType!=null)
								{
									objectData.Type_Long=objType.OID_Long;
                                }
								LoadData(GetChannel().CreateWithInitialData(objectData));
								break;
							}
							catch(CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(Exception e)
							{
								ProxyLogger.DoLog("TrayFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.TrayFeederType objType, ProxyArch.Session session): Got exception!",ProxyLogger.LogLevel.Error,e);
								throw;
							}
						}
					}
					trans.Commit();
				}
			}
		}
        // Public interface method
        public ProxyBiz.Interfaces.IFeederType IFeederType
        {
            // Reads through GetFeederType, which returns TrayFeederType and therefore the lazily
            // resolved Type.
            get
            {
                return GetFeederType();
            }
            // Writes go through PutFeederType, which asks the service to apply the type and then
            // reloads, rather than through the Type setter. Null is passed on and ends up as Type
            // = null.
            set
            {
                PutFeederType(value);
            }
        }
        
        /// <summary>
        /// Returns the TableOwner's instance. This method will return the Board(s) that is assigned to this feeder.
        /// </summary>
        public ProxyBiz.Objects.Table TableOwner
        {
            get
            {
                // Climbs three parent levels. The null-conditional chain yields null if any level
                // is missing, while an ancestor that exists but is not a Table makes the cast
                // throw InvalidCastException.
                return (ProxyBiz.Objects.Table)(object)this.Parent?.Parent?.Parent;
            }
        }
        /// <summary>
        /// The hooks below run after a remote operation has been committed. Those that call
        /// BusinessRuleReload tell the base class that server-side rules may have changed this
        /// object; the bool ones hand back the service's result unchanged.
        /// </summary>
        private bool OnAddTrayReserveBusinessRuleCheck(bool proxyReturn,ProxyBiz.Objects.TrayReserve pReserve,int lLevel,bool bFitReserve)
        {
            BusinessRuleReload(); // Let architecture know object modfiied from the server side (rule execution)
            return proxyReturn;
        }
        private bool OnRemoveTrayReserveBusinessRuleCheck(bool proxyReturn,ProxyBiz.Objects.TrayReserve pReserve)
        {
            BusinessRuleReload(); // Let architecture know object modfiied from the server side (rule execution)
            return proxyReturn;
        }
        private bool OnRemoveTrayReserveFromLevelIndexBusinessRuleCheck(bool proxyReturn,int lIndex,int lLevel)
        {
            BusinessRuleReload(); // Let architecture know object modfiied from the server side (rule execution)
            return proxyReturn;
        }
        private bool OnAssignComponentBusinessRuleCheck(bool proxyReturn,int lLevel,ProxyBiz.Objects.TrayReserve pReserve,ProxyBiz.Objects.Component pComponent)
        {
            BusinessRuleReload(); // Let architecture know object modfiied from the server side (rule execution)
            return proxyReturn;
        }
        /// <summary>
        /// Unlike the other hooks, this one writes the new offsets straight into the fields, with
        /// no RollbackManager entries. RequiresReloadOnRollback registers the object so that a
        /// rollback restores it by reloading from the server.
        /// </summary>
        private void OnSetOffsetBusinessRuleCheck(double dX,double dY,double dZ)
        {
            this._fieldOffsetX=dX;
            this._fieldOffsetY=dY;
            this._fieldOffsetZ=dZ;
            SessionInstance.RequiresReloadOnRollback(this); // Let architecture know object modfiied from the server side (rule execution), reload to get the server version before committing the transaction
        }
        private void OnSetAllFixedBusinessRuleCheck()
        {
            BusinessRuleReload(); // Let architecture know object modfiied from the server side (rule execution)
        }
        private void OnPutFeederTypeBusinessRuleCheck(ProxyBiz.Interfaces.IFeederType pFeederType)
        {
            BusinessRuleReload(); // Let architecture know object modfiied from the server side (rule execution)
        }
        private void OnCopyComponentsBusinessRuleCheck(ProxyBiz.Interfaces.IFeeder sourceFeeder)
        {
            BusinessRuleReload(); // Let architecture know object modfiied from the server side (rule execution)
        }
        private bool OnMoveTrayToLevelBusinessRuleCheck(bool proxyReturn,ProxyBiz.Objects.TrayReserve trayReserve,int nToLevel)
        {
            BusinessRuleReload(); // Let architecture know object modfiied from the server side (rule execution)
            return proxyReturn;
        }
        private bool OnAddTrayReserve2BusinessRuleCheck(bool proxyReturn,ProxyBiz.Objects.TrayReserveType trayReserveType,int nLevel,bool bFitReserve)
        {
            BusinessRuleReload(); // Let architecture know object modfiied from the server side (rule execution)
            return proxyReturn;
        }
        // Delegation methods

        public ProxyBiz.Interfaces.IFeederType GetFeederType()
        {
            // Returns the typed Type property as the interface, so a read here can resolve the
            // type proxy from _fieldTypeId.
            return this.TrayFeederType;
        }
        // Package specific constructors (used by Proxy framework - not to be called directly by client implementations)
        void IDeserializationCallback.OnDeserialization(object sender)
		{
			// A deserialized object has no live session yet, so it is attached to the session
			// reserved for deserialization. The cache registration below depends on _session being
			// set.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			//If the object has been deserialized and it is a referenced resource object, then add it to the cache.
			if(_session != null && IsResourceObject)
			{
				//Resource with OID should be available in the cache, resource without OID gets updated based on updated notification.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent links are restored last, after the session and the cache entry are in place.
			SetParentsAfterDeserialization();
		}
		/// <summary>
		/// Asks the service to create a feeder with server defaults and loads the returned
		/// contract. Here Commit sits inside the lock, so the transaction is committed before
		/// LockObject is released.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayFeeder(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayFeeder()
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("TrayFeeder()"))
			{
				using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts=0;
					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
									continue;
								}

								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive=true;
								break;
							}
							catch(CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(Exception e)
							{
								ProxyLogger.DoLog("TrayFeeder(): Got exception!",ProxyLogger.LogLevel.Error,e);
								throw;
							}
						}
						trans.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Creates a feeder from a feeder type. Only the type's OID is sent through Create_Long,
		/// and the server builds the feeder from it. The transaction, retry limit and liveness
		/// flags use initObj.SessionInstance, while GetChannel uses this object's SessionInstance.
		/// A null initObj throws NullReferenceException when the scope is built, before any server
		/// call.
		/// </summary>
		public TrayFeeder(ProxyBiz.Objects.TrayFeederType initObj)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("TrayFeeder(ProxyBiz.TrayFeederType initObj)"))
			{
				using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(initObj.SessionInstance))
				{
					int nNumberOfRetryAttempts=0;
					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < initObj.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance,ref nNumberOfRetryAttempts);
									continue;
								}

								LoadData(GetChannel().Create_Long(initObj.OID_Long));
								initObj.SessionInstance.IsServiceAlive=true;
								break;
							}
							catch(CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,initObj.SessionInstance);
							}
							catch(SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,initObj.SessionInstance);
							}
							catch(Exception e)
							{
								ProxyLogger.DoLog("TrayFeeder(ProxyBiz.TrayFeederType initObj): Got exception!",ProxyLogger.LogLevel.Error,e);
								throw;
							}
						}
						trans.Commit();
					}
				}
			}
		}
		/// <summary>
		/// Same as the parameterless constructor, but the session is passed to the base class first
		/// and is used for the channel, the retries and the transaction.
		/// </summary>
		public TrayFeeder(ProxyArch.Objects.Session session) : base(session)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("TrayFeeder(ProxyArch.Session session)"))
			{
				using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts=0;
					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
									continue;
								}

								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive=true;
								break;
							}
							catch(CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(Exception e)
							{
								ProxyLogger.DoLog("TrayFeeder(ProxyArch.Session session): Got exception!",ProxyLogger.LogLevel.Error,e);
								throw;
							}
						}
						trans.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Session-specific form of the initObj constructor. Here the transaction, the retry limit
		/// and the liveness flags use this object's session instead of initObj's.
		/// </summary>
		public TrayFeeder(ProxyBiz.Objects.TrayFeederType initObj, ProxyArch.Objects.Session session) : base(session)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("TrayFeeder(ProxyBiz.TrayFeederType initObj, ProxyArch.Session session)"))
			{
				using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int nNumberOfRetryAttempts=0;
					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
									continue;
								}

								LoadData(GetChannel().Create_Long(initObj.OID_Long));
								SessionInstance.IsServiceAlive=true;
								break;
							}
							catch(CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(Exception e)
							{
								ProxyLogger.DoLog("TrayFeeder(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!",ProxyLogger.LogLevel.Error,e);
								throw;
							}
						}
						trans.Commit();
					}
				}
			}
		}

		// Resource constructor
		internal TrayFeeder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session)
		{
			// Builds a proxy from a contract already in hand, with no channel call. The parent is
			// set first, LoadData then fills the object, and finally the object is registered in
			// the parent server object's sub-object cache.
			SetParent(parent, false, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
		internal TrayFeeder(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			// Same as the constructor above, plus an association id. _aid is set after LoadData
			// and is later sent by OnUpdatedAssociation.
			SetParent(parent, false, true); // For subobject connect to parent
			LoadData(data);
			this._aid=aid;
			AddToServerObjectSubObjectCache(parent);
		}
		// Constructor based on create notification (Subobject)
 		internal TrayFeeder(ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
        {
			// Builds a proxy from a server create notification. Bundled update packets are applied
			// before the carrier list exists, which works because ProcessUpdateNotification never
			// touches _fieldCarriers.
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.TrayFeeder);
			// Process packets that are part of Create notification (Initializations)
			if(notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// This path never calls LoadData, so the carrier list starts empty here with all five
			// handlers wired.
			_fieldCarriers=new ProxyArch.Collections.ListProxy<ProxyBiz.Objects.Carrier>(SessionInstance, this, ProxyTypes.AssociationId.TrayFeeder_m_spCarriers,false,false);
			_fieldCarriers.ListAdding+=OnCarriersAdding;
			_fieldCarriers.ListRemoving+=OnCarriersRemoving;
			_fieldCarriers.ListClearing+=OnCarriersClearing;
			_fieldCarriers.ListSwapping+=OnCarriersSwapping;
			_fieldCarriers.ListMoving+=OnCarriersMoving;
			IsLoaded=true; // Sub Object creation on server side won't clear all the child that has already been loaded. So dont need to Reload from Proxy.
			AddToServerObjectSubObjectCache(parent);
		}

		// Constructor for new object creation ( Subobject) 
		internal TrayFeeder(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			// Builds a new sub-object proxy with no channel call in this body. Fields keep their
			// defaults and the carrier list starts empty with handlers wired.
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.TrayFeeder);
			_fieldCarriers=new ProxyArch.Collections.ListProxy<ProxyBiz.Objects.Carrier>(SessionInstance, this, ProxyTypes.AssociationId.TrayFeeder_m_spCarriers,false,false);
			_fieldCarriers.ListAdding+=OnCarriersAdding;
			_fieldCarriers.ListRemoving+=OnCarriersRemoving;
			_fieldCarriers.ListClearing+=OnCarriersClearing;
			_fieldCarriers.ListSwapping+=OnCarriersSwapping;
			_fieldCarriers.ListMoving+=OnCarriersMoving;
			this._aid=aid;
			IsLoaded=true; // Sub Object creation on server side won't clear all the child that has already been loaded. So dont need to Reload from Proxy.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Calls service method to reload the object from the server. If this object is not in the server, then an exception will be thrown.
		/// </summary>
		public override void Reload()
		{
			// Fetches the current contract by OID, parent id and server object id and loads it. No
			// TransactionScope is used because nothing is written to the server. For a resource
			// object that is already loaded, LoadData returns at once, so the fetched data is not
			// applied.
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload"))
			{
				int nNumberOfRetryAttempts=0;
				lock(LockObject)
				{
					while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
								continue;
							}
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder objectData=GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(objectData);
							SessionInstance.IsServiceAlive=true;
							break;
						}
						catch (CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
						}
						catch(SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
						}
						catch(Exception e)
						{
							ProxyLogger.DoLog("TrayFeeder.Reload(): Got exception!",ProxyLogger.LogLevel.Error,e);
							throw;
						}
					}
				}
			}
		}
		// Wrapper LoadData used to convert generic data contract to specific data contract.
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Any other contract type is ignored without error, because the as-cast yields null.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder foundData=data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder;
			if(foundData != null)
			{
				LoadData(foundData); // Load object with specific data contract
			}
		}

		// Load Object data with data contract received from server
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder data)
		{
			// Copies a contract into this proxy under LockObject. IsLoaded is false during the
			// copy and set true only at the end, so an exception part way through leaves the
			// object marked as not loaded.
			lock(LockObject)
			{
				ProxyLogger.DoLog("Loading TrayFeeder with OID: {0}",data.OID_Long);
				// Check if the resource object is already loaded. If so then skip loading that again.
				if(IsLoaded && IsResourceObject) {return;}
				IsLoaded=false;
				// Negative OIDs that appear in MapOids are replaced by their mapped value before
				// SetOid. For example, -5 mapped to 1234 makes both the contract and this proxy
				// use 1234.
				if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				base.LoadData(data); // Call base class LoadData to take care of base class members. 
				// Add it in the store so that local store is updated after the operation.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long,this);
				
				// Stuff from the generated services code
				this._fieldStartTrack=data.StartTrack;
				this._fieldFixed=data.Fixed;
				this._fieldOffsetX=data.OffsetX;
				this._fieldOffsetY=data.OffsetY;
				this._fieldCarrierOffsetX=data.CarrierOffsetX;
				this._fieldOffsetZ=data.OffsetZ;
				this._fieldCarrierOffsetY=data.CarrierOffsetY;
				// The species arrives as an int and is cast to the enum without a range check, so
				// an unknown number is kept as an undefined enum value.
				this._fieldSpecies=(ProxyBiz.Types.FeederSpecies)data.Species_Int;
				// For resource objects set the property only if it has not been loaded previously. resources should not be dirty.
				if(_fieldCarriers == null)
				{
					// On the first load the list is created here. Resource feeders get a list with
					// no association id and none of this class's handlers, so carrier edits on
					// them are not forwarded by this class.
					if(IsResourceObject)
					{
						_fieldCarriers=new ProxyArch.Collections.ListProxy<ProxyBiz.Objects.Carrier>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldCarriers=new ProxyArch.Collections.ListProxy<ProxyBiz.Objects.Carrier>(SessionInstance, this, ProxyTypes.AssociationId.TrayFeeder_m_spCarriers, false, false);
						_fieldCarriers.ListAdding+=OnCarriersAdding;
						_fieldCarriers.ListRemoving+=OnCarriersRemoving;
						_fieldCarriers.ListClearing+=OnCarriersClearing;
						_fieldCarriers.ListSwapping+=OnCarriersSwapping;
						_fieldCarriers.ListMoving+=OnCarriersMoving;
					}
					// A null carrier collection on the first load leaves the new list empty.
					if(data.Carriers != null)
					{
						//Setting all the items to the list
						foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier itemData in data.Carriers)
						{
							// Each carrier contract becomes a proxy through GetOrCreateNonserver,
							// which is given the list and association id, and is appended in
							// server order.
							ProxyBiz.Objects.Carrier carrier = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier,ProxyBiz.Objects.Carrier>(SessionInstance,itemData, _fieldCarriers, ProxyTypes.AssociationId.TrayFeeder_m_spCarriers, false);
							_fieldCarriers.AddInternal(carrier);
						}
					}
				}
				else if(data.Carriers != null)
				{
					// Call sync which removes all items from the the list which are not available in the dataList.
					
					// First Create/SynUpdate all the items.
					Dictionary<long,ProxyBiz.Objects.Carrier> oldItems = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier,ProxyBiz.Objects.Carrier>(_fieldCarriers,data.Carriers);
					// Later loads reconcile rather than rebuild: oldItems maps a position in
					// data.Carriers to an existing proxy. With three incoming carriers and keys 0
					// and 2, positions 0 and 2 reuse and reload their proxies, position 1 gets a
					// new one, and SyncInternal receives the three in that order.
					List<ProxyBiz.Objects.Carrier> ListRes_Carriers = new List<ProxyBiz.Objects.Carrier>(data.Carriers.Count);
					
					int asidx=0;
					foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier itemData in data.Carriers)
					{
						ProxyBiz.Objects.Carrier child = null;
						if(oldItems.ContainsKey(asidx))
						{
							child = oldItems[asidx];
							child.LoadData(itemData);
						}
						else
						{
							child = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier,ProxyBiz.Objects.Carrier>(SessionInstance,itemData, _fieldCarriers, ProxyTypes.AssociationId.TrayFeeder_m_spCarriers, false);
						}
						ListRes_Carriers.Add(child);
						asidx++;
					}
					_fieldCarriers.SyncInternal(ListRes_Carriers);
				}
				else
				{
					// If the list already exists and the contract has no carrier collection, the
					// existing list is emptied.
					_fieldCarriers.ClearInternal();
				}
				// The coupler takes the new OID and the cached proxy is dropped, so the next Type
				// read resolves the possibly changed reference.
				_fieldTypeId.SetOID(data.Type_Long, SessionInstance);
				this._fieldType=null; // This will fetch the updated data from server when used

				//For resource objects We will register the local store.
				if(this.IsResourceObject)
				{
					// Resource objects are registered in the static cache on every full load,
					// after the fields are filled.
					SessionInstance.ObjectCache.AddStaticNonServer(
						this.OID_Long,this);
				}
				// Updating the object type in proxy with data contracts type
				UpdateObjectType(ProxyTypes.ObjectType.TrayFeeder);
				// OnLoadDataComplete runs before IsLoaded is set, so it still sees the object as
				// loading.
				OnLoadDataComplete(data);
				IsLoaded=true;
			}
		}

		// List delegates for collection properties
		private long OnCarriersAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			// Carrier list handlers forward one list edit each to the service in its own
			// TransactionScope and always return -1. They have no retry loop, so a communication
			// exception goes straight back to the list operation and Commit is skipped.
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCarriersAdding"))
			{long result = -1;
				using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					// The item is passed to ValidateObjectSessionInstances before any server call.
					ValidateObjectSessionInstances(args.Item);
					lock(LockObject)
					{
						// The item is cast to Carrier for its OID; an item of any other type
						// throws InvalidCastException.
						GetChannel().CarriersAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((ProxyBiz.Objects.Carrier)args.Item).OID_Long);
					}
					trans.Commit();
				}
				return result;
				}
		}
		private long OnCarriersRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCarriersRemoving"))
			{long result = -1;
				using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					lock(LockObject)
					{
						// The index is read from Carriers when the event runs. It is the carrier's
						// position only if the handler runs before the list removes the item;
						// otherwise IndexOf returns -1.
						GetChannel().CarriersRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Carriers.IndexOf((ProxyBiz.Objects.Carrier)args.Item));
					}
					trans.Commit();
				}
				return result;
				}
		}
		private long OnCarriersClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCarriersClearing"))
			{long result = -1;
				using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					lock(LockObject)
					{
						// The clear is sent with only the feeder's ids; no per-item calls are
						// made.
						GetChannel().CarriersClear_Long(OID_Long, ParentId_Long, ServerObjectId);
					}
					trans.Commit();
				}
				return result;
				}
		}
		private long OnCarriersSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCarriersSwapping"))
			{long result = -1;
				using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					lock(LockObject)
					{
						// Value1 and Value2 come from the list's change arguments and are sent
						// unchanged as the two positions to exchange.
						GetChannel().CarriersSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
					}
					trans.Commit();
				}
				return result;
				}
		}
		private long OnCarriersMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnCarriersMoving"))
			{long result = -1;
				using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					lock(LockObject)
					{
						// As with swapping, both positions come from the change arguments and
						// reach the service unchanged.
						GetChannel().CarriersMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
					}
					trans.Commit();
				}
				return result;
				}
		}

		/// <summary>
		/// Link to a list of waffle pack/matrix tray carriers.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Link to a list of waffle pack/matrix tray carriers.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.CollectionType("Carrier",ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key,1,ProxyTypes.ObjectStereotype.Object,ProxyTypes.PropertyId.CarrierCollection_Token1)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		public ProxyArch.Collections.ListProxy<ProxyBiz.Objects.Carrier> Carriers
		{
			// There is no setter. The list object is created in LoadData or a sub-object
			// constructor and never replaced afterwards; callers edit its contents, which the
			// handlers forward.
			get { return _fieldCarriers; }
		}

		/// <summary>
		/// Where first track feeder will begin at (0 for empty).
		/// </summary>
		[ProxyArch.Attributes.Documentation("Where first track feeder will begin at (0 for empty).")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[DefaultValue(0)]
		public int StartTrack
		{
			get
			{
				return _fieldStartTrack;
			}
			set
			{
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int StartTrack"))
				{
					// Setting the current value returns early with no server call, no transaction
					// and no rollback record.
					if(_fieldStartTrack.Equals(value))
					{
						return;
					}
					using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int nNumberOfRetryAttempts=0;
						lock(LockObject)
						{
							while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
										continue;
									}
									// The service call comes first, then the old value is recorded
									// with RollbackManager, then the field changes. If the call
									// throws, the field and the rollback log stay as they were.
									GetChannel().set_StartTrack_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldStartTrack, ProxyTypes.PropertyId.TrayFeeder_StartTrack, this);
									this._fieldStartTrack = value;
									SessionInstance.IsServiceAlive=true;
									break;
								}
								catch(CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(Exception e)
								{
									// Only exceptions other than the two transport types reach
									// here; they are logged and rethrown before Commit.
									ProxyLogger.DoLog("TrayFeeder:int StartTrack: Got exception!",ProxyLogger.LogLevel.Error,e);
									throw;
								}
							}
						}
						trans.Commit();
					}
				}
			}
		}

		/// <summary>
		/// If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.
		/// </summary>
		[ProxyArch.Attributes.Documentation("If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[DefaultValue(false)]
		public bool Fixed
		{
			get
			{
				return _fieldFixed;
			}
			set
			{
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool Fixed"))
				{
					// Same pattern as StartTrack: an unchanged flag makes no server call.
					if(_fieldFixed.Equals(value))
					{
						return;
					}
					using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int nNumberOfRetryAttempts=0;
						lock(LockObject)
						{
							while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
										continue;
									}
									// Server first, rollback record second, field last, so a
									// failed call leaves the flag untouched.
									GetChannel().set_Fixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldFixed, ProxyTypes.PropertyId.TrayFeeder_Fixed, this);
									this._fieldFixed = value;
									SessionInstance.IsServiceAlive=true;
									break;
								}
								catch(CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(Exception e)
								{
									ProxyLogger.DoLog("TrayFeeder:bool Fixed: Got exception!",ProxyLogger.LogLevel.Error,e);
									throw;
								}
							}
						}
						trans.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[DefaultValue(0)]
		public double OffsetX
		{
			get
			{
				return _fieldOffsetX;
			}
			set
			{
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetX"))
				{
					// double.Equals treats 0.0 and -0.0 as equal and NaN as equal to NaN, so
					// changing 0.0 to -0.0 or writing NaN twice makes no server call.
					if(_fieldOffsetX.Equals(value))
					{
						return;
					}
					using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int nNumberOfRetryAttempts=0;
						lock(LockObject)
						{
							while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
										continue;
									}
									// The previous OffsetX is recorded only after the service
									// accepts the new one; Undo later uses that record.
									GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetX, ProxyTypes.PropertyId.TrayFeeder_OffsetX, this);
									this._fieldOffsetX = value;
									SessionInstance.IsServiceAlive=true;
									break;
								}
								catch(CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(Exception e)
								{
									ProxyLogger.DoLog("TrayFeeder:double OffsetX: Got exception!",ProxyLogger.LogLevel.Error,e);
									throw;
								}
							}
						}
						trans.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[DefaultValue(0)]
		public double OffsetY
		{
			get
			{
				return _fieldOffsetY;
			}
			set
			{
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetY"))
				{
					// Same equality rule as OffsetX applies to this double.
					if(_fieldOffsetY.Equals(value))
					{
						return;
					}
					using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int nNumberOfRetryAttempts=0;
						lock(LockObject)
						{
							while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
										continue;
									}
									// As in OffsetX, a failed call leaves both the field and the
									// rollback log unchanged.
									GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetY, ProxyTypes.PropertyId.TrayFeeder_OffsetY, this);
									this._fieldOffsetY = value;
									SessionInstance.IsServiceAlive=true;
									break;
								}
								catch(CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(Exception e)
								{
									ProxyLogger.DoLog("TrayFeeder:double OffsetY: Got exception!",ProxyLogger.LogLevel.Error,e);
									throw;
								}
							}
						}
						trans.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Additional carrier offset in X direction
		/// </summary>
		[ProxyArch.Attributes.Documentation("Additional carrier offset in X direction")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[DefaultValue(0)]
		public double CarrierOffsetX
		{
			get
			{
				return _fieldCarrierOffsetX;
			}
			set
			{
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double CarrierOffsetX"))
				{
					if(_fieldCarrierOffsetX.Equals(value))
					{
						return;
					}
					using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int nNumberOfRetryAttempts=0;
						lock(LockObject)
						{
							while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
										continue;
									}
									// Sets only the carrier X offset. OnSetOffsetBusinessRuleCheck
									// writes OffsetX, OffsetY and OffsetZ but not this field.
									GetChannel().set_CarrierOffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldCarrierOffsetX, ProxyTypes.PropertyId.TrayFeeder_CarrierOffsetX, this);
									this._fieldCarrierOffsetX = value;
									SessionInstance.IsServiceAlive=true;
									break;
								}
								catch(CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(Exception e)
								{
									ProxyLogger.DoLog("TrayFeeder:double CarrierOffsetX: Got exception!",ProxyLogger.LogLevel.Error,e);
									throw;
								}
							}
						}
						trans.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Offset Z vector relative to the parent object.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Offset Z vector relative to the parent object.")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[DefaultValue(0)]
		public double OffsetZ
		{
			get
			{
				return _fieldOffsetZ;
			}
			set
			{
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double OffsetZ"))
				{
					if(_fieldOffsetZ.Equals(value))
					{
						return;
					}
					using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int nNumberOfRetryAttempts=0;
						lock(LockObject)
						{
							while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
										continue;
									}
									// A value set here can later be overwritten without a rollback
									// record by SetOffset, which writes the field directly.
									GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetZ, ProxyTypes.PropertyId.TrayFeeder_OffsetZ, this);
									this._fieldOffsetZ = value;
									SessionInstance.IsServiceAlive=true;
									break;
								}
								catch(CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(Exception e)
								{
									ProxyLogger.DoLog("TrayFeeder:double OffsetZ: Got exception!",ProxyLogger.LogLevel.Error,e);
									throw;
								}
							}
						}
						trans.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Additional carrier offset in Y direction
		/// </summary>
		[ProxyArch.Attributes.Documentation("Additional carrier offset in Y direction")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[DefaultValue(0)]
		public double CarrierOffsetY
		{
			get
			{
				return _fieldCarrierOffsetY;
			}
			set
			{
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double CarrierOffsetY"))
				{
					if(_fieldCarrierOffsetY.Equals(value))
					{
						return;
					}
					using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int nNumberOfRetryAttempts=0;
						lock(LockObject)
						{
							while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
										continue;
									}
									// Last of the primitive setters; the retry, rollback and
									// commit steps match those above.
									GetChannel().set_CarrierOffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldCarrierOffsetY, ProxyTypes.PropertyId.TrayFeeder_CarrierOffsetY, this);
									this._fieldCarrierOffsetY = value;
									SessionInstance.IsServiceAlive=true;
									break;
								}
								catch(CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(Exception e)
								{
									ProxyLogger.DoLog("TrayFeeder:double CarrierOffsetY: Got exception!",ProxyLogger.LogLevel.Error,e);
									throw;
								}
							}
						}
						trans.Commit();
					}
				}
			}
		}

		/// <summary>
		/// Read-only.  Categorization of feeder types that subdivides SubClass.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[DefaultValue(ProxyBiz.Types.FeederSpecies.Tray)]
		public ProxyBiz.Types.FeederSpecies Species { get { return _fieldSpecies; } }

		/// <summary>
		/// Gets or sets the <see cref="TrayFeederType"/> model underlying data value.
		/// </summary>
		[ProxyArch.Attributes.Model(false)] public ProxyBiz.Objects.TrayFeederType TrayFeederType { get { return Type; } set { Type=value; } }

		/// <summary>
		/// Gets or sets the <see cref="ProxyBiz.Objects.TrayFeederType"/> underlying data value.
		/// Specific Feeder type used to obtain additional information about the feeder, such as
		/// capacity and default offset values.  If Optional SubClass is null then FeederInfo.
		/// desn't provide the SubClass information.  If Mandatory, then SubClass exists.
		/// </summary>
		/// <value>A <see cref="ProxyBiz.Objects.TrayFeederType"/> object, containing the <see cref="ProxyBiz.Objects.TrayFeederType"/> model underlying data value.</value>
		[ProxyArch.Attributes.Model(true)] public ProxyBiz.Objects.TrayFeederType Type
		{
			get
			{
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.TrayFeederType Type"))
				{
					try
					{
						// The proxy is resolved from the coupler on the first read after a load,
						// and only when _fieldTypeId reports IsLoaded; otherwise this returns
						// null. The result stays cached in _fieldType until the next LoadData,
						// Undo or set.
						if(_fieldType == null && _fieldTypeId.IsLoaded) _fieldType=(ProxyBiz.Objects.TrayFeederType)ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.TrayFeederType>(SessionInstance,_fieldTypeId);
						return _fieldType;
					}
					catch(Exception e)
					{
						ProxyLogger.DoLog("TrayFeeder:ProxyBiz.TrayFeederType Type: Got exception!",ProxyLogger.LogLevel.Error,e);
						throw;
					}
				}
			}
			set
			{
				using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.TrayFeederType Type"))
				{
					// Skips the call when value equals the cached proxy, or when no type is
					// referenced and null is requested. If the coupler is loaded but _fieldType
					// has not been resolved yet, the call goes to the server even for the same
					// type.
					if((_fieldType != null && _fieldType.Equals(value))
						|| (!_fieldTypeId.IsLoaded && value == null)) return;
					// The check runs before the transaction starts and also receives null when the
					// type is being cleared.
					ValidateObjectSessionInstances(value);
					using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int nNumberOfRetryAttempts=0;
						lock(LockObject)
						{
							while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
										continue;
									}

									// Setting a type sends its OID through set_TypeRef_Long;
									// clearing uses set_Type_Long with null and stores 0 in the
									// coupler. In both branches the coupler is updated before
									// RollbackManager records the previous cached proxy.
									if(value != null)
									{
										GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										_fieldTypeId.SetOID(value.OID_Long, SessionInstance);
										RollbackManager.Set(this._fieldType, ProxyTypes.PropertyId.TrayFeeder_Type, this);
										this._fieldType =  value;
									}
									else
									{
										this.GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId,null);
										_fieldTypeId.SetOID(0, SessionInstance);
										RollbackManager.Set(this._fieldType, ProxyTypes.PropertyId.TrayFeeder_Type, this);
										this._fieldType =  null;
									}
									SessionInstance.IsServiceAlive=true;
									break;
								}
								catch(CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(Exception e)
								{
									ProxyLogger.DoLog("TrayFeeder:ProxyBiz.TrayFeederType Type: Got exception!",ProxyLogger.LogLevel.Error,e);
									throw;
								}
							}
						}
						trans.Commit();
					}
				}
			}
		}

		// Methods

		/// <summary>
		/// Add <see cref="TrayReserve"/> item with Pocket Level and Fit Reserve where
		/// type set of Reserve Objects (set by this function.
		/// </summary>
		public bool AddTrayReserve(ProxyBiz.Objects.TrayReserve pReserve, int lLevel, bool bFitReserve)
		{
			// The methods below follow one pattern: arguments are copied to locals, object
			// arguments become nullable OIDs (null for a null object), the call runs in the retry
			// loop inside a TransactionScope, and the matching hook runs after Commit. Only
			// transport exceptions are handled in the loop; others reach the outer catch, which
			// logs and rethrows.
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("AddTrayReserve_Long"))
			{
				try
				{
					long? iLOid_pReserve = pReserve == null ? null : new long?(pReserve.OID_Long);
					int l_lLevel = lLevel;
					bool l_bFitReserve = bFitReserve;
					// Stays false if the loop ends without a successful call, and that false is
					// what the method returns.
					bool proxyReturn=false;
					using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int nNumberOfRetryAttempts=0;
						lock(LockObject)
						{
							while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
										continue;
									}
									proxyReturn=GetChannel().AddTrayReserve_Long(OID_Long, ParentId_Long, ServerObjectId, iLOid_pReserve, l_lLevel, l_bFitReserve);
									
									SessionInstance.IsServiceAlive=true;
									break;
								}
								catch(CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
							}
						}
						trans.Commit();
					}
					// The hook runs after the transaction has been committed and disposed, and it
					// reloads the object whatever the service returned.
					proxyReturn=OnAddTrayReserveBusinessRuleCheck(proxyReturn,pReserve,lLevel,bFitReserve);
					return proxyReturn;
				}
				catch(Exception e)
				{
					ProxyLogger.DoLog("TrayFeeder.AddTrayReserve(): Got exception!",ProxyLogger.LogLevel.Error,e);
					throw;
				}
			}
		}

		/// <summary>
		/// Remove <see cref="TrayReserve"/> item.
		/// </summary>
		public bool RemoveTrayReserve(ProxyBiz.Objects.TrayReserve pReserve)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("RemoveTrayReserve_Long"))
			{
				try
				{
					// A null pReserve is sent as a null OID.
					long? iLOid_pReserve = pReserve == null ? null : new long?(pReserve.OID_Long);
					bool proxyReturn=false;
					using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int nNumberOfRetryAttempts=0;
						lock(LockObject)
						{
							while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
										continue;
									}
									proxyReturn=GetChannel().RemoveTrayReserve_Long(OID_Long, ParentId_Long, ServerObjectId, iLOid_pReserve);
									
									SessionInstance.IsServiceAlive=true;
									break;
								}
								catch(CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
							}
						}
						trans.Commit();
					}
					// The reload happens even when the service reports false.
					proxyReturn=OnRemoveTrayReserveBusinessRuleCheck(proxyReturn,pReserve);
					return proxyReturn;
				}
				catch(Exception e)
				{
					ProxyLogger.DoLog("TrayFeeder.RemoveTrayReserve(): Got exception!",ProxyLogger.LogLevel.Error,e);
					throw;
				}
			}
		}

		/// <summary>
		/// Remove <see cref="TrayReserve"/> where index index in collection of tray
		/// reserve objects and Pocket Level is Level. This results in the removal of the index
		/// tray reserve object in the collection for a particular Reserve Pocket Level.
		/// The order of the the collection isn't changed as a collection is an ordered set and 
		/// the first object is even one index (1) and not zero as one might think.
		/// </summary>
		public bool RemoveTrayReserveFromLevelIndex(int lIndex, int lLevel)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("RemoveTrayReserveFromLevelIndex_Long"))
			{
				try
				{
					// Index and level are sent unchanged; the client makes no range check, so any
					// int, including a negative one, reaches the service.
					int l_lIndex = lIndex;
					int l_lLevel = lLevel;
					bool proxyReturn=false;
					using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int nNumberOfRetryAttempts=0;
						lock(LockObject)
						{
							while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
										continue;
									}
									proxyReturn=GetChannel().RemoveTrayReserveFromLevelIndex_Long(OID_Long, ParentId_Long, ServerObjectId, l_lIndex, l_lLevel);
									
									SessionInstance.IsServiceAlive=true;
									break;
								}
								catch(CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
							}
						}
						trans.Commit();
					}
					proxyReturn=OnRemoveTrayReserveFromLevelIndexBusinessRuleCheck(proxyReturn,lIndex,lLevel);
					return proxyReturn;
				}
				catch(Exception e)
				{
					ProxyLogger.DoLog("TrayFeeder.RemoveTrayReserveFromLevelIndex(): Got exception!",ProxyLogger.LogLevel.Error,e);
					throw;
				}
			}
		}

		/// <summary>
		/// Assign a <see cref="TrayReserve"/> and <see cref="Component"/>
		/// object at a particular Level. To remove a <see cref="Component"/> from a <see cref="TrayReserve"/>
		/// pass in Nothing  (VB) or null (C#) for pComponent.
		/// 
		/// This function assigns TrayReserve object to a particular Feeder Track
		/// (pReserve = Nothing would remove the reserve from a track.)
		/// </summary>
		public bool AssignComponent(int lLevel, ProxyBiz.Objects.TrayReserve pReserve, ProxyBiz.Objects.Component pComponent)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("AssignComponent_Long"))
			{
				try
				{
					int l_lLevel = lLevel;
					// Either object may be null and is then sent as a null OID.
					long? iLOid_pReserve = pReserve == null ? null : new long?(pReserve.OID_Long);
					long? iLOid_pComponent = pComponent == null ? null : new long?(pComponent.OID_Long);
					bool proxyReturn=false;
					using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int nNumberOfRetryAttempts=0;
						lock(LockObject)
						{
							while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
										continue;
									}
									proxyReturn=GetChannel().AssignComponent_Long(OID_Long, ParentId_Long, ServerObjectId, l_lLevel, iLOid_pReserve, iLOid_pComponent);
									
									SessionInstance.IsServiceAlive=true;
									break;
								}
								catch(CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
							}
						}
						trans.Commit();
					}
					proxyReturn=OnAssignComponentBusinessRuleCheck(proxyReturn,lLevel,pReserve,pComponent);
					return proxyReturn;
				}
				catch(Exception e)
				{
					ProxyLogger.DoLog("TrayFeeder.AssignComponent(): Got exception!",ProxyLogger.LogLevel.Error,e);
					throw;
				}
			}
		}

		/// <summary>
		/// Retrieves the overall offset of this object with respect to the
		/// parent object. The offset values have the same units as the
		/// parent object. I.e., a <see cref="ProxyBiz.Business.Interfaces.Belt"/> parent object will return
		/// values in meters and a <see cref="ProxyBiz.Business.Interfaces.Table"/> parent object will
		/// return values in milli-meters.
		/// </summary>
		public void GetOffset(out double pdX, out double pdY, out double pdZ)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetOffset_Long"))
			{
				try
				{
					// This is a read-only query, with no TransactionScope and no hook. C# requires
					// the out parameters to be assigned on every normal return; zeroing them first
					// also leaves 0, 0, 0 if the loop ends without a successful call.
					double l_pdX=0;
				    double l_pdY=0;
				    double l_pdZ=0;
				    pdX=0;
				    pdY=0;
				    pdZ=0;
				    int nNumberOfRetryAttempts=0;
					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
									continue;
								}
								GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out l_pdX, out l_pdY, out l_pdZ);
								
								SessionInstance.IsServiceAlive=true;
								break;
							}
							catch(CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
						}
					}
				    // The results are copied to the out parameters only after the lock has been
				    // released.
				    pdX=l_pdX;
				    pdY=l_pdY;
				    pdZ=l_pdZ;
				}
				catch(Exception e)
				{
					ProxyLogger.DoLog("TrayFeeder.GetOffset(): Got exception!",ProxyLogger.LogLevel.Error,e);
					throw;
				}
			}
		}

		/// <summary>
		/// Sets the overall offset of this object with respect to the
		/// parent object. The offset values have the same units as the
		/// parent object. I.e., a <see cref="ProxyBiz.Business.Interfaces.Belt"/> parent object must
		/// have values in meters and a 'Table' parent object has
		/// units in milli-meters.
		/// </summary>
		public void SetOffset(double dX, double dY, double dZ)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SetOffset_Long"))
			{
				try
				{
					// Sends all three offsets in one call, then OnSetOffsetBusinessRuleCheck
					// writes them into the fields outside the transaction. Because that bypasses
					// the property setters, no per-property rollback entries are made and the
					// setters' equality checks never run.
					double l_dX = dX;
					double l_dY = dY;
					double l_dZ = dZ;
					{
						using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
						{
							int nNumberOfRetryAttempts=0;
							lock(LockObject)
							{
								while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
										{
											ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
											continue;
										}
										GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, l_dX, l_dY, l_dZ);
										
										SessionInstance.IsServiceAlive=true;
										break;
									}
									catch(CommunicationException e)
									{
										ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
									}
									catch(SocketException e)
									{
										ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
									}
								}
							}
							trans.Commit();
						}
					}
					// This runs whenever the loop exits without an exception.
					OnSetOffsetBusinessRuleCheck(dX,dY,dZ);
					
				}
				catch(Exception e)
				{
					ProxyLogger.DoLog("TrayFeeder.SetOffset(): Got exception!",ProxyLogger.LogLevel.Error,e);
					throw;
				}
			}
		}

		/// <summary>
		/// Used to assert that you are aware that the current optimization and placement order has
		/// proven acceptable for the current board features. Changing/replacing feeder type will
		/// clear this flag.
		/// </summary>
		public void SetAllFixed()
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SetAllFixed_Long"))
			{
				try
				{
					{
						// Has no arguments; the reload after the commit is the only way this
						// method changes local state.
						using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
						{
							int nNumberOfRetryAttempts=0;
							lock(LockObject)
							{
								while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
										{
											ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
											continue;
										}
										GetChannel().SetAllFixed_Long(OID_Long, ParentId_Long, ServerObjectId);
										
										SessionInstance.IsServiceAlive=true;
										break;
									}
									catch(CommunicationException e)
									{
										ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
									}
									catch(SocketException e)
									{
										ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
									}
								}
							}
							trans.Commit();
						}
					}
					OnSetAllFixedBusinessRuleCheck();
					
				}
				catch(Exception e)
				{
					ProxyLogger.DoLog("TrayFeeder.SetAllFixed(): Got exception!",ProxyLogger.LogLevel.Error,e);
					throw;
				}
			}
		}

		/// <summary>
		/// Attempt to find and instantiate a <see cref="TrayFeederType"/> object with the 'publicly' available name
		/// attribute value pFeederType.Name. Any optional optional settings defined in 
		/// pFeederType are replicated and applied to 'this' <see cref="TrayFeeder"/> object.
		/// If pFeederType is Nothing (VB) or null (c#) then Assign a null pointer to the Type property.
		/// </summary>
		public void PutFeederType(ProxyBiz.Interfaces.IFeederType pFeederType)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("PutFeederType_Long"))
			{
				try
				{
					// A null type is handled locally by the Type setter, so neither
					// PutFeederType_Long nor the business-rule reload runs for it.
					if(pFeederType == null)
					{
						this.Type = null;
						return;
					}
					// The interface is cast to ObjectBase to get its OID. An implementation that
					// is not an ObjectBase throws InvalidCastException, which the outer catch logs
					// and rethrows.
					long l_pFeederType = ((ProxyArch.BaseClasses.ObjectBase)pFeederType).OID_Long;
					{
						using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
						{
							int nNumberOfRetryAttempts=0;
							lock(LockObject)
							{
								while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
										{
											ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
											continue;
										}
										GetChannel().PutFeederType_Long(OID_Long, ParentId_Long, ServerObjectId, l_pFeederType);
										
										SessionInstance.IsServiceAlive=true;
										break;
									}
									catch(CommunicationException e)
									{
										ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
									}
									catch(SocketException e)
									{
										ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
									}
								}
							}
							trans.Commit();
						}
					}
					// The reload picks up whatever the service changed while applying the type,
					// including the type reference.
					OnPutFeederTypeBusinessRuleCheck(pFeederType);
					
				}
				catch(Exception e)
				{
					ProxyLogger.DoLog("TrayFeeder.PutFeederType(): Got exception!",ProxyLogger.LogLevel.Error,e);
					throw;
				}
			}
		}

		/// <summary>
		/// Given a source feeder, do a programmatic copy of all the Components.
		/// sourceFeeder (<see cref="TrayFeeder"/>). The source feeder object to
		/// copy components from.
		/// </summary>
		public void CopyComponents(ProxyBiz.Interfaces.IFeeder sourceFeeder)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("CopyComponents_Long"))
			{
				try
				{
					// A null sourceFeeder passes the cast as null and then throws
					// NullReferenceException on OID_Long before any server call; the outer catch
					// logs and rethrows it.
					long l_sourceFeeder = ((ProxyArch.BaseClasses.ObjectBase)sourceFeeder).OID_Long;
					{
						using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
						{
							int nNumberOfRetryAttempts=0;
							lock(LockObject)
							{
								while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
								{
									try
									{
										if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
										{
											ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
											continue;
										}
										GetChannel().CopyComponents_Long(OID_Long, ParentId_Long, ServerObjectId, l_sourceFeeder);
										
										SessionInstance.IsServiceAlive=true;
										break;
									}
									catch(CommunicationException e)
									{
										ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
									}
									catch(SocketException e)
									{
										ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
									}
								}
							}
							trans.Commit();
						}
					}
					OnCopyComponentsBusinessRuleCheck(sourceFeeder);
					
				}
				catch(Exception e)
				{
					ProxyLogger.DoLog("TrayFeeder.CopyComponents(): Got exception!",ProxyLogger.LogLevel.Error,e);
					throw;
				}
			}
		}

		/// <summary>
		/// Gets the level identifier of this feeder for the specified <see cref="CarrierType"/>.
		/// </summary>
		public int GetLevel(ProxyBiz.Objects.CarrierType carrierType)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetLevel_Long"))
			{
				try
				{
					// A query with no transaction or reload. It returns 0 if the loop ends without
					// a successful call.
					long? iLOid_carrierType = carrierType == null ? null : new long?(carrierType.OID_Long);
					int proxyReturn=0;
					int nNumberOfRetryAttempts=0;
					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
									continue;
								}
								proxyReturn=GetChannel().GetLevel_Long(OID_Long, ParentId_Long, ServerObjectId, iLOid_carrierType);
								
								SessionInstance.IsServiceAlive=true;
								break;
							}
							catch(CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
						}
					}
					
					return proxyReturn;
				}
				catch(Exception e)
				{
					ProxyLogger.DoLog("TrayFeeder.GetLevel(): Got exception!",ProxyLogger.LogLevel.Error,e);
					throw;
				}
			}
		}

		/// <summary>
		/// Gets the level identifier of this feeder for the specified <see cref="Carrier"/>.
		/// </summary>
		public int GetLevel(ProxyBiz.Objects.Carrier carrier)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetLevel2_Long"))
			{
				try
				{
					// Same as the CarrierType overload, but it calls GetLevel2_Long with a carrier
					// OID. The overload is chosen at compile time by the argument type, so a null
					// literal needs a cast to pick one.
					long? iLOid_carrier = carrier == null ? null : new long?(carrier.OID_Long);
					int proxyReturn=0;
					int nNumberOfRetryAttempts=0;
					lock(LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
									continue;
								}
								proxyReturn=GetChannel().GetLevel2_Long(OID_Long, ParentId_Long, ServerObjectId, iLOid_carrier);
								
								SessionInstance.IsServiceAlive=true;
								break;
							}
							catch(CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
							catch(SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
							}
						}
					}
					
					return proxyReturn;
				}
				catch(Exception e)
				{
					ProxyLogger.DoLog("TrayFeeder.GetLevel2(): Got exception!",ProxyLogger.LogLevel.Error,e);
					throw;
				}
			}
		}

		/// <summary>
		/// Change the level of the pocket of the specified TrayReserve.
		/// 
		/// The two main differences between this function and RemoveTrayReserveFromLevelIndex
		/// are that the internal implementation honors the tray position and that validation checks
		/// can be performed to determine if the tray being moved may actually move.
		/// </summary>
		public bool MoveTrayToLevel(ProxyBiz.Objects.TrayReserve trayReserve, int nToLevel)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("MoveTrayToLevel_Long"))
			{
				try
				{
					// A null trayReserve is sent as a null OID; the level goes unchanged to the
					// service.
					long? iLOid_trayReserve = trayReserve == null ? null : new long?(trayReserve.OID_Long);
					int l_nToLevel = nToLevel;
					bool proxyReturn=false;
					using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int nNumberOfRetryAttempts=0;
						lock(LockObject)
						{
							while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
										continue;
									}
									proxyReturn=GetChannel().MoveTrayToLevel_Long(OID_Long, ParentId_Long, ServerObjectId, iLOid_trayReserve, l_nToLevel);
									
									SessionInstance.IsServiceAlive=true;
									break;
								}
								catch(CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
							}
						}
						trans.Commit();
					}
					// The reload runs whatever the service answered, then that answer is returned.
					proxyReturn=OnMoveTrayToLevelBusinessRuleCheck(proxyReturn,trayReserve,nToLevel);
					return proxyReturn;
				}
				catch(Exception e)
				{
					ProxyLogger.DoLog("TrayFeeder.MoveTrayToLevel(): Got exception!",ProxyLogger.LogLevel.Error,e);
					throw;
				}
			}
		}
		
		/// <summary>
		/// <para>DEPRECEATED PARAMATER</para>
		/// </summary>
		public bool AddTrayReserve(ProxyBiz.Objects.TrayReserveType trayReserveType, int nLevel, bool bFitReserve)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("AddTrayReserve2_Long"))
			{
				try
				{
					// This overload takes a reserve type instead of a reserve object and calls
					// AddTrayReserve2_Long and its own hook. A null literal as the first argument
					// needs a cast, because both overloads take a reference type there.
					long? iLOid_trayReserveType = trayReserveType == null ? null : new long?(trayReserveType.OID_Long);
					int l_nLevel = nLevel;
					bool l_bFitReserve = bFitReserve;
					bool proxyReturn=false;
					using(ProxyArch.Objects.TransactionScope trans=new ProxyArch.Objects.TransactionScope(SessionInstance))
					{
						int nNumberOfRetryAttempts=0;
						lock(LockObject)
						{
							while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
										continue;
									}
									proxyReturn=GetChannel().AddTrayReserve2_Long(OID_Long, ParentId_Long, ServerObjectId, iLOid_trayReserveType, l_nLevel, l_bFitReserve);
									
									SessionInstance.IsServiceAlive=true;
									break;
								}
								catch(CommunicationException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
								catch(SocketException e)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
								}
							}
						}
						trans.Commit();
					}
					proxyReturn=OnAddTrayReserve2BusinessRuleCheck(proxyReturn,trayReserveType,nLevel,bFitReserve);
					return proxyReturn;
				}
				catch(Exception e)
				{
					ProxyLogger.DoLog("TrayFeeder.AddTrayReserve2(): Got exception!",ProxyLogger.LogLevel.Error,e);
					throw;
				}
			}
		}

		// <summary>
		// Method called by the private function for changing the value of the non-primitive and non-object properties
		// in this object to known values. 
		// </summary>
		protected override void OnUpdatedAssociation()
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				int nNumberOfRetryAttempts=0;
				lock(LockObject)
				{
					while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nNumberOfRetryAttempts);
								continue;
							}
							// Reports _aid, set only by the constructors that take an association
							// id, as an int. No TransactionScope is opened for this call.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)(this._aid));
							SessionInstance.IsServiceAlive=true;
							break;
						}
						catch(CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
						}
						catch(SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts,e,SessionInstance);
						}
						catch(Exception e)
						{
							ProxyLogger.DoLog("TrayFeeder.OnUpdatedAssociation(): Got exception!",ProxyLogger.LogLevel.Error,e);
							throw;
						}
					}
				}
				
			}
			
		}
		 // Service channel for TrayFeeder
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayFeeder GetChannel()
		{
			// Looked up on every call by contract name and session, so each remote call uses the
			// channel SessionManager returns for SessionInstance at that moment.
			return 	ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayFeeder>("ITrayFeeder", SessionInstance);
		}
		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			// Exposes the same per-call channel through IProxy.
			return GetChannel();
		}

		// Processes Subobject related notification (Create)
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Create notifications with the carrier association id go to the carrier list, which
			// builds the new carrier; any other id goes to the custom hook.
			switch(notificationCreate.AID_Int)
			{
				case 280: // AssociationId for Carriers
					_fieldCarriers.ProcessCreateNotification(notificationCreate);
					break;
				default:
					{
						OnCustomProcessCreateNotification(notificationCreate);
						break;
					}
			}
		} 
		// Delete subobject proxy if subobject related delete notification is received from server
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// The carrier list gets the first chance to delete the sub-object; the custom hook is
			// asked only when the list reports false.
			if(_fieldCarriers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) {return true; }
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		// Process different update notification. Updates the value property of the object
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order, each passing its version to SetVersionAndUpdate along
			// with the field by ref. Each cast unboxes NewValue, so the boxed type must match
			// exactly: a boxed long for StartTrack would throw InvalidCastException. Unknown
			// property ids go to OnCustomProcessUpdateNotification.
			foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nVersion = packet.Version;
				switch(packet.PropertyId_Int)
				{
					case (int)ProxyTypes.PropertyId.TrayFeeder_StartTrack:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.TrayFeeder_StartTrack, nVersion, ref _fieldStartTrack, (int)packet.NewValue);
                        break;
					case (int)ProxyTypes.PropertyId.TrayFeeder_Fixed:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.TrayFeeder_Fixed, nVersion, ref _fieldFixed, (bool)packet.NewValue);
                        break;
					case (int)ProxyTypes.PropertyId.TrayFeeder_OffsetX:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.TrayFeeder_OffsetX, nVersion, ref _fieldOffsetX, (double)packet.NewValue);
                        break;
					case (int)ProxyTypes.PropertyId.TrayFeeder_OffsetY:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.TrayFeeder_OffsetY, nVersion, ref _fieldOffsetY, (double)packet.NewValue);
                        break;
					case (int)ProxyTypes.PropertyId.TrayFeeder_CarrierOffsetX:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.TrayFeeder_CarrierOffsetX, nVersion, ref _fieldCarrierOffsetX, (double)packet.NewValue);
                        break;
					case (int)ProxyTypes.PropertyId.TrayFeeder_OffsetZ:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.TrayFeeder_OffsetZ, nVersion, ref _fieldOffsetZ, (double)packet.NewValue);
                        break;
					case (int)ProxyTypes.PropertyId.TrayFeeder_CarrierOffsetY:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.TrayFeeder_CarrierOffsetY, nVersion, ref _fieldCarrierOffsetY, (double)packet.NewValue);
                        break;
					case (int)ProxyTypes.PropertyId.TrayFeeder_Species:
                        // An enum unboxes from a boxed value of its underlying type, so a boxed
                        // int is accepted here as well.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.TrayFeeder_Species, nVersion, ref _fieldSpecies, (ProxyBiz.Types.FeederSpecies)packet.NewValue);
                        break;
					case (int)ProxyTypes.PropertyId.TrayFeeder_Type:
						// The reference is updated through both the cached proxy and the coupler,
						// with the new OID unboxed as a long.
						SetVersionAndUpdateReference(ProxyTypes.PropertyId.TrayFeeder_Type, nVersion, ref _fieldType, _fieldTypeId, (long)packet.NewValue);
						break;
					default:
						{
							OnCustomProcessUpdateNotification(packet);
							break;
						}
				}
			}
		}
		// For Sub Object to Parent
		// Find objects for a given Oid within this object and its children. 
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			// The int overloads widen to long with no loss and forward.
			return FindObject((long)nOid);
		}
		public override ProxyArch.Interfaces.IObject FindObject(long nOid)
		{
			// result is assigned only on success, so the finally block logs "did not find" both
			// for a real miss and when InternalFindObject throws.
			ProxyArch.Interfaces.IObject result=null;
            if(ProxyLogger.IsDebugEnabled)
        	{
            	ProxyLogger.DoLog("Starting TrayFeeder[{1}]:FindObject({0})",nOid, OID_Long);
            }
            try
        	{
				result = InternalFindObject(nOid);
				return result;
            }
            catch(Exception e)
        	{
        		ProxyLogger.DoLog("TrayFeeder.FindObject(): Got exception!",ProxyLogger.LogLevel.Error,e);
            	throw;
            }
            finally 
            {
            	if (result != null)
            	{
            		ProxyLogger.DoLog("TrayFeeder[{2}].FindObject({0}) found object type: {1}",nOid,result.GetType().Name, OID_Long);
            	}
            	else
            	{
            		ProxyLogger.DoLog("TrayFeeder[{1}].FindObject({0}) did not find Object",nOid, OID_Long);
            	}
            }
		}
		// For Sub Object to Parent
		// Find objects for a given Oid within this object and its children. If child object needs to be loaded it will load the
		// child data from the server and return the object.
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
			{ProxyArch.Interfaces.IObject result=null; 
            if(ProxyLogger.IsDebugEnabled)
        	{
            	ProxyLogger.DoLog("Starting TrayFeeder[{1}]:FindObjectDeep({0})",nOid, OID_Long);
            }
            try
        	{
				// Unlike FindObject, the deep search can resolve the feeder type from the coupler
				// and search it.
				result = InternalFindObjectDeep(nOid);
				return result;
            }
            catch(Exception e)
        	{
        		ProxyLogger.DoLog("TrayFeeder.FindObjectDeep(): Got exception!",ProxyLogger.LogLevel.Error,e);
            	throw;
            }
            finally 
            {
            	if (result != null)
            	{
            		ProxyLogger.DoLog("TrayFeeder[{2}].FindObjectDeep({0}) found object type: {1}",nOid,result.GetType().Name, OID_Long);
            	}
            	else
            	{
            		ProxyLogger.DoLog("TrayFeeder[{1}].FindObjectDeep({0}) did not find Object",nOid, OID_Long);
            	}
            }
				}
		}
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// The null check sits before the try, so the finally block, which reads
				// dictServerObjects.Count, never runs on a null dictionary.
				if(dictServerObjects == null) {throw new ArgumentNullException("dictServerObjects");}
            if(ProxyLogger.IsDebugEnabled)
        	{
            	ProxyLogger.DoLog("Starting TrayFeeder[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel, OID_Long);
            }
            try
        	{
        		InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
            }
            catch(Exception e)
        	{
        		ProxyLogger.DoLog("TrayFeeder.GetChildServerObjects(): Got exception!",ProxyLogger.LogLevel.Error,e);
            	throw;
            }
            finally 
            {
            	ProxyLogger.DoLog("TrayFeeder[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel,OID_Long,dictServerObjects.Count);
            }
				}
		}
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// Null is rejected up front with ArgumentNullException, before
			// InternalGetChildSubObjects would call Add on it.
			if(childObjects == null) {throw new ArgumentNullException("childObjects");}
            try
        	{
        		InternalGetChildSubObjects(childObjects);
            }
            catch(Exception e)
        	{
        		ProxyLogger.DoLog("TrayFeeder.GetChildSubObjects(): Got exception!",ProxyLogger.LogLevel.Error,e);
            	throw;
            }
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			ProxyArch.Interfaces.IObject result=null;
            if(ProxyLogger.IsDebugEnabled)
        	{
            	ProxyLogger.DoLog("Starting TrayFeeder[{1}]:FindServerObject({0})",nServerObjectId, OID_Long);
            }
            try
        	{
				// No search of this object's own OID happens on this path; only children and the
				// referenced type are candidates.
				result = InternalFindServerObject(nServerObjectId);
				return result;
            }
            catch(Exception e)
        	{
        		ProxyLogger.DoLog("TrayFeeder.FindServerObject(): Got exception!",ProxyLogger.LogLevel.Error,e);
            	throw;
            }
            finally 
            {
            	if (result != null)
            	{
            		ProxyLogger.DoLog("TrayFeeder[{2}].FindServerObject({0}) found object type: {1}",nServerObjectId,result.GetType().Name, OID_Long);
            	}
            	else
            	{
            		ProxyLogger.DoLog("TrayFeeder[{1}].FindServerObject({0}) did not find Object",nServerObjectId, OID_Long);
            	}
            }
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using(new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{bool result=false; 
            if(ProxyLogger.IsDebugEnabled)
        	{
            	ProxyLogger.DoLog("Starting TrayFeeder[{1}]:IsReferencedInHierarchy({0})",nOid, OID_Long);
            }
            try
        	{
				// If the internal call throws, result is still false when the finally block logs
				// it.
				result = InternalIsReferencedInHierarchy(nOid);
				return result;
            }
            catch(Exception e)
        	{
        		ProxyLogger.DoLog("TrayFeeder.IsReferencedInHierarchy(): Got exception!",ProxyLogger.LogLevel.Error,e);
            	throw;
            }
            finally 
            {
            	ProxyLogger.DoLog("TrayFeeder[{2}].IsReferencedInHierarchy({0}) returning: {1}",nOid,result, OID_Long);
            }
				}
		}
        /// <summary>
        /// Undo custom property TrayFeeder.
        /// </summary>
        /// <param name="operation">Operation to undo</param>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			// Only the first undo property of the operation is used. Each case swaps values: the
			// field takes the recorded value and the previous field value goes back into
			// undoProperty.Value, so applying the same operation again redoes it. For example,
			// StartTrack 5 with a recorded 3 becomes 3, and the record then holds 5.
			ProxyArch.Rollback.UndoProperty undoProperty=operation[0];
			ProxyTypes.PropertyId propertyId=undoProperty.Id;
			object originalValue=undoProperty.Value;
			switch(propertyId)
			{
				case ProxyTypes.PropertyId.TrayFeeder_StartTrack:
					ProxyLogger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldStartTrack.ToString() + "] Orig Value = [" + (originalValue!=null?originalValue.ToString():null) + "].", "Undo");
					int CS_fieldStartTrack = _fieldStartTrack;
					// The unbox needs a boxed int; the StartTrack setter records the int field,
					// which satisfies this.
					_fieldStartTrack = (int)originalValue;
					originalValue = CS_fieldStartTrack;
					break; 
				case ProxyTypes.PropertyId.TrayFeeder_Fixed:
					ProxyLogger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFixed.ToString() + "] Orig Value = [" + (originalValue!=null?originalValue.ToString():null) + "].", "Undo");
					bool CS_fieldFixed = _fieldFixed;
					// Same swap for the flag; the record must hold a boxed bool.
					_fieldFixed = (bool)originalValue;
					originalValue = CS_fieldFixed;
					break; 
				case ProxyTypes.PropertyId.TrayFeeder_OffsetX:
					ProxyLogger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (originalValue!=null?originalValue.ToString():null) + "].", "Undo");
					double CS_fieldOffsetX = _fieldOffsetX;
					// The double cases need a boxed double in the record, which the offset setters
					// provide.
					_fieldOffsetX = (double)originalValue;
					originalValue = CS_fieldOffsetX;
					break; 
				case ProxyTypes.PropertyId.TrayFeeder_OffsetY:
					ProxyLogger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (originalValue!=null?originalValue.ToString():null) + "].", "Undo");
					double CS_fieldOffsetY = _fieldOffsetY;
					_fieldOffsetY = (double)originalValue;
					originalValue = CS_fieldOffsetY;
					break; 
				case ProxyTypes.PropertyId.TrayFeeder_CarrierOffsetX:
					ProxyLogger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldCarrierOffsetX.ToString() + "] Orig Value = [" + (originalValue!=null?originalValue.ToString():null) + "].", "Undo");
					double CS_fieldCarrierOffsetX = _fieldCarrierOffsetX;
					_fieldCarrierOffsetX = (double)originalValue;
					originalValue = CS_fieldCarrierOffsetX;
					break; 
				case ProxyTypes.PropertyId.TrayFeeder_OffsetZ:
					ProxyLogger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetZ.ToString() + "] Orig Value = [" + (originalValue!=null?originalValue.ToString():null) + "].", "Undo");
					double CS_fieldOffsetZ = _fieldOffsetZ;
					_fieldOffsetZ = (double)originalValue;
					originalValue = CS_fieldOffsetZ;
					break; 
				case ProxyTypes.PropertyId.TrayFeeder_CarrierOffsetY:
					ProxyLogger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldCarrierOffsetY.ToString() + "] Orig Value = [" + (originalValue!=null?originalValue.ToString():null) + "].", "Undo");
					double CS_fieldCarrierOffsetY = _fieldCarrierOffsetY;
					_fieldCarrierOffsetY = (double)originalValue;
					originalValue = CS_fieldCarrierOffsetY;
					break; 
				case ProxyTypes.PropertyId.TrayFeeder_Type:
					ProxyLogger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + (_fieldType!=null?_fieldType.ToString():null) + "] Orig Value = [" + (originalValue!=null?originalValue.ToString():null) + "].", "Undo");
					ProxyBiz.Objects.TrayFeederType TrayFeederTypeArg = _fieldType;
					// The coupler is kept in step with the restored proxy, using 0 when the
					// restored type is null, as the Type setter's null branch does.
					_fieldType = (ProxyBiz.Objects.TrayFeederType)originalValue;
					if(_fieldType != null)
					{
						_fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
					}
					else
					{
						_fieldTypeId.SetOID(0, SessionInstance);
					}
					originalValue = TrayFeederTypeArg; 
					break; 
				
				default:
					{
						// Other property ids go to OnCustomUndo, whose return value becomes the
						// stored value.
						originalValue = OnCustomUndo(propertyId, originalValue);
						break;
					}
			}
			undoProperty.Value=originalValue;
		}
        #region SessionObjects

		/// <summary>
		/// Internal Find object based by its OID. Local method, does not go to nonserver. Searches in this and its subobjects.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
            try
        	{
				ProxyArch.Interfaces.IObject foundObject=null;
				
				// The search order is this object, the carrier list itself, the carriers inside
				// it, then the custom hook. The feeder type is searched only in the deep variant.
				if(this.OID_Long == nOid) return this;
				
				if(_fieldCarriers != null)
				{
					if(_fieldCarriers.OID_Long == nOid) return _fieldCarriers;
					foundObject=((ProxyArch.Interfaces.InternalIObject)_fieldCarriers).InternalFindObject(nOid);
					if(foundObject != null) return foundObject;
				}
				
				foundObject=OnInternalFindObject(nOid);
				return foundObject;
            }
            catch(Exception e)
        	{
        		ProxyLogger.DoLog("TrayFeeder.InternalFindObject(): Got exception!",ProxyLogger.LogLevel.Error,e);
            	throw;
            }
		}
		/// <summary>
		/// Finds the Object in the hierarchy of this object (including the subobjects not loaded). (Dont use unless seriously
		/// required as it may load objects that have been unloaded.)
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
            try
        	{
				ProxyArch.Interfaces.IObject foundObject=null;
				
				if(this.OID_Long == nOid) return this;
				
				if(_fieldCarriers != null)
				{
					if(_fieldCarriers.OID_Long == nOid) return _fieldCarriers;
					foundObject=((ProxyArch.Interfaces.InternalIObject)_fieldCarriers).InternalFindObjectDeep(nOid);
					if(foundObject != null) return foundObject;
				}
				
				// The deep search resolves the type proxy from the coupler when needed so it can
				// be searched, which also caches it in _fieldType.
				if(_fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = (ProxyBiz.Objects.TrayFeederType)ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.TrayFeederType>(SessionInstance,_fieldTypeId);
				}
				if(_fieldType != null)
				{
					if(_fieldType.OID_Long == nOid) return _fieldType;
					foundObject=((ProxyArch.Interfaces.InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
					if(foundObject != null) return foundObject;
				}
				
				foundObject=OnInternalFindObjectDeep(nOid);
				return foundObject;
            }
            catch(Exception e)
        	{
        		ProxyLogger.DoLog("TrayFeeder.InternalFindObjectDeep(): Got exception!",ProxyLogger.LogLevel.Error,e);
            	throw;
            }
		}

		/// <summary>
		/// Internal Find Server Object based by its OID. Local method, does not go to nonserver. Searches in this and its subobjects.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
            try
        	{
				ProxyArch.Interfaces.IObject foundObject=null;
				
				// This object itself is not compared. The type matches when the coupler's OID
				// equals nServerObjectId, and it is resolved on demand before being returned.
				if(_fieldCarriers != null)
				{
					foundObject=((ProxyArch.Interfaces.InternalIObject)_fieldCarriers).InternalFindServerObject(nServerObjectId);
					if(foundObject != null) return foundObject;
				}
				
				if(_fieldTypeId.IsLoaded && (_fieldTypeId.OID == nServerObjectId))
				{
					if(_fieldType == null) {_fieldType = (ProxyBiz.Objects.TrayFeederType)ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.TrayFeederType>(SessionInstance,_fieldTypeId);}
					ProxyLogger.DoLog("FindServerObject({0}) found {1}.",nServerObjectId, _fieldType.ObjectType);
					return _fieldType;
				}
				foundObject=OnInternalFindServerObject(nServerObjectId);
				return foundObject;
            }
            catch(Exception e)
        	{
        		ProxyLogger.DoLog("TrayFeeder.InternalFindServerObject(): Got exception!",ProxyLogger.LogLevel.Error,e);
            	throw;
            }
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
            try
        	{
				// The level is raised once before descending, so the children of a call made with
				// level 0 receive 1.
				nHierarchyLevel++;
				if(_fieldCarriers != null && !_fieldCarriers.IsResourceObject) 
					((ProxyArch.Interfaces.InternalIObject)_fieldCarriers).InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
				// The type is visited only if it is already resolved; an unresolved coupler is not
				// loaded here.
				if(_fieldType != null && !_fieldType.IsResourceObject) 
					((ProxyArch.Interfaces.InternalIObject)_fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
            }
            catch(Exception e)
        	{
        		ProxyLogger.DoLog("TrayFeeder.InternalGetChildServerObjects(): Got exception!",ProxyLogger.LogLevel.Error,e);
            	throw;
            }
		}
		
		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
            try
        	{
        		// This object is added before its children, giving a parent-first list; resource
        		// and named children are skipped.
        		childObjects.Add(this);
				if(_fieldCarriers != null && !_fieldCarriers.IsResourceObject && !_fieldCarriers.IsNamedObject) 
					((ProxyArch.Interfaces.InternalIObject)_fieldCarriers).InternalGetChildSubObjects(childObjects);
				if(_fieldType != null && !_fieldType.IsResourceObject && !_fieldType.IsNamedObject) 
					((ProxyArch.Interfaces.InternalIObject)_fieldType).InternalGetChildSubObjects(childObjects);
				OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception e)
        	{
        		ProxyLogger.DoLog("TrayFeeder.InternalGetChildSubObjects(): Got exception!",ProxyLogger.LogLevel.Error,e);
            	throw;
            }
		}
		/// <summary>
		/// Searches this and all of its children (subobjects) to identify whether the passed in 'nOid' is already reference within the object model.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
            try
        	{
				// Same order as InternalFindObject, plus the type when it is already resolved; the
				// custom hook decides when nothing here matches.
				if(this.OID_Long == nOid) return true;
				
				if(_fieldCarriers != null)
				{
					if(_fieldCarriers.OID_Long == nOid) return true;
					if(((ProxyArch.Interfaces.InternalIObject)_fieldCarriers).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				
				if(_fieldType != null)
				{
					if(_fieldType.OID_Long == nOid) return true;
					if(((ProxyArch.Interfaces.InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid)) return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception e)
        	{
        		ProxyLogger.DoLog("TrayFeeder.InternalIsReferencedInHierarchy(): Got exception!",ProxyLogger.LogLevel.Error,e);
            	throw;
            }
		}

        #endregion
	}
}
