/*
 * Keeps a local mirror of a matrix tray feeder that lives on a remote service. Every write goes
 * out over the IMatrixTrayFeeder channel first and is copied into local fields only after the call
 * returns, while scalar property reads are answered from those fields. Constructors and Reload
 * fetch a data object from the service and pass it to LoadData, which fills the fields, the two
 * carrier lists and the coupler behind Type. Server notifications and the IUndo path change the
 * same fields without calling the service. Most remote calls share one retry loop, advanced only
 * by ReliableChannelHelper, inside a TransactionScope that commits after the loop.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
	using ProxyContracts = Cyretix.As.Oib.SiplacePro.Contracts;
	using ProxyServices = Cyretix.As.Oib.SiplacePro.Contracts.Service;
	using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
	using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

	/// <summary>
	/// Serializable proxy that implements the feeder, object, proxy and undo interfaces; after
	/// deserialization, OnDeserialization binds it to a session again. One ListProxy of carriers is
	/// kept per tower. The feeder type is held twice: as an OID in a coupler, and as a lazily
	/// resolved object reference.
	/// </summary>
	[System.Serializable]
	public sealed class MatrixTrayFeeder : ProxyArch.BaseClasses.NonServerObjectBase, ProxyBiz.Interfaces.IFeeder, ProxyArch.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
	{
		/// <summary>
		/// Carriers of the first tower. The list is created by the first LoadData or by the
		/// notification and aid constructors. For non-resource objects its list events are wired to
		/// the OnTower1Carriers handlers, which forward each add, remove, clear, swap and move to
		/// the service.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier> _fieldTower1Carriers;
		/// <summary>
		/// Local copies of the server's scalar values. Getters return them directly; setters
		/// overwrite them only after the server call succeeds; LoadData, update notifications and
		/// Undo also write them.
		/// </summary>
		private int _fieldStartTrack;
		private double _fieldAccelerationZ;
		private bool _fieldFixed;
		private double _fieldAccelerationY;
		private double _fieldOffsetX;
		private double _fieldOffsetY;
		private double _fieldOffsetZ;
		/// <summary>
		/// Starts as MatrixTray before any load. LoadData replaces it with the server's Species_Int
		/// cast to the enum, and update notifications may change it. There is no setter, so it is
		/// never sent to the service.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies _fieldSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.MatrixTray;
		/// <summary>
		/// Carriers of the second tower, handled the same way as the first but bound to the
		/// MatrixTrayFeeder_m_spTower2Carriers association and the OnTower2Carriers handlers.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier> _fieldTower2Carriers;
		private bool _fieldMultipleTraysPerLevel;
		/// <summary>
		/// Holds the OID of the feeder type. The field is readonly, so the same coupler instance
		/// stays for the object's lifetime and only its OID changes through SetOID. Clearing the
		/// type writes OID 0.
		/// </summary>
		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldTypeId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		/// <summary>
		/// Cache of the resolved feeder type object. LoadData resets it to null so the Type getter
		/// rebuilds it from the coupler on the next access.
		/// </summary>
		private global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType _fieldType;

		/// <summary>
		/// Obsolete overload that works against the session chosen by the parameterless base
		/// constructor. Each nullable argument is copied into the outgoing data object only when it
		/// has a value; missing ones keep the data object's own defaults. The service creates the
		/// object, and its reply is loaded into this proxy.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use MatrixTrayFeeder(double? dAccelerationZ,double? dAccelerationY,bool? bMultipleTraysPerLevel,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.MatrixTrayFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public MatrixTrayFeeder(System.Nullable<double> dAccelerationZ, System.Nullable<double> dAccelerationY, System.Nullable<bool> bMultipleTraysPerLevel, System.Nullable<int> nStartTrack, System.Nullable<bool> bFixed, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dOffsetZ, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType objType)
		{
			// Guarded by IsDebugEnabled so nothing is logged when debug logging is off. The
			// message is a fixed literal, so the argument values themselves do not appear in the
			// log.
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting MatrixTrayFeeder(dAccelerationZ,dAccelerationY,bMultipleTraysPerLevel,nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)"); }
			// All work of this constructor runs under one TransactionScope on the session. Commit
			// is reached only when the loop exits without an exception escaping it; otherwise the
			// scope is disposed uncommitted.
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			{
				// Counts failed attempts. Nothing in this method increments it. ForceCheckAlive
				// and HandleCommunicationError receive it by ref, so those helpers decide how the
				// loop moves toward MaxNumberOfRetryAttempts.
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
				 try
				 {
					// When the session marks the service as down and is not initializing, this
					// pass only probes the connection and performs no create, and the loop then
					// tries again. During initialization the create is attempted even if the
					// service is flagged as down.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
					}
					else
					{
						// A fresh data object that carries only the supplied initial values to
						// CreateWithInitialData.
						ProxyData.Business.Objects.MatrixTrayFeeder data = new ProxyData.Business.Objects.MatrixTrayFeeder();
						// Example: passing dAccelerationZ = 2.5 and null for every other argument
						// sets only AccelerationZ. The service then receives 2.5 for that field
						// and the data object's defaults for the rest.
						if (dAccelerationZ.HasValue)
						{
							data.AccelerationZ = dAccelerationZ.Value;
						}
						if (dAccelerationY.HasValue)
						{
							data.AccelerationY = dAccelerationY.Value;
						}
						if (bMultipleTraysPerLevel.HasValue)
						{
							data.MultipleTraysPerLevel = bMultipleTraysPerLevel.Value;
						}
						if (nStartTrack.HasValue)
						{
							data.StartTrack = nStartTrack.Value;
						}
						if (bFixed.HasValue)
						{
							data.Fixed = bFixed.Value;
						}
						if (dOffsetX.HasValue)
						{
							data.OffsetX = dOffsetX.Value;
						}
						if (dOffsetY.HasValue)
						{
							data.OffsetY = dOffsetY.Value;
						}
						if (dOffsetZ.HasValue)
						{
							data.OffsetZ = dOffsetZ.Value;
						}
						// A null type leaves Type_Long unset. Otherwise only the type's OID is
						// sent, not the type object.
						if (!Equals(objType, null))
						{
							data.Type_Long = objType.OID_Long;
						}
						// Create and load happen in one step: the data object the service returns,
						// carrying its assigned OID, goes straight into LoadData.
						LoadData(GetChannel().CreateWithInitialData(data));
						// A successful round trip marks the service as alive again, so later calls
						// skip the probe branch.
						SessionInstance.IsServiceAlive = true;
						// This break is the only successful exit from the loop; without it the
						// create would be sent again.
						break;
					}
				 }
				 catch(System.ServiceModel.CommunicationException e)
				 {
					// Communication and socket failures are handed to the helper and the loop
					// continues, so the same initial data may be sent again on the next pass.
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				 }
				 catch(System.Net.Sockets.SocketException e)
				 {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				 }
				 catch (Exception ex)
				 {
					// Any other exception is logged at error level and rethrown unchanged, and the
					// using block disposes the scope without Commit.
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder(double? dAccelerationZ,double? dAccelerationY,bool? bMultipleTraysPerLevel,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.MatrixTrayFeederType objType): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				 }
				}
				// Also reached when the loop ends because retryAttempts reached the limit. In that
				// case no create call succeeded and LoadData never ran for this instance.
				txScope.Commit();
			}
		}

		/// <summary>
		/// Session-bound form of the initial-data constructor. The passed session goes to the base
		/// class, and every later call of this proxy uses that session's channel, alive flag and
		/// retry limit.
		/// </summary>
		public MatrixTrayFeeder(System.Nullable<double> dAccelerationZ, System.Nullable<double> dAccelerationY, System.Nullable<bool> bMultipleTraysPerLevel, System.Nullable<int> nStartTrack, System.Nullable<bool> bFixed, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dOffsetZ, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType objType, ProxyArch.Objects.Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting MatrixTrayFeeder(dAccelerationZ,dAccelerationY,bMultipleTraysPerLevel,nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)"); }
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			{
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
				 try
				 {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
					}
					else
					{
						// Same mapping as the obsolete overload: each argument that has a value
						// overwrites the matching field of the data object, and null arguments are
						// skipped.
						ProxyData.Business.Objects.MatrixTrayFeeder data = new ProxyData.Business.Objects.MatrixTrayFeeder();
						if (dAccelerationZ.HasValue)
						{
							data.AccelerationZ = dAccelerationZ.Value;
						}
						if (dAccelerationY.HasValue)
						{
							data.AccelerationY = dAccelerationY.Value;
						}
						if (bMultipleTraysPerLevel.HasValue)
						{
							data.MultipleTraysPerLevel = bMultipleTraysPerLevel.Value;
						}
						if (nStartTrack.HasValue)
						{
							data.StartTrack = nStartTrack.Value;
						}
						if (bFixed.HasValue)
						{
							data.Fixed = bFixed.Value;
						}
						if (dOffsetX.HasValue)
						{
							data.OffsetX = dOffsetX.Value;
						}
						if (dOffsetY.HasValue)
						{
							data.OffsetY = dOffsetY.Value;
						}
						if (dOffsetZ.HasValue)
						{
							data.OffsetZ = dOffsetZ.Value;
						}
						if (!Equals(objType, null))
						{
							data.Type_Long = objType.OID_Long;
						}
						// The reply is loaded under this instance's session, which is the one
						// passed in, so the cache entries made by LoadData go to that session.
						LoadData(GetChannel().CreateWithInitialData(data));
						SessionInstance.IsServiceAlive = true;
						break;
					}
				 }
				 catch(System.ServiceModel.CommunicationException e)
				 {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				 }
				 catch(System.Net.Sockets.SocketException e)
				 {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				 }
				 catch (Exception ex)
				 {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder(double? dAccelerationZ,double? dAccelerationY,bool? bMultipleTraysPerLevel,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.MatrixTrayFeederType objType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				 }
				}
				txScope.Commit();
			}
		}

		#region Base Class Implementation

		/// <summary>
		/// Interface-typed view of the feeder type. Reads go through GetFeederType to the lazily
		/// resolved Type. Writes go through PutFeederType, which calls the service and then
		/// BusinessRuleReload.
		/// </summary>
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType IFeederType
		{
			get
			{
				return GetFeederType();
			}
			set
			{
				PutFeederType(value);
			}
		}

		#endregion //Base Class Implementation

		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table TableOwner
		{
			get
			{
				// Walks up three parent links: Parent, its Parent, and that object's Parent. Any
				// missing link yields null. A non-null ancestor that is not a Table makes the
				// explicit cast throw InvalidCastException.
				return (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Table)((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)Parent)?.Parent?.Parent;
			}
		}

		#region InterfaceMethods

		// **Interface method delegate**
		private bool OnAddTrayReserveBusinessRuleCheck(bool proxyReturn,global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve pReserve, int lTower, int lLevel, bool bFitReserve)
		{
			// Runs after the server call has committed. The service's boolean result is passed
			// through untouched, and BusinessRuleReload is called whether the result is true or
			// false.
			BusinessRuleReload();
			return proxyReturn;
		} // End Sub

		// **Interface method delegate**
		private bool OnRemoveTrayReserveFromLevelIndexBusinessRuleCheck(bool proxyReturn,int lTower, int lIndex, int lLevel)
		{
			// Removal by tower, index and level leaves no object to update locally, so this hook
			// only calls BusinessRuleReload and returns the server's answer.
			BusinessRuleReload();
			return proxyReturn;
		} // End Sub

		// **Interface method delegate**
		private bool OnRemoveTrayReserveBusinessRuleCheck(bool proxyReturn,global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve pReserve)
		{
			// Same pattern for removal by object: reload through the base class, then pass the
			// result through.
			BusinessRuleReload();
			return proxyReturn;
		} // End Sub

		// **Interface method delegate**
		private bool OnAssignComponentBusinessRuleCheck(bool proxyReturn,int lTower, int lLevel, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve pReserve, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component pComponent)
		{
			// Runs for every AssignComponent outcome, including false, before the result is handed
			// back to the caller.
			BusinessRuleReload();
			return proxyReturn;
		} // End Sub

		// **Interface method delegate**
		private void OnSetOffsetBusinessRuleCheck(double dX, double dY, double dZ)
		{
			// Unlike the OffsetX, OffsetY and OffsetZ setters, SetOffset writes the three cached
			// offsets directly. No RollbackManager entries are recorded for them.
			_fieldOffsetX = dX;
			_fieldOffsetY = dY;
			_fieldOffsetZ = dZ;
			// Because these writes have no per-property undo record, the session is told to reload
			// this object on rollback instead.
			SessionInstance.RequiresReloadOnRollback(this);
		} // End Sub

		// **Interface method delegate**
		private void OnSetAllFixedBusinessRuleCheck()
		{
			// SetAllFixed changes state on the service only; this hook's reload is the only way
			// the local view takes in that change.
			BusinessRuleReload();
		} // End Sub

		// **Interface method delegate**
		private void OnPutFeederTypeBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType pFeederType)
		{
			// The local Type cache is not changed by PutFeederType itself; this reload runs
			// afterwards instead.
			BusinessRuleReload();
		} // End Sub

		// **Interface method delegate**
		private void OnCopyComponentsBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder sourceFeeder)
		{
			// Copying components changes server state only; the reload here follows the committed
			// call.
			BusinessRuleReload();
		} // End Sub

		// **Interface method delegate**
		private bool OnMoveTrayToLevelBusinessRuleCheck(bool proxyReturn,global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve trayReserve, int nTower, int nToLevel)
		{
			// Moving a tray between levels is answered with the server's flag, and the reload runs
			// regardless of that flag.
			BusinessRuleReload();
			return proxyReturn;
		} // End Sub

		// **Interface method delegate**
		private bool OnAddTrayReserve2BusinessRuleCheck(bool proxyReturn,global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserveType trayReserveType, int nTower, int nLevel, bool bFitReserve)
		{
			// This overload creates a reserve from a type, so besides this feeder the type object
			// is also reloaded and registered for reload on rollback.
			BusinessRuleReload();
			// Reload is called on trayReserveType without a null check. A null argument is sent to
			// the service as a null OID, then raises NullReferenceException here, which the caller
			// logs and rethrows.
			trayReserveType.Reload();
			SessionInstance.RequiresReloadOnRollback(trayReserveType);
			return proxyReturn;
		} // End Sub

		// **Interface method**
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType GetFeederType()
		{
			// Returns TrayFeederType, which is simply Type, so the lazy lookup through the coupler
			// applies here too.
			return this.TrayFeederType;
		} // End Function

		/// <summary>
		/// Serialization callback. The deserialized proxy is bound to the session that Session
		/// marks for deserialization, then resource objects are cached and parent links are
		/// restored.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
		
/* Begin Session Cache Updates */

			if (_session != null && IsResourceObject)
			{
				// Only resource objects are registered, keyed by OID_Long, and only when _session
				// is set. Other proxies are not added to the static cache here.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
/* End Session Cache Updates */

			SetParentsAfterDeserialization();
		}
		#endregion //InterfaceMethods

		/// <summary>Initializes a proxy instance whose backing server object will be initialized with the server's default Create function.</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use MatrixTrayFeeder(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public MatrixTrayFeeder()
		{
			// Obsolete parameterless form. No initial values are sent: the service's default
			// Create builds the object, and the reply is loaded. Retry, probe and commit follow
			// the same pattern as the other constructors.
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			{
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
				 try
				 {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
					}
					else
					{
						// Same single-step create and load as above, without any initial data.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				 }
				 catch(System.ServiceModel.CommunicationException e)
				 {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				 }
				 catch(System.Net.Sockets.SocketException e)
				 {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				 }
				 catch (Exception ex)
				 {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				 }
				}
			txScope.Commit();
			}
		} // End Sub 'ctor

		/// <summary>
		/// Builds a feeder on the service from an existing MatrixTrayFeederType by passing the
		/// type's OID to Create_Long. The transaction, liveness checks and retry limit all come
		/// from initObj's session. A null initObj throws NullReferenceException before the loop,
		/// outside any logging catch.
		/// </summary>
		public MatrixTrayFeeder(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType initObj)
		{
			using (TransactionScope txScope = new TransactionScope(initObj.SessionInstance))
			{
				int retryAttempts = 0;
				while (retryAttempts < initObj.SessionInstance.MaxNumberOfRetryAttempts)
				{
				 try
				 {
					if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref retryAttempts);
					}
					else
					{
						// The channel comes from this instance's SessionInstance, while the alive
						// flag set on the next line belongs to initObj's session.
						LoadData(GetChannel().Create_Long(initObj.OID_Long));
						initObj.SessionInstance.IsServiceAlive = true;
						break;
					}
				 }
				 catch(System.ServiceModel.CommunicationException e)
				 {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, initObj.SessionInstance);
				 }
				 catch(System.Net.Sockets.SocketException e)
				 {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, initObj.SessionInstance);
				 }
				 catch (Exception ex)
				 {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder(ProxyBiz.MatrixTrayFeederType initObj): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				 }
				}
			txScope.Commit();
			}
		}



		/// <summary>Initializes a proxy instance whose backing server object will be initialized with the server's default Create function.</summary>
		public MatrixTrayFeeder(ProxyArch.Objects.Session session) : base(session)
		{
			// Session-bound default create. The flow is the same as the parameterless constructor,
			// but it runs on the given session.
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			{
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
				 try
				 {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
					}
					else
					{
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				 }
				 catch(System.ServiceModel.CommunicationException e)
				 {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				 }
				 catch(System.Net.Sockets.SocketException e)
				 {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				 }
				 catch (Exception ex)
				 {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				 }
				}
			txScope.Commit();
			}
		} // End Sub 'ctor

		/// <summary>Initializes a proxy instance whose backing server object will be initialized with the properties assigned in <i>initObj</i>.</summary>
		public MatrixTrayFeeder(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType initObj, ProxyArch.Objects.Session session) : base(session)
		{
			// Session-bound create from a type. Only initObj's OID is sent; the transaction, alive
			// flag and retries use the passed session, not initObj's.
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			{
				int retryAttempts = 0;
				while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
				 try
				 {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
					}
					else
					{
						// A null initObj throws NullReferenceException here. The generic catch
						// logs and rethrows it, so no retry follows.
						LoadData(GetChannel().Create_Long(initObj.OID_Long));
						SessionInstance.IsServiceAlive = true;
						break;
					}
				 }
				 catch(System.ServiceModel.CommunicationException e)
				 {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				 }
				 catch(System.Net.Sockets.SocketException e)
				 {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				 }
				 catch (Exception ex)
				 {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				 }
				}
			txScope.Commit();
			}
		}

		/// <summary>
		/// Wraps server data that arrived as part of a parent. The order is: parent link, then
		/// LoadData, then registration in the parent's sub-object cache. No service call is made.
		/// </summary>
		internal MatrixTrayFeeder(ProxyData.Business.Objects.MatrixTrayFeeder data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous constructor, but it also records which association of the parent
		/// holds this object. OnUpdatedAssociation later sends _aid to the service.
		/// </summary>
		internal MatrixTrayFeeder(ProxyData.Business.Objects.MatrixTrayFeeder data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a create notification instead of a full data object. LoadData is not called,
		/// so scalar fields keep their defaults unless the embedded update notification sets them,
		/// and both carrier lists start empty.
		/// </summary>
		internal MatrixTrayFeeder(ProxyArch.Interfaces.IObject parent, ProxyData.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);

			// The object type is set explicitly because no data object passes through LoadData,
			// which would otherwise set it.
			UpdateObjectType(ObjectType.MatrixTrayFeeder);
			// The embedded update is optional. Its packets are applied before the lists exist,
			// which works because ProcessUpdateNotification touches only scalar fields and the
			// type reference.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			
				// Lists are created with their handlers attached, so later edits through them are
				// forwarded to the service.
				_fieldTower1Carriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier>(this.SessionInstance, this, ProxyTypes.AssociationId.MatrixTrayFeeder_m_spTower1Carriers, false, false);
				_fieldTower1Carriers.ListAdding += OnTower1CarriersAdding;
				_fieldTower1Carriers.ListRemoving += OnTower1CarriersRemoving;
				_fieldTower1Carriers.ListClearing += OnTower1CarriersClearing;
				_fieldTower1Carriers.ListSwapping += OnTower1CarriersSwapping;
				_fieldTower1Carriers.ListMoving += OnTower1CarriersMoving;
			
				_fieldTower2Carriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier>(this.SessionInstance, this, ProxyTypes.AssociationId.MatrixTrayFeeder_m_spTower2Carriers, false, false);
				_fieldTower2Carriers.ListAdding += OnTower2CarriersAdding;
				_fieldTower2Carriers.ListRemoving += OnTower2CarriersRemoving;
				_fieldTower2Carriers.ListClearing += OnTower2CarriersClearing;
				_fieldTower2Carriers.ListSwapping += OnTower2CarriersSwapping;
				_fieldTower2Carriers.ListMoving += OnTower2CarriersMoving;
			// Marked as loaded without any LoadData call. A later LoadData on a resource object
			// will therefore return early; for other objects LoadData still runs and syncs the
			// lists.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an empty placeholder under a parent association with no data at all. Only the
		/// parent, the aid, the object type and two empty wired lists are set.
		/// </summary>
		internal MatrixTrayFeeder(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.MatrixTrayFeeder);
			
				_fieldTower1Carriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier>(this.SessionInstance, this, ProxyTypes.AssociationId.MatrixTrayFeeder_m_spTower1Carriers, false, false);
				_fieldTower1Carriers.ListAdding += OnTower1CarriersAdding;
				_fieldTower1Carriers.ListRemoving += OnTower1CarriersRemoving;
				_fieldTower1Carriers.ListClearing += OnTower1CarriersClearing;
				_fieldTower1Carriers.ListSwapping += OnTower1CarriersSwapping;
				_fieldTower1Carriers.ListMoving += OnTower1CarriersMoving;
			
				_fieldTower2Carriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier>(this.SessionInstance, this, ProxyTypes.AssociationId.MatrixTrayFeeder_m_spTower2Carriers, false, false);
				_fieldTower2Carriers.ListAdding += OnTower2CarriersAdding;
				_fieldTower2Carriers.ListRemoving += OnTower2CarriersRemoving;
				_fieldTower2Carriers.ListClearing += OnTower2CarriersClearing;
				_fieldTower2Carriers.ListSwapping += OnTower2CarriersSwapping;
				_fieldTower2Carriers.ListMoving += OnTower2CarriersMoving;
			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Reads this object again from the service using its OID, parent id and server object id,
		/// then loads the result. LoadData returns early for an already loaded resource object, so
		/// for those this call changes no local state. No TransactionScope is opened.
		/// </summary>
		public override void Reload()
		{
			int retryAttempts = 0;
			while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
			 try
			 {
				if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				{
					ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
				}
				else
				{
					// The retry, probe and rethrow handling match the constructors.
					ProxyData.Business.Objects.MatrixTrayFeeder data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					break;
				}
			 }
			 catch(System.ServiceModel.CommunicationException e)
			 {
				ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
			 }
			 catch(System.Net.Sockets.SocketException e)
			 {
				ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
			 }
			 catch (Exception ex)
			 {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.Reload(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			 }
			}
		}

		internal override void LoadDataFromBase(ProxyData.Architecture.BaseClasses.ObjectBase data)
		{
			// Accepts any base data object. Anything that is not a MatrixTrayFeeder data object is
			// ignored without error.
			ProxyData.Business.Objects.MatrixTrayFeeder d = data as ProxyData.Business.Objects.MatrixTrayFeeder;
			if (!Equals(d, null))
			{
				LoadData(d);
			}
		}

		/// <summary>
		/// Central load routine shared by the constructors, Reload and LoadDataFromBase. Under
		/// LockObject it maps the OID, registers the proxy in the cache, copies the scalars, builds
		/// or syncs both carrier lists, resets the type reference, and finally sets IsLoaded. If
		/// anything throws in between, IsLoaded stays false.
		/// </summary>
		internal void LoadData(ProxyData.Business.Objects.MatrixTrayFeeder data)
		{
			lock (LockObject)
			{
				// Logged on every load, not only at debug level.
				Logger.DoLog("Loading MatrixTrayFeeder with OID: {0}", data.OID_Long);
				// Resource objects are loaded only once. Further calls, including Reload, return
				// here without reading the data.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				// Cleared before any field changes so the object does not count as loaded while it
				// is only partly filled.
				IsLoaded = false;
				// Negative OIDs that have an entry in the session's MapOids are rewritten to the
				// mapped value, and the data object is modified in place. Negative OIDs without an
				// entry, and all non-negative ones, pass through unchanged.
				if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The OID is set before base.LoadData and before the cache registration, which
				// keys its entry by OID_Long.
				SetOid(data.OID_Long);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				// Scalars are copied unconditionally, so server values replace any local ones,
				// including values restored by Undo.
				_fieldStartTrack = data.StartTrack;
				_fieldAccelerationZ = data.AccelerationZ;
				_fieldFixed = data.Fixed;
				_fieldAccelerationY = data.AccelerationY;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldOffsetZ = data.OffsetZ;
				// The data contract's integer is cast to FeederSpecies without a range check. A
				// number with no matching name is kept as an unnamed enum value.
				_fieldSpecies = (ProxyBiz.Types.FeederSpecies) data.Species_Int;
				_fieldMultipleTraysPerLevel = data.MultipleTraysPerLevel;
				// First load: the list does not exist yet and is created here. Later loads take
				// the sync branch below, so existing Carrier proxies are reused.
				if (_fieldTower1Carriers == null)
				{
					// Resource objects get a list without an association id and without event
					// handlers, so changes made to it are not forwarded to the service by this
					// class.
					if(IsResourceObject)
					{
						_fieldTower1Carriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldTower1Carriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier>(SessionInstance, this, ProxyTypes.AssociationId.MatrixTrayFeeder_m_spTower1Carriers, false, false);
						_fieldTower1Carriers.ListAdding += OnTower1CarriersAdding;
						_fieldTower1Carriers.ListRemoving += OnTower1CarriersRemoving;
						_fieldTower1Carriers.ListClearing += OnTower1CarriersClearing;
						_fieldTower1Carriers.ListSwapping += OnTower1CarriersSwapping;
						_fieldTower1Carriers.ListMoving += OnTower1CarriersMoving;
					}
					if (!Equals(data.Tower1Carriers, null))
					{
						foreach (var childData in data.Tower1Carriers)
						{
							// Each child comes from GetOrCreateNonserver, which receives the list
							// and the association id, so the child is bound to the tower 1
							// association.
							var child = ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.Carrier, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier>(SessionInstance, childData, this._fieldTower1Carriers, ProxyTypes.AssociationId.MatrixTrayFeeder_m_spTower1Carriers, false);

							// Index -1 appends at the end, so the list keeps the order of
							// data.Tower1Carriers.
							_fieldTower1Carriers.AddInternal(child, -1);
						}
					}
				}
				else if (!Equals(data.Tower1Carriers, null))
				{
					// Matches current list entries against the incoming data. The result is keyed
					// by position in data.Tower1Carriers and gives the proxy to reuse for that
					// position.
					Dictionary<long, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier> newIndexesAndObjects = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects(this._fieldTower1Carriers, data.Tower1Carriers);
					List<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier> dataList = new List<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier>(data.Tower1Carriers.Count);

					// Position in the incoming list, used as the lookup key; it runs from 0 to
					// Count-1. Example: with four incoming carriers and keys 0 and 2, entries 0
					// and 2 reuse and reload their proxies, while entries 1 and 3 go through
					// GetOrCreateNonserver.
					int subIdIndex = 0;
					foreach (var childData in data.Tower1Carriers)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier child = null;
						if (newIndexesAndObjects.ContainsKey(subIdIndex))
						{
							child = newIndexesAndObjects[subIdIndex];
							// A reused carrier is refreshed with the new data, so the same proxy
							// instance keeps its identity for code that holds it.
							child.LoadData(childData);
						}
						else
						{
							child = ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.Carrier, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier>(SessionInstance, childData, this._fieldTower1Carriers, ProxyTypes.AssociationId.MatrixTrayFeeder_m_spTower1Carriers, false);
						}

						dataList.Add(child);
						subIdIndex++;
					}

					// The list is made to match dataList, in the server's order, with reused and
					// new carriers.
					_fieldTower1Carriers.SyncInternal(dataList);
				}
				else
				{
					// A null incoming list empties an existing list. On first load the new list
					// simply stays empty.
					_fieldTower1Carriers.ClearInternal();
				}
				// The second tower mirrors the first step by step with its own association id and
				// handlers, so any change to one block has to be made in the other too.
				if (_fieldTower2Carriers == null)
				{
					if(IsResourceObject)
					{
						_fieldTower2Carriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldTower2Carriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier>(SessionInstance, this, ProxyTypes.AssociationId.MatrixTrayFeeder_m_spTower2Carriers, false, false);
						_fieldTower2Carriers.ListAdding += OnTower2CarriersAdding;
						_fieldTower2Carriers.ListRemoving += OnTower2CarriersRemoving;
						_fieldTower2Carriers.ListClearing += OnTower2CarriersClearing;
						_fieldTower2Carriers.ListSwapping += OnTower2CarriersSwapping;
						_fieldTower2Carriers.ListMoving += OnTower2CarriersMoving;
					}
					if (!Equals(data.Tower2Carriers, null))
					{
						foreach (var childData in data.Tower2Carriers)
						{
							var child = ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.Carrier, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier>(SessionInstance, childData, this._fieldTower2Carriers, ProxyTypes.AssociationId.MatrixTrayFeeder_m_spTower2Carriers, false);

							_fieldTower2Carriers.AddInternal(child, -1);
						}
					}
				}
				else if (!Equals(data.Tower2Carriers, null))
				{
					// Same position-keyed reuse as tower 1, applied to data.Tower2Carriers.
					Dictionary<long, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier> newIndexesAndObjects = ProxyArch.Collections.CollectionHelper.GetNewIndexesAndObjects(this._fieldTower2Carriers, data.Tower2Carriers);
					List<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier> dataList = new List<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier>(data.Tower2Carriers.Count);

					int subIdIndex = 0;
					foreach (var childData in data.Tower2Carriers)
					{
						global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier child = null;
						if (newIndexesAndObjects.ContainsKey(subIdIndex))
						{
							child = newIndexesAndObjects[subIdIndex];
							child.LoadData(childData);
						}
						else
						{
							child = ObjectInstanceHelper.GetOrCreateNonserver<ProxyData.Business.Objects.Carrier, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier>(SessionInstance, childData, this._fieldTower2Carriers, ProxyTypes.AssociationId.MatrixTrayFeeder_m_spTower2Carriers, false);
						}

						dataList.Add(child);
						subIdIndex++;
					}

					// Syncs tower 2 to the incoming order.
					_fieldTower2Carriers.SyncInternal(dataList);
				}
				else
				{
					// A null incoming list clears tower 2 in the same way.
					_fieldTower2Carriers.ClearInternal();
				}
				
				// Only the type's OID is stored; the type object itself is not fetched during
				// load.
				_fieldTypeId.SetOID(data.Type_Long, SessionInstance);
				// Discards the cached type so the next Type access resolves it from the updated
				// coupler. Without this, a type from an earlier load would still be returned.
				_fieldType = null;

/* Begin Session Cache Updates */

				if (IsResourceObject)
				{
					// Resource objects also go into the static cache under OID_Long, in addition
					// to the registration made right after SetOid.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

/* End Session Cache Updates */

				
				UpdateObjectType(ObjectType.MatrixTrayFeeder);
				// The base completion hook receives the same data before the object is marked as
				// loaded.
				OnLoadDataComplete(data);
				// Set last, so IsLoaded is true only when every step above has finished.
				IsLoaded = true;
			}
		}

		/// <summary>
		/// List event handler for adds on tower 1. It checks that the carrier belongs to this
		/// proxy's session, then sends the carrier's OID to the service inside a TransactionScope.
		/// There is no retry loop, so a communication failure propagates to the list operation. The
		/// returned -1 goes back to the list as the undo OID.
		/// </summary>
		private long OnTower1CarriersAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			long undoOid = -1L;
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				// The service receives only the carrier's OID, not a position. args.Item is cast
				// to Carrier and throws InvalidCastException for any other type.
				GetChannel().Tower1CarriersAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier) args.Item).OID_Long);
				txScope.Commit();
			}
			
			return undoOid;
		}

		private long OnTower1CarriersRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			long undoOid = -1L;
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			{
				// The server removes by position, so the carrier's index is looked up with
				// Tower1Carriers.IndexOf at the moment the handler runs. An item that is not in
				// the list yields -1, which is sent as is.
				GetChannel().Tower1CarriersRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Tower1Carriers.IndexOf((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier) args.Item));
				txScope.Commit();
			}
			
			return undoOid;
		}

		private long OnTower1CarriersClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			long undoOid = -1L;
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			{
				// Clear needs only the object's identity; no item data is sent.
				GetChannel().Tower1CarriersClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				txScope.Commit();
			}
			
			return undoOid;
		}

		private long OnTower1CarriersSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			long undoOid = -1L;
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			{
				// args.Value1 and args.Value2 are forwarded unchanged; this handler does no bounds
				// check.
				GetChannel().Tower1CarriersSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				txScope.Commit();
			}
			
			return undoOid;
		}

		private long OnTower1CarriersMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			long undoOid = -1L;
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			{
				// Move forwards the two values in the same way, leaving their validation to the
				// service.
				GetChannel().Tower1CarriersMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				txScope.Commit();
			}
			
			return undoOid;
		}

		/// <summary>
		/// The tower 2 handlers mirror tower 1 and differ only in the channel methods they call.
		/// </summary>
		private long OnTower2CarriersAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			long undoOid = -1L;
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				GetChannel().Tower2CarriersAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier) args.Item).OID_Long);
				txScope.Commit();
			}
			
			return undoOid;
		}

		private long OnTower2CarriersRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			long undoOid = -1L;
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			{
				// As for tower 1, the index is taken from the live list when the handler runs.
				GetChannel().Tower2CarriersRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Tower2Carriers.IndexOf((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier) args.Item));
				txScope.Commit();
			}
			
			return undoOid;
		}

		private long OnTower2CarriersClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			long undoOid = -1L;
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			{
				GetChannel().Tower2CarriersClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				txScope.Commit();
			}
			
			return undoOid;
		}

		private long OnTower2CarriersSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			long undoOid = -1L;
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			{
				GetChannel().Tower2CarriersSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				txScope.Commit();
			}
			
			return undoOid;
		}

		private long OnTower2CarriersMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			long undoOid = -1L;
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			{
				GetChannel().Tower2CarriersMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				txScope.Commit();
			}
			
			return undoOid;
		}

		/// <summary>
		/// Enables you to work with up to 40 carriers (levels) in the first tower of a matrix tray changer.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("Carrier", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.CarrierCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		
		[Documentation(@"Enables you to work with up to 40 carriers (levels) in the first tower of a matrix tray changer.")]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier> Tower1Carriers
		{
			// Returns the live list object. There is no setter, and the value may be null until
			// LoadData or one of the sub-object constructors has created the list.
			get
			{
				return _fieldTower1Carriers;
			}
		}

		/// <summary>
		/// Where first track feeder will begin at (0 for empty).
		/// </summary>
		[Model(true)]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		
		[Documentation(@"Where first track feeder will begin at (0 for empty).")]
		public int StartTrack
		{
			get
			{
				return _fieldStartTrack;
			}
			// Setter pattern shared by all scalar properties: return if unchanged, send the value
			// to the service, record the previous value with RollbackManager, then update the
			// field.
			set
			{
				// Equal values return before any service call or rollback record, so setting
				// StartTrack from 3 to 3 costs no round trip.
				if (_fieldStartTrack.Equals(value))
				{
					return;
				}
				using (TransactionScope txScope = new TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
					 try
					 {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						}
						else
						{
							// The service is called before anything changes locally. If it throws,
							// the field and the rollback history keep their old state.
							GetChannel().set_StartTrack_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							// The old value is stored under MatrixTrayFeeder_StartTrack.
							// IUndo.Undo later swaps it back into the field.
							RollbackManager.Set(_fieldStartTrack, PropertyId.MatrixTrayFeeder_StartTrack, this);
							_fieldStartTrack = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
					 }
					 catch(System.ServiceModel.CommunicationException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch(System.Net.Sockets.SocketException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch (Exception ex)
					 {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder:int StartTrack: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					 }
					}
					// Commits even if the loop gave up after the retry limit; in that case the
					// field still holds its old value.
					txScope.Commit();
				}
			}
		}

		/// <summary>
		/// Acceleration in Z direction (up and down). Default: 0.0 mm
		/// </summary>
		[Model(true)]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		
		[Documentation(@"Acceleration in Z direction (up and down). Default: 0.0 mm")]
		public double AccelerationZ
		{
			get
			{
				return _fieldAccelerationZ;
			}
			set
			{
				// double.Equals treats 0.0 and -0.0 as equal and NaN as equal to NaN. Assigning
				// -0.0 over 0.0, or NaN over NaN, therefore returns here without a service call.
				if (_fieldAccelerationZ.Equals(value))
				{
					return;
				}
				using (TransactionScope txScope = new TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
					 try
					 {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						}
						else
						{
							// Sent first, then recorded for rollback, then cached, in the shared
							// setter order.
							GetChannel().set_AccelerationZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldAccelerationZ, PropertyId.MatrixTrayFeeder_AccelerationZ, this);
							_fieldAccelerationZ = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
					 }
					 catch(System.ServiceModel.CommunicationException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch(System.Net.Sockets.SocketException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch (Exception ex)
					 {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder:double AccelerationZ: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					 }
					}
					txScope.Commit();
				}
			}
		}

		/// <summary>
		/// If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.
		/// </summary>
		[Model(true)]
		[DefaultValue(false)]
		[PropertyStereoType(PropertyType.Primitive)]
		
		[Documentation(@"If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.")]
		public bool Fixed
		{
			get
			{
				return _fieldFixed;
			}
			set
			{
				// SetAllFixed is a separate service call that does not write this field directly;
				// only its reload afterwards can change what this getter returns.
				if (_fieldFixed.Equals(value))
				{
					return;
				}
				using (TransactionScope txScope = new TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
					 try
					 {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						}
						else
						{
							// Same ordering as the other setters: the server accepts the value
							// before the field changes.
							GetChannel().set_Fixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldFixed, PropertyId.MatrixTrayFeeder_Fixed, this);
							_fieldFixed = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
					 }
					 catch(System.ServiceModel.CommunicationException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch(System.Net.Sockets.SocketException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch (Exception ex)
					 {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder:bool Fixed: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					 }
					}
					txScope.Commit();
				}
			}
		}

		/// <summary>
		/// Acceleration in Y direction (perpendicular to conveyor). Default: 0.0 mm
		/// </summary>
		[Model(true)]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		
		[Documentation(@"Acceleration in Y direction (perpendicular to conveyor). Default: 0.0 mm")]
		public double AccelerationY
		{
			get
			{
				return _fieldAccelerationY;
			}
			set
			{
				// Equality for doubles follows the same double.Equals rules as AccelerationZ.
				if (_fieldAccelerationY.Equals(value))
				{
					return;
				}
				using (TransactionScope txScope = new TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
					 try
					 {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						}
						else
						{
							// The previous Y acceleration is recorded under its own property id
							// for undo.
							GetChannel().set_AccelerationY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldAccelerationY, PropertyId.MatrixTrayFeeder_AccelerationY, this);
							_fieldAccelerationY = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
					 }
					 catch(System.ServiceModel.CommunicationException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch(System.Net.Sockets.SocketException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch (Exception ex)
					 {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder:double AccelerationY: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					 }
					}
					txScope.Commit();
				}
			}
		}

		/// <summary>
		/// Offset X vector relative to the parent object in mm's.
		///  The x direction is parallel to the direction the board moves through the printer/placement machine.
		/// </summary>
		[Model(true)]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		
		[Documentation(@"Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		public double OffsetX
		{
			get
			{
				return _fieldOffsetX;
			}
			set
			{
				// Changing one offset here records undo data for that axis only. SetOffset changes
				// all three at once through a different path without such records.
				if (_fieldOffsetX.Equals(value))
				{
					return;
				}
				using (TransactionScope txScope = new TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
					 try
					 {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						}
						else
						{
							// The offset is recorded and cached only after set_OffsetX_Long
							// returns.
							GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldOffsetX, PropertyId.MatrixTrayFeeder_OffsetX, this);
							_fieldOffsetX = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
					 }
					 catch(System.ServiceModel.CommunicationException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch(System.Net.Sockets.SocketException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch (Exception ex)
					 {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					 }
					}
					txScope.Commit();
				}
			}
		}

		/// <summary>
		/// Offset Y vector relative to the parent object in mm's. 
		///  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
		/// </summary>
		[Model(true)]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		
		[Documentation(@"Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
		public double OffsetY
		{
			get
			{
				return _fieldOffsetY;
			}
			set
			{
				// Same short-circuit as OffsetX; no call is made for an unchanged value.
				if (_fieldOffsetY.Equals(value))
				{
					return;
				}
				using (TransactionScope txScope = new TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
					 try
					 {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						}
						else
						{
							// The Y offset follows the same server-first order.
							GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldOffsetY, PropertyId.MatrixTrayFeeder_OffsetY, this);
							_fieldOffsetY = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
					 }
					 catch(System.ServiceModel.CommunicationException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch(System.Net.Sockets.SocketException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch (Exception ex)
					 {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					 }
					}
					txScope.Commit();
				}
			}
		}

		/// <summary>
		/// Offset Z vector relative to the parent object.
		/// </summary>
		[Model(true)]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		
		[Documentation(@"Offset Z vector relative to the parent object.")]
		public double OffsetZ
		{
			get
			{
				return _fieldOffsetZ;
			}
			set
			{
				// Same short-circuit as the other offsets.
				if (_fieldOffsetZ.Equals(value))
				{
					return;
				}
				using (TransactionScope txScope = new TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
					 try
					 {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						}
						else
						{
							// The Z offset follows the same server-first order.
							GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldOffsetZ, PropertyId.MatrixTrayFeeder_OffsetZ, this);
							_fieldOffsetZ = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
					 }
					 catch(System.ServiceModel.CommunicationException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch(System.Net.Sockets.SocketException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch (Exception ex)
					 {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					 }
					}
					txScope.Commit();
				}
			}
		}


		/// <summary>
		/// Enables you to work with up to 40 carriers (levels) in the second tower of a matrix tray changer.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("Carrier", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.CarrierCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		
		[Documentation(@"Enables you to work with up to 40 carriers (levels) in the second tower of a matrix tray changer.")]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier> Tower2Carriers
		{
			get
			{
				// Same lifetime as Tower1Carriers: it may be null before the first load.
				return _fieldTower2Carriers;
			}
		}

		/// <summary>
		/// Read-only.  Categorization of feeder types that subdivides SubClass.
		/// </summary>
		[Model(true)]
		[DefaultValue(FeederSpecies.MatrixTray)]
		[PropertyStereoType(PropertyType.Primitive)]
		
		[Documentation(@"Read-only.  Categorization of feeder types that subdivides SubClass.")]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies Species
		{
			get
			{
				// Read-only here. The value comes only from LoadData and update notifications.
				return _fieldSpecies;
			}
		}

		/// <summary>
		/// Allow the optimizer to setup more than one tray on a level of a tower.
		/// </summary>
		[Model(true)]
		[DefaultValue(false)]
		[PropertyStereoType(PropertyType.Primitive)]
		
		[Documentation(@"Allow the optimizer to setup more than one tray on a level of a tower.")]
		public bool MultipleTraysPerLevel
		{
			get
			{
				return _fieldMultipleTraysPerLevel;
			}
			set
			{
				// Boolean setter with the same skip-if-equal rule as the others.
				if (_fieldMultipleTraysPerLevel.Equals(value))
				{
					return;
				}
				using (TransactionScope txScope = new TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
					 try
					 {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						}
						else
						{
							// The flag goes to the service first; the field changes only after the
							// call returns.
							GetChannel().set_MultipleTraysPerLevel_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldMultipleTraysPerLevel, PropertyId.MatrixTrayFeeder_MultipleTraysPerLevel, this);
							_fieldMultipleTraysPerLevel = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
					 }
					 catch(System.ServiceModel.CommunicationException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch(System.Net.Sockets.SocketException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch (Exception ex)
					 {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder:bool MultipleTraysPerLevel: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					 }
					}
					txScope.Commit();
				}
			}
		}


		/// <summary>
		/// Strongly typed alias excluded from the model. Reading or writing it is the same as using
		/// Type.
		/// </summary>
		[Model(false)]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType TrayFeederType
		{
			get
			{
				return Type;
			}
			set
			{
				Type = value;
			}
		}

		/// <summary>
		/// Obtain the feeder type (raw)
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[Documentation(@"Obtain the feeder type (raw)")]
		public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType Type
		{
			// Resolved lazily. If no object is cached and the coupler holds an OID,
			// GetOrCreateServerFromCoupler supplies the object and it is cached. If the coupler is
			// not loaded, null is returned.
			get
			{
				try
				{
					if (this._fieldType is null && this._fieldTypeId.IsLoaded)
					{
						this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.MatrixTrayFeederType>(SessionInstance, _fieldTypeId);
					}
					return this._fieldType;
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder:ProxyBiz.MatrixTrayFeederType Type: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
				// Skips the call when the same type is already cached, or when null is assigned
				// and the coupler holds no loaded OID. Example: with type A cached, assigning A
				// returns here. With nothing cached but a loaded coupler, the check does not
				// short-circuit even if value has the same OID, because it compares the cached
				// object.
				if ((this._fieldType?.Equals(value) == true) || (!this._fieldTypeId.IsLoaded && value == null))
				{
					return;
				}
				// Runs before the transaction starts, and also when value is null.
				ValidateObjectSessionInstances(value);
				using (TransactionScope txScope = new TransactionScope(SessionInstance))
				{
					int retryAttempts = 0;
					while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
					 try
					 {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
						}
						else
						{
							if (!Equals(value, null))
							{
							// A non-null type goes through set_TypeRef_Long with its OID; clearing
							// uses set_Type_Long with null instead.
							GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
							// The coupler, the rollback record and the cache change in that order,
							// and only after the service has accepted the change.
							this._fieldTypeId.SetOID(value.OID_Long, SessionInstance);
							RollbackManager.Set(this._fieldType, PropertyId.MatrixTrayFeeder_Type, this);
							this._fieldType = value;
							}
							else
							{
							GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
							// Clearing writes OID 0 into the coupler, so a later getter call finds
							// nothing to resolve only if the coupler then reports not loaded.
							this._fieldTypeId.SetOID(0, SessionInstance);
							RollbackManager.Set(this._fieldType, PropertyId.MatrixTrayFeeder_Type, this);
							this._fieldType = null;
							}
							
							SessionInstance.IsServiceAlive = true;
							break;
						}
					 }
					 catch(System.ServiceModel.CommunicationException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch(System.Net.Sockets.SocketException e)
					 {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
					 }
					 catch (Exception ex)
					 {
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder:ProxyBiz.MatrixTrayFeederType Type: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					 }
					}
					// Commits even when every attempt failed for communication reasons.
					txScope.Commit();
				}
			}
		}

		/// <summary>
		/// Places an existing tray reserve on a tower and level. The service's boolean is returned
		/// after the business rule hook. If every attempt fails for communication reasons,
		/// resultLocal stays false and false is returned.
		/// </summary>
		public System.Boolean AddTrayReserve(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve pReserve, int lTower, int lLevel, bool bFitReserve)
		{
			try
			{
				// A null reserve is sent as a null OID rather than raising an exception here.
				System.Nullable<long> pReserveNullable = Equals(pReserve, null) ? (System.Nullable<long>)null : pReserve.OID_Long;
				// The locals copy the parameters before the loop; the original arguments go
				// unchanged to the rule hook.
				int ltowerLocal = lTower;
				int lLevelLocal = lLevel;
				bool bFitReserveLocal = bFitReserve;
				
				bool resultProxyReturn = false;
				bool resultLocal = false;
				
				using(TransactionScope txScope = new TransactionScope(SessionInstance))
				   {
				    int retryAttempts = 0;
				    // Unlike the constructors and setters, this loop has no catch for other
				    // exceptions. Those leave the using block uncommitted and reach the outer
				    // catch, which logs and rethrows them.
				    while(retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				    {
				     try
				     {
				      if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
				       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
				      }
				      else
				      {
				       // The service returns the success flag that this method reports.
				       resultLocal = GetChannel().AddTrayReserve_Long(OID_Long, ParentId_Long, ServerObjectId, pReserveNullable, ltowerLocal, lLevelLocal, bFitReserveLocal);
				       SessionInstance.IsServiceAlive = true;
				       break;
				      }
				     }
				     catch(System.ServiceModel.CommunicationException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				     catch(System.Net.Sockets.SocketException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				    }
				    // Copied after the loop, so it is still false when the retries ran out.
				    resultProxyReturn = resultLocal;
				    txScope.Commit();
				   }
				// The hook runs outside the transaction, after Commit. An exception there is
				// logged and rethrown by the outer catch.
				resultProxyReturn = OnAddTrayReserveBusinessRuleCheck(resultProxyReturn,pReserve, lTower, lLevel, bFitReserve);
				return resultProxyReturn;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.AddTrayReserve(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			
		}

		/// <summary>
		/// Removes a reserve given by object. The flag and retry behaviour are the same as in
		/// AddTrayReserve.
		/// </summary>
		public System.Boolean RemoveTrayReserve(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve pReserve)
		{
			try
			{
				// A null reserve becomes a null OID for the service.
				System.Nullable<long> pReserveNullable = Equals(pReserve, null) ? (System.Nullable<long>)null : pReserve.OID_Long;
				
				bool resultProxyReturn = false;
				bool resultLocal = false;
				
				using(TransactionScope txScope = new TransactionScope(SessionInstance))
				   {
				    int retryAttempts = 0;
				    while(retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				    {
				     try
				     {
				      if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
				       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
				      }
				      else
				      {
				       resultLocal = GetChannel().RemoveTrayReserve_Long(OID_Long, ParentId_Long, ServerObjectId, pReserveNullable);
				       SessionInstance.IsServiceAlive = true;
				       break;
				      }
				     }
				     catch(System.ServiceModel.CommunicationException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				     catch(System.Net.Sockets.SocketException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				    }
				    resultProxyReturn = resultLocal;
				    txScope.Commit();
				   }
				// The reload runs even when the service reports false.
				resultProxyReturn = OnRemoveTrayReserveBusinessRuleCheck(resultProxyReturn,pReserve);
				return resultProxyReturn;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.RemoveTrayReserve(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			
		}

		/// <summary>
		/// Removes a reserve by tower, index and level instead of by object. All three integers go
		/// to the service without local range checks.
		/// </summary>
		public System.Boolean RemoveTrayReserveFromLevelIndex(int lTower, int lIndex, int lLevel)
		{
			try
			{
				int ltowerLocal = lTower;
				int lIndexLocal = lIndex;
				int lLevelLocal = lLevel;
				
				bool resultProxyReturn = false;
				bool resultLocal = false;
				
				using(TransactionScope txScope = new TransactionScope(SessionInstance))
				   {
				    int retryAttempts = 0;
				    while(retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				    {
				     try
				     {
				      if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
				       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
				      }
				      else
				      {
				       // The locals are passed in the order tower, index, level, matching the
				       // channel method.
				       resultLocal = GetChannel().RemoveTrayReserveFromLevelIndex_Long(OID_Long, ParentId_Long, ServerObjectId, ltowerLocal, lIndexLocal, lLevelLocal);
				       SessionInstance.IsServiceAlive = true;
				       break;
				      }
				     }
				     catch(System.ServiceModel.CommunicationException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				     catch(System.Net.Sockets.SocketException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				    }
				    resultProxyReturn = resultLocal;
				    txScope.Commit();
				   }
				// The original arguments go to the hook, which uses none of them beyond the
				// reload.
				resultProxyReturn = OnRemoveTrayReserveFromLevelIndexBusinessRuleCheck(resultProxyReturn,lTower, lIndex, lLevel);
				return resultProxyReturn;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.RemoveTrayReserveFromLevelIndex(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			
		}

		/// <summary>
		/// Assigns a component to a tower and level through a reserve. Either reference may be
		/// null, and each becomes a null OID.
		/// </summary>
		public System.Boolean AssignComponent(int lTower, int lLevel, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve pReserve, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component pComponent)
		{
			try
			{
				int ltowerLocal = lTower;
				int lLevelLocal = lLevel;
				System.Nullable<long> pReserveNullable = Equals(pReserve, null) ? (System.Nullable<long>)null : pReserve.OID_Long;
				System.Nullable<long> pComponentNullable = Equals(pComponent, null) ? (System.Nullable<long>)null : pComponent.OID_Long;
				
				bool resultProxyReturn = false;
				bool resultLocal = false;
				
				using(TransactionScope txScope = new TransactionScope(SessionInstance))
				   {
				    int retryAttempts = 0;
				    while(retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				    {
				     try
				     {
				      if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
				       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
				      }
				      else
				      {
				       // Both OIDs and both integers are sent in one call, so there is no partial
				       // local change.
				       resultLocal = GetChannel().AssignComponent_Long(OID_Long, ParentId_Long, ServerObjectId, ltowerLocal, lLevelLocal, pReserveNullable, pComponentNullable);
				       SessionInstance.IsServiceAlive = true;
				       break;
				      }
				     }
				     catch(System.ServiceModel.CommunicationException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				     catch(System.Net.Sockets.SocketException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				    }
				    resultProxyReturn = resultLocal;
				    txScope.Commit();
				   }
				// Returns the service's flag after the reload.
				resultProxyReturn = OnAssignComponentBusinessRuleCheck(resultProxyReturn,lTower, lLevel, pReserve, pComponent);
				return resultProxyReturn;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.AssignComponent(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			
		}

		/// <summary>
		/// Reads the three offsets from the service rather than from the cached OffsetX, OffsetY
		/// and OffsetZ fields. No TransactionScope is opened because nothing is written. If all
		/// attempts fail for communication reasons, the outputs stay 0.0.
		/// </summary>
		public void GetOffset(out double pdX, out double pdY, out double pdZ)
		{
			try
			{
				double localpdX = 0.0;
				double localpdY = 0.0;
				double localpdZ = 0.0;
				
				// Assigned up front so every normal return leaves the out parameters defined.
				pdX = 0.0;
				pdY = 0.0;
				pdZ = 0.0;
				
				{
				 int retryAttempts = 0;
				 while(retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				 {
				  try
				  {
				   if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				   {
				    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
				   }
				   else
				   {
				    // The service writes into locals, and the outputs are set from them only after
				    // the loop.
				    GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out localpdX, out localpdY, out localpdZ);
				    SessionInstance.IsServiceAlive = true;
				    break;
				   }
				  }
				  catch(System.ServiceModel.CommunicationException e)
				  {
				   ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				  }
				  catch(System.Net.Sockets.SocketException e)
				  {
				   ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				  }
				 }
				}
				// The cached offset fields are not updated from these values.
				pdX = localpdX;
				pdY = localpdY;
				pdZ = localpdZ;
				
				
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			
		}

		/// <summary>
		/// Sets all three offsets in one service call. There is no equality short-circuit, so the
		/// call is made even when the values are unchanged.
		/// </summary>
		public void SetOffset(double dX, double dY, double dZ)
		{
			try
			{
				double dXLocal = dX;
				double dYLocal = dY;
				double dZLocal = dZ;
				
				
				using(TransactionScope txScope = new TransactionScope(SessionInstance))
				   {
				    int retryAttempts = 0;
				    while(retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				    {
				     try
				     {
				      if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
				       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
				      }
				      else
				      {
				       // The locals are sent; the cached fields stay untouched until the hook
				       // runs.
				       GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, dXLocal, dYLocal, dZLocal);
				       SessionInstance.IsServiceAlive = true;
				       break;
				      }
				     }
				     catch(System.ServiceModel.CommunicationException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				     catch(System.Net.Sockets.SocketException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				    }
				    txScope.Commit();
				   }
				// Local fields change only after Commit, through the hook, which also registers
				// the object for reload on rollback.
				OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			
		}

		/// <summary>
		/// Marks the feeder as fixed on the service in one call without arguments beyond its
		/// identity.
		/// </summary>
		public void SetAllFixed()
		{
			try
			{
				
				using(TransactionScope txScope = new TransactionScope(SessionInstance))
				   {
				    int retryAttempts = 0;
				    while(retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				    {
				     try
				     {
				      if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
				       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
				      }
				      else
				      {
				       // The Fixed field is not set locally; the following hook reloads instead.
				       GetChannel().SetAllFixed_Long(OID_Long, ParentId_Long, ServerObjectId);
				       SessionInstance.IsServiceAlive = true;
				       break;
				      }
				     }
				     catch(System.ServiceModel.CommunicationException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				     catch(System.Net.Sockets.SocketException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				    }
				    txScope.Commit();
				   }
				// Runs after Commit and outside the transaction.
				OnSetAllFixedBusinessRuleCheck();
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.SetAllFixed(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			
		}

		/// <summary>
		/// Accepts any IFeederType but casts it to ObjectBase to read its OID. A null argument, or
		/// an implementation not derived from ObjectBase, throws inside the try, is logged and
		/// rethrown, and no service call is made.
		/// </summary>
		public void PutFeederType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType pFeederType)
		{
			try
			{
				// The nullable always has a value here, because the OID is read directly from the
				// cast object.
				System.Nullable<long> pFeederTypeNullable = ((ProxyArch.BaseClasses.ObjectBase)pFeederType).OID_Long;
				
				
				using(TransactionScope txScope = new TransactionScope(SessionInstance))
				   {
				    int retryAttempts = 0;
				    while(retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				    {
				     try
				     {
				      if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
				       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
				      }
				      else
				      {
				       // Only the OID is sent; the service resolves the type.
				       GetChannel().PutFeederType_Long(OID_Long, ParentId_Long, ServerObjectId, pFeederTypeNullable);
				       SessionInstance.IsServiceAlive = true;
				       break;
				      }
				     }
				     catch(System.ServiceModel.CommunicationException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				     catch(System.Net.Sockets.SocketException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				    }
				    txScope.Commit();
				   }
				// Type and its coupler are not updated here; the hook's BusinessRuleReload runs
				// instead.
				OnPutFeederTypeBusinessRuleCheck(pFeederType);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.PutFeederType(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			
		}

		/// <summary>
		/// Copies components from another feeder on the service. The source is cast to ObjectBase
		/// in the same way, so null or a foreign implementation throws before any call.
		/// </summary>
		public void CopyComponents(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder sourceFeeder)
		{
			try
			{
				System.Nullable<long> sourceFeederNullable = ((ProxyArch.BaseClasses.ObjectBase)sourceFeeder).OID_Long;
				
				
				using(TransactionScope txScope = new TransactionScope(SessionInstance))
				   {
				    int retryAttempts = 0;
				    while(retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				    {
				     try
				     {
				      if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
				       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
				      }
				      else
				      {
				       // Only this feeder's identity and the source OID travel; no component data
				       // passes through the proxy.
				       GetChannel().CopyComponents_Long(OID_Long, ParentId_Long, ServerObjectId, sourceFeederNullable);
				       SessionInstance.IsServiceAlive = true;
				       break;
				      }
				     }
				     catch(System.ServiceModel.CommunicationException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				     catch(System.Net.Sockets.SocketException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				    }
				    txScope.Commit();
				   }
				// The reload follows the committed copy.
				OnCopyComponentsBusinessRuleCheck(sourceFeeder);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.CopyComponents(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			
		}

		/// <summary>
		/// Moves a tray reserve to another level within a tower and returns the service's flag.
		/// </summary>
		public System.Boolean MoveTrayToLevel(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve trayReserve, int nTower, int nToLevel)
		{
			try
			{
				System.Nullable<long> trayReserveNullable = Equals(trayReserve, null) ? (System.Nullable<long>)null : trayReserve.OID_Long;
				int nTowerLocal = nTower;
				int nToLevelLocal = nToLevel;
				
				bool resultProxyReturn = false;
				bool resultLocal = false;
				
				using(TransactionScope txScope = new TransactionScope(SessionInstance))
				   {
				    int retryAttempts = 0;
				    while(retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				    {
				     try
				     {
				      if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
				       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
				      }
				      else
				      {
				       // A null reserve is sent as a null OID.
				       resultLocal = GetChannel().MoveTrayToLevel_Long(OID_Long, ParentId_Long, ServerObjectId, trayReserveNullable, nTowerLocal, nToLevelLocal);
				       SessionInstance.IsServiceAlive = true;
				       break;
				      }
				     }
				     catch(System.ServiceModel.CommunicationException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				     catch(System.Net.Sockets.SocketException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				    }
				    resultProxyReturn = resultLocal;
				    txScope.Commit();
				   }
				// The reload runs after Commit, whatever the flag.
				resultProxyReturn = OnMoveTrayToLevelBusinessRuleCheck(resultProxyReturn,trayReserve, nTower, nToLevel);
				return resultProxyReturn;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.MoveTrayToLevel(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			
		}

		/// <summary>
		/// Asks the service for the level of a carrier type within a tower. It is read-only, so no
		/// transaction is opened. It returns 0 if the retries run out.
		/// </summary>
		public System.Int32 GetLevel(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CarrierType carrierType, int nTower)
		{
			try
			{
				System.Nullable<long> carrierTypeNullable = Equals(carrierType, null) ? (System.Nullable<long>)null : carrierType.OID_Long;
				int nTowerLocal = nTower;
				
				// Stays 0 unless a call succeeds.
				int resultLocal = 0;
				
				{
				 int retryAttempts = 0;
				 while(retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				 {
				  try
				  {
				   if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				   {
				    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
				   }
				   else
				   {
				    // A null carrierType is sent as a null OID.
				    resultLocal = GetChannel().GetLevel_Long(OID_Long, ParentId_Long, ServerObjectId, carrierTypeNullable, nTowerLocal);
				    SessionInstance.IsServiceAlive = true;
				    break;
				   }
				  }
				  catch(System.ServiceModel.CommunicationException e)
				  {
				   ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				  }
				  catch(System.Net.Sockets.SocketException e)
				  {
				   ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				  }
				 }
				}
				return resultLocal;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.GetLevel(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			
		}

		/// <summary>
		/// Overload keyed by a carrier object and served by GetLevel2_Long. Its error log names
		/// GetLevel2 to tell the two apart.
		/// </summary>
		public System.Int32 GetLevel(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier carrier, int nTower)
		{
			try
			{
				System.Nullable<long> carrierNullable = Equals(carrier, null) ? (System.Nullable<long>)null : carrier.OID_Long;
				int nTowerLocal = nTower;
				
				int resultLocal = 0;
				
				{
				 int retryAttempts = 0;
				 while(retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				 {
				  try
				  {
				   if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				   {
				    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
				   }
				   else
				   {
				    // Same retry and default-0 behaviour as the carrier-type overload.
				    resultLocal = GetChannel().GetLevel2_Long(OID_Long, ParentId_Long, ServerObjectId, carrierNullable, nTowerLocal);
				    SessionInstance.IsServiceAlive = true;
				    break;
				   }
				  }
				  catch(System.ServiceModel.CommunicationException e)
				  {
				   ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				  }
				  catch(System.Net.Sockets.SocketException e)
				  {
				   ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				  }
				 }
				}
				return resultLocal;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.GetLevel2(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			
		}

		/// <summary>
		/// Creates a reserve from a TrayReserveType through AddTrayReserve2_Long, rather than
		/// placing an existing reserve. Afterwards the hook reloads both this feeder and the type.
		/// </summary>
		public System.Boolean AddTrayReserve(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserveType trayReserveType, int nTower, int nLevel, bool bFitReserve)
		{
			try
			{
				System.Nullable<long> trayReserveTypeNullable = Equals(trayReserveType, null) ? (System.Nullable<long>)null : trayReserveType.OID_Long;
				int nTowerLocal = nTower;
				int nLevelLocal = nLevel;
				bool bFitReserveLocal = bFitReserve;
				
				bool resultProxyReturn = false;
				bool resultLocal = false;
				
				using(TransactionScope txScope = new TransactionScope(SessionInstance))
				   {
				    int retryAttempts = 0;
				    while(retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				    {
				     try
				     {
				      if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
				       ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
				      }
				      else
				      {
				       // The type's OID, tower, level and fit flag are sent in that order.
				       resultLocal = GetChannel().AddTrayReserve2_Long(OID_Long, ParentId_Long, ServerObjectId, trayReserveTypeNullable, nTowerLocal, nLevelLocal, bFitReserveLocal);
				       SessionInstance.IsServiceAlive = true;
				       break;
				      }
				     }
				     catch(System.ServiceModel.CommunicationException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				     catch(System.Net.Sockets.SocketException e)
				     {
				      ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
				     }
				    }
				    resultProxyReturn = resultLocal;
				    txScope.Commit();
				   }
				// A null trayReserveType passes the service call but fails inside the hook when
				// Reload is called on it.
				resultProxyReturn = OnAddTrayReserve2BusinessRuleCheck(resultProxyReturn,trayReserveType, nTower, nLevel, bFitReserve);
				return resultProxyReturn;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.AddTrayReserve2(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			
		}

		/// <summary>
		/// Reports this object's association in its parent to the service, sending _aid as an int.
		/// No transaction is opened. Other exceptions are logged and rethrown.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			int retryAttempts = 0;
			while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
			 try
			 {
				if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
				{
					ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
				}
				else
				{
					// The association id is sent as its integer value.
					GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
					SessionInstance.IsServiceAlive = true;
					break;
				}
			 }
			 catch(System.ServiceModel.CommunicationException e)
			 {
				ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
			 }
			 catch(System.Net.Sockets.SocketException e)
			 {
				ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
			 }
			 catch (Exception ex)
			 {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			 }
			}
		}

		/// <summary>
		/// Looks up the channel by the contract name IMatrixTrayFeeder for this proxy's session on
		/// every call; this class keeps no channel reference of its own.
		/// </summary>
		private ProxyServices.Business.Objects.IMatrixTrayFeeder GetChannel()
		{
			return SessionManager.GetChannel<ProxyServices.Business.Objects.IMatrixTrayFeeder>("IMatrixTrayFeeder", SessionInstance);
		}

		/// <summary>
		/// Exposes the raw service channel to callers through IProxy.
		/// </summary>
		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// Routes a server create notification by association id. Carriers created on the server go
		/// to the matching tower list, and anything else goes to OnCustomProcessCreateNotification.
		/// If the matching list is null, a NullReferenceException results.
		/// </summary>
		internal override void ProcessCreateNotification(ProxyData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch ((ProxyTypes.AssociationId) notificationCreate.AID_Int)
			{
				case (ProxyTypes.AssociationId.MatrixTrayFeeder_m_spTower1Carriers):
					_fieldTower1Carriers.ProcessCreateNotification(notificationCreate);
					return; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------> 
				case (ProxyTypes.AssociationId.MatrixTrayFeeder_m_spTower2Carriers):
					_fieldTower2Carriers.ProcessCreateNotification(notificationCreate);
					return; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------> 
				// Only unrecognised associations reach the custom hook; the tower cases return
				// before it.
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;	//------------------------------------------------------------ BREAK ------------------------------------------------------------>					
			}
			return;
		} // End Sub ProcessCreateNotification

		/// <summary>
		/// Offers a deleted sub-object's OID to tower 1, then tower 2, then the custom hook. The
		/// first list that reports handling it ends the search.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldTower1Carriers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
			}
			if (_fieldTower2Carriers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
			}
			// Reached only when neither list claimed the OID.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		} // End Function ProcessRemoveNotification

		/// <summary>
		/// Applies server-pushed property changes packet by packet. Each value goes through
		/// SetVersionAndUpdate with the packet version instead of a direct assignment. No service
		/// call and no rollback record are made.
		/// </summary>
		internal override void ProcessUpdateNotification(ProxyData.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (var update in notificationUpdate.Packets)
			{
				// Each packet carries its own version, which travels with that property's update.
				int version = update.Version;
				switch ((ProxyTypes.PropertyId) update.PropertyId_Int)
				{
					case (ProxyTypes.PropertyId.MatrixTrayFeeder_StartTrack):
						// NewValue is unboxed with an exact cast, so a packet that carries
						// anything other than a boxed int for StartTrack throws
						// InvalidCastException.
						SetVersionAndUpdate(ProxyTypes.PropertyId.MatrixTrayFeeder_StartTrack, version, ref _fieldStartTrack, (int) update.NewValue);
						break;
					case (ProxyTypes.PropertyId.MatrixTrayFeeder_AccelerationZ):
						SetVersionAndUpdate(ProxyTypes.PropertyId.MatrixTrayFeeder_AccelerationZ, version, ref _fieldAccelerationZ, (double) update.NewValue);
						break;
					case (ProxyTypes.PropertyId.MatrixTrayFeeder_Fixed):
						SetVersionAndUpdate(ProxyTypes.PropertyId.MatrixTrayFeeder_Fixed, version, ref _fieldFixed, (bool) update.NewValue);
						break;
					case (ProxyTypes.PropertyId.MatrixTrayFeeder_AccelerationY):
						SetVersionAndUpdate(ProxyTypes.PropertyId.MatrixTrayFeeder_AccelerationY, version, ref _fieldAccelerationY, (double) update.NewValue);
						break;
					case (ProxyTypes.PropertyId.MatrixTrayFeeder_OffsetX):
						SetVersionAndUpdate(ProxyTypes.PropertyId.MatrixTrayFeeder_OffsetX, version, ref _fieldOffsetX, (double) update.NewValue);
						break;
					case (ProxyTypes.PropertyId.MatrixTrayFeeder_OffsetY):
						SetVersionAndUpdate(ProxyTypes.PropertyId.MatrixTrayFeeder_OffsetY, version, ref _fieldOffsetY, (double) update.NewValue);
						break;
					case (ProxyTypes.PropertyId.MatrixTrayFeeder_OffsetZ):
						SetVersionAndUpdate(ProxyTypes.PropertyId.MatrixTrayFeeder_OffsetZ, version, ref _fieldOffsetZ, (double) update.NewValue);
						break;
					case (ProxyTypes.PropertyId.MatrixTrayFeeder_Species):
						// Species changes only here and in LoadData, since the property has no
						// setter.
						SetVersionAndUpdate(ProxyTypes.PropertyId.MatrixTrayFeeder_Species, version, ref _fieldSpecies, (ProxyBiz.Types.FeederSpecies) update.NewValue);
						break;
					case (ProxyTypes.PropertyId.MatrixTrayFeeder_MultipleTraysPerLevel):
						SetVersionAndUpdate(ProxyTypes.PropertyId.MatrixTrayFeeder_MultipleTraysPerLevel, version, ref _fieldMultipleTraysPerLevel, (bool) update.NewValue);
						break;
					case (ProxyTypes.PropertyId.MatrixTrayFeeder_Type):
						// The type reference arrives as an OID, and the helper receives both the
						// cached object and the coupler.
						SetVersionAndUpdateReference(ProxyTypes.PropertyId.MatrixTrayFeeder_Type, version, ref _fieldType, _fieldTypeId, (long)update.NewValue);
						break;
					default:
						// Property ids this class does not know go to the custom hook.
						OnCustomProcessUpdateNotification(update);
						break;	//------------------------------------------------------------ BREAK ------------------------------------------------------------>						
				}
			}
			return;
		} // End Sub ProcessUpdateNotification

		/// <summary>
		/// Obsolete int overload; the value widens to long without loss.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(int nOid) {
			return FindObject((long) nOid);
		}
		/// <summary>
		/// Logging wrapper around InternalFindObject. The finally block logs found or not found on
		/// every exit, including the exception path, where resultObject is still null.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObject(long nOid)
		{
			ProxyArch.Interfaces.IObject resultObject = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting MatrixTrayFeeder[{1}]:FindObject({0})", nOid, OID_Long); }
			try
			{
				// All search logic lives in InternalFindObject; this method adds only logging.
				resultObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The not-found message is also written when an exception is propagating.
				if (!Equals(resultObject, null))
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder[{2}].FindObject({0}) found object type: {1}", nOid, resultObject.GetType().Name, OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return resultObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid) {
			return FindObjectDeep((long) nOid);
		}
		/// <summary>
		/// Same wrapper around InternalFindObjectDeep, which additionally searches the feeder type.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
			ProxyArch.Interfaces.IObject resultObject = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting MatrixTrayFeeder[{1}]:FindObjectDeep({0})", nOid, OID_Long); }
			try
			{
				resultObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (!Equals(resultObject, null))
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder[{2}].FindObjectDeep({0}) found object type: {1}", nOid, resultObject.GetType().Name, OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
			return resultObject;
		}

		/// <summary>
		/// The argument is checked before logging. The finally block reads dictServerObjects.Count,
		/// which would throw if null had not been rejected first.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects) {
			if (dictServerObjects == null) { 
				throw new ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting MatrixTrayFeeder[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long); }
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				// Logs the dictionary's total count, which includes entries present before this
				// call.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Adds child objects to the list.  This function should only be called by Session.DeselectObject.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// Rejected before delegating; InternalGetChildSubObjects fills the list in place.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId) {
			return FindServerObject((long) nServerObjectId);
		}
		/// <summary>
		/// Logging wrapper around InternalFindServerObject, with the same found and not-found
		/// reporting as FindObject.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId) {
			ProxyArch.Interfaces.IObject resultObject = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting MatrixTrayFeeder[{1}]:FindServerObject({0})", nServerObjectId, OID_Long); }
			try
			{
				resultObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			
			finally {
				if (!Equals(resultObject, null))
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, resultObject.GetType().Name, OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return resultObject;
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid) {
			return IsReferencedInHierarchy((long) nOid);
		}
		/// <summary>
		/// result starts as false and stays false if the internal check throws. The finally log
		/// then reports false while the exception continues.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid) {
			bool result = false;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting MatrixTrayFeeder[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long); }
			try
			{
				result = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
			}
			return result;
		}

		/// <summary>
		/// Applies the first property record of the operation as a swap: the stored value goes into
		/// the field, and the field's current value goes back into the record. Example: StartTrack
		/// is 5 and the record holds 3; after Undo the field is 3 and the record holds 5, so
		/// applying the operation again restores 5.
		/// </summary>
		void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			// Only operation[0] is read; any further records are ignored here.
			ProxyArch.Rollback.UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			object value = undoProperty.Value;
			switch (propertyId)
			{
				case PropertyId.MatrixTrayFeeder_StartTrack:
					// Logs the current value before the stored one is applied.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldStartTrack + "] Orig Value = [" + value + "].", "Undo");
					var temp1 = _fieldStartTrack;
					// The stored object is unboxed with an exact cast to int.
					_fieldStartTrack = (int) value;
					
					// The value being replaced becomes the record's new content.
					value = temp1;
					break;
				case PropertyId.MatrixTrayFeeder_AccelerationZ:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAccelerationZ + "] Orig Value = [" + value + "].", "Undo");
					var temp2 = _fieldAccelerationZ;
					_fieldAccelerationZ = (double) value;
					
					value = temp2;
					break;
				case PropertyId.MatrixTrayFeeder_Fixed:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFixed + "] Orig Value = [" + value + "].", "Undo");
					var temp3 = _fieldFixed;
					_fieldFixed = (bool) value;
					
					value = temp3;
					break;
				case PropertyId.MatrixTrayFeeder_AccelerationY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAccelerationY + "] Orig Value = [" + value + "].", "Undo");
					var temp4 = _fieldAccelerationY;
					_fieldAccelerationY = (double) value;
					
					value = temp4;
					break;
				case PropertyId.MatrixTrayFeeder_OffsetX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + value + "].", "Undo");
					var temp5 = _fieldOffsetX;
					_fieldOffsetX = (double) value;
					
					value = temp5;
					break;
				case PropertyId.MatrixTrayFeeder_OffsetY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + value + "].", "Undo");
					var temp6 = _fieldOffsetY;
					_fieldOffsetY = (double) value;
					
					value = temp6;
					break;
				case PropertyId.MatrixTrayFeeder_OffsetZ:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + value + "].", "Undo");
					var temp7 = _fieldOffsetZ;
					_fieldOffsetZ = (double) value;
					
					value = temp7;
					break;
				case PropertyId.MatrixTrayFeeder_MultipleTraysPerLevel:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMultipleTraysPerLevel + "] Orig Value = [" + value + "].", "Undo");
					var temp8 = _fieldMultipleTraysPerLevel;
					_fieldMultipleTraysPerLevel = (bool) value;
					
					value = temp8;
					break;
				// Undoing the type also rewrites the coupler so that Type and the coupler agree. A
				// null stored value clears the coupler to 0.
				case PropertyId.MatrixTrayFeeder_Type:
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldType + "] Orig Value = [" + value + "].", "Undo");
					var app = _fieldType;
					_fieldType = (global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType) value;
					if (!Equals(_fieldType, null))
					{
						_fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
					}
					else
					{
						_fieldTypeId.SetOID(0, SessionInstance);
					}
					value = app;
					break;
				// Unknown ids go to OnCustomUndo, whose return value becomes the record's new
				// value.
				default:
					value = OnCustomUndo(propertyId, value);
					break;
			}
			// This write-back is what turns the record into the value for the reverse step.
			undoProperty.Value = value;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid) {
			return InternalFindObject((long) nOid);
		}
		/// <summary>
		/// Depth-first search by OID: this object, then each carrier list and its contents in tower
		/// order, then OnInternalFindObject. The feeder type is not searched here;
		/// InternalFindObjectDeep adds it.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject resultObject = null;
				
				// A match on this object ends the search before any child is visited.
				if (OID_Long == nOid)
				{
					return this; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
				}
				if (!Equals(_fieldTower1Carriers, null))
				{
					// The list proxy has its own OID and can itself be the match.
					if (_fieldTower1Carriers.OID_Long == nOid)
					{
						return _fieldTower1Carriers; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
		
					// Searches inside tower 1 before tower 2 is considered.
					resultObject = ((ProxyArch.Interfaces.InternalIObject) _fieldTower1Carriers).InternalFindObject(nOid);
					if (!Equals(resultObject, null))
					{
						return resultObject; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
				} // End if Not _fieldTower1Carriers Is Nothing
				if (!Equals(_fieldTower2Carriers, null))
				{
					if (_fieldTower2Carriers.OID_Long == nOid)
					{
						return _fieldTower2Carriers; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
		
					resultObject = ((ProxyArch.Interfaces.InternalIObject) _fieldTower2Carriers).InternalFindObject(nOid);
					if (!Equals(resultObject, null))
					{
						return resultObject; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
				} // End if Not _fieldTower2Carriers Is Nothing
				// Reached only when neither list contains the OID.
				resultObject = OnInternalFindObject(nOid);
				return resultObject;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} // End Function FindObject

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid) {
			return InternalFindObjectDeep((long) nOid);
		}
		/// <summary>
		/// Like InternalFindObject, but it also descends into the feeder type.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject resultObject = null;
				
				if (OID_Long == nOid)
				{
					return this; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
				}
				if (!Equals(_fieldTower1Carriers, null))
				{
					if (_fieldTower1Carriers.OID_Long == nOid)
					{
						return _fieldTower1Carriers; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
		
					resultObject = ((ProxyArch.Interfaces.InternalIObject) _fieldTower1Carriers).InternalFindObjectDeep(nOid);
					if (!Equals(resultObject, null))
					{
						return resultObject; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
				} // End if Not _fieldTower1Carriers Is Nothing
				if (!Equals(_fieldTower2Carriers, null))
				{
					if (_fieldTower2Carriers.OID_Long == nOid)
					{
						return _fieldTower2Carriers; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
		
					resultObject = ((ProxyArch.Interfaces.InternalIObject) _fieldTower2Carriers).InternalFindObjectDeep(nOid);
					if (!Equals(resultObject, null))
					{
						return resultObject; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
				} // End if Not _fieldTower2Carriers Is Nothing
				// Resolving the type here has a side effect: a loaded but unresolved coupler
				// becomes a cached object, as the Type getter would do.
				if ((this._fieldType is null && this._fieldTypeId.IsLoaded))
				{
					this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.MatrixTrayFeederType>(SessionInstance, _fieldTypeId);
				}
				if (!Equals(this._fieldType, null))
				{
					if (this._fieldType.OID_Long == nOid)
					{
						return this._fieldType; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
		
					// The search continues inside the type's own hierarchy.
					resultObject = ((ProxyArch.Interfaces.InternalIObject) this._fieldType).InternalFindObjectDeep(nOid);
					if (!Equals(resultObject, null))
					{
						return resultObject; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
				} // End if Not this._fieldType Is Nothing
				// Reached only when no list or type matched.
				resultObject = OnInternalFindObjectDeep(nOid);
				return resultObject;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} // End Function FindObjectDeep

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
			return InternalFindServerObject((long) nServerObjectId);
		}
		/// <summary>
		/// Searches by server object id: both carrier lists first, then the type, by comparing the
		/// coupler's OID, so the type can match without having been resolved. This object itself is
		/// not compared.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				ProxyArch.Interfaces.IObject resultObject = null;
				
				if (!Equals(_fieldTower1Carriers, null))
				{
					resultObject = ((ProxyArch.Interfaces.InternalIObject) _fieldTower1Carriers).InternalFindServerObject(nServerObjectId);
					if (!Equals(resultObject, null))
					{
						return resultObject; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
				} // End if Not _fieldTower1Carriers Is Nothing
				if (!Equals(_fieldTower2Carriers, null))
				{
					resultObject = ((ProxyArch.Interfaces.InternalIObject) _fieldTower2Carriers).InternalFindServerObject(nServerObjectId);
					if (!Equals(resultObject, null))
					{
						return resultObject; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
				} // End if Not _fieldTower2Carriers Is Nothing
				// Requires a loaded coupler. An unloaded coupler never matches, even when its OID
				// field happens to equal the id.
				if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
				{
					if (this._fieldType is null)
					{
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.MatrixTrayFeederType>(SessionInstance, _fieldTypeId);
					}
					// Logs the matched type's ObjectType; the type was resolved just above if
					// needed.
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
					return _fieldType; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
				}
				// The custom hook gets the id when nothing above matched.
				resultObject = OnInternalFindServerObject(nServerObjectId);
				return resultObject;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} // End Function FindServerObject

		/// <summary>
		/// Collects server objects below this feeder into dictServerObjects. The level is raised
		/// once, so both lists and the type are reported one level below the caller's value; a
		/// caller passing 2 gives them level 3. Resource objects are skipped, and the type is
		/// visited only if it is already cached, never resolved here.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The increment happens on the local copy, so the caller's value is unaffected.
				nHierarchyLevel++;
				if (!Equals(_fieldTower1Carriers, null))
				{
					if (!_fieldTower1Carriers.IsResourceObject)
					{
						((ProxyArch.Interfaces.InternalIObject) _fieldTower1Carriers).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				if (!Equals(_fieldTower2Carriers, null))
				{
					if (!_fieldTower2Carriers.IsResourceObject)
					{
						((ProxyArch.Interfaces.InternalIObject) _fieldTower2Carriers).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				// Uses the cached reference only; an unresolved type contributes nothing.
				if (!Equals(_fieldType, null))
				{
					if (!_fieldType.IsResourceObject)
					{
						((ProxyArch.Interfaces.InternalIObject) _fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}
				// The custom hook receives the already incremented level.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} // End Function InternalGetChildServerObjects

		/// <summary>
		/// Adds this object first, then the sub-objects of each list and of the cached type,
		/// skipping any that is a resource or named object. The custom hook runs last.
		/// </summary>
		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try
			{
				
				// This object is always added, even when every child is skipped.
				childObjects.Add(this);
				if (!Equals(_fieldTower1Carriers, null))
				{
					// Resource and named lists are excluded together, so neither kind is descended
					// into.
					if (!(_fieldTower1Carriers.IsResourceObject || _fieldTower1Carriers.IsNamedObject))
					{
						((ProxyArch.Interfaces.InternalIObject) _fieldTower1Carriers).InternalGetChildSubObjects(childObjects);
					}
				}
				if (!Equals(_fieldTower2Carriers, null))
				{
					if (!(_fieldTower2Carriers.IsResourceObject || _fieldTower2Carriers.IsNamedObject))
					{
						((ProxyArch.Interfaces.InternalIObject) _fieldTower2Carriers).InternalGetChildSubObjects(childObjects);
					}
				}
				// As in the server-object walk, only an already cached type is visited.
				if (!Equals(_fieldType, null))
				{
					if (!(_fieldType.IsResourceObject || _fieldType.IsNamedObject))
					{
						((ProxyArch.Interfaces.InternalIObject) _fieldType).InternalGetChildSubObjects(childObjects);
					}
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} // End Sub InternalGetChildSubObjects

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid) {
			return InternalIsReferencedInHierarchy((long) nOid);
		}
		/// <summary>
		/// True if nOid is this object, either list, anything inside them, or the cached type or
		/// its contents; otherwise the custom hook decides. The type is not resolved from the
		/// coupler here, so an unresolved type is not considered.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				
				if (OID_Long == nOid)
				{
					return true; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
				}
				if (!Equals(_fieldTower1Carriers, null))
				{
					if (_fieldTower1Carriers.OID_Long == nOid)
					{
						return true; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
		
					if (((ProxyArch.Interfaces.InternalIObject) _fieldTower1Carriers).InternalIsReferencedInHierarchy(nOid))
					{
						return true; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
				}
				if (!Equals(_fieldTower2Carriers, null))
				{
					if (_fieldTower2Carriers.OID_Long == nOid)
					{
						return true; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
		
					if (((ProxyArch.Interfaces.InternalIObject) _fieldTower2Carriers).InternalIsReferencedInHierarchy(nOid))
					{
						return true; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
				}
				// Only the cached reference is checked, without lazy resolution.
				if (!Equals(_fieldType, null))
				{
					if (_fieldType.OID_Long == nOid)
					{
						return true; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
		
					if (((ProxyArch.Interfaces.InternalIObject) _fieldType).InternalIsReferencedInHierarchy(nOid))
					{
						return true; //------------------------------------------------------------ EARLY RETURN ------------------------------------------------------------>
					}
				}
				// The custom hook has the final word when nothing above matched.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeeder.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		} // End Function InternalIsReferencedInHierarchy
	} // End Class MatrixTrayFeeder
}

#pragma warning restore 1591
