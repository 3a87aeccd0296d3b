/*
 * Client-side proxy for a matrix tray feeder that mirrors the server object through a channel
 * service. It caches scalar settings locally: start track, accelerations, offsets, fixed flag and
 * multiple trays per level. It also keeps two carrier lists, one per tower, and a feeder type that
 * is referenced by OID and resolved on demand. Every write first goes to the server through a
 * retry loop under LockObject, mostly inside a TransactionScope, and only a successful call
 * updates the local field and records the old value with RollbackManager. IUndo.Undo later swaps
 * that old value back in. LoadData, the notification processors and the list change handlers keep
 * local and server state in step. Tray-reserve operations run server-side, and afterwards their
 * hooks reload the object.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Contracts = Cyretix.As.Oib.SiplacePro.Contracts;
	using Logging = Cyretix.As.Oib.Common.Proxy.Logging;
	using System.ComponentModel;
	using ObjectType = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;

	/// <summary>
	/// <para>Object that allows the user to specify each Carrier track level and properties in a tower.</para>
	/// </summary>
	[Serializable]
	public sealed partial class MatrixTrayFeeder: NonServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, global::System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Carriers of the first tower. Null until LoadData or a notification or association
		/// constructor creates the list; in a non-resource object, changes to it are forwarded to
		/// the server by the OnTower1Carriers… handlers.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Carrier> _fieldTower1Carriers;
		/// <summary>
		/// Starts as MatrixTray, but LoadData and update notifications overwrite it with the server
		/// value.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies _fieldSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.MatrixTray;
		private int _fieldStartTrack;
		private double _fieldAccelerationZ;
		private bool _fieldFixed;
		private double _fieldAccelerationY;
		private double _fieldOffsetX;
		private double _fieldOffsetY;
		private double _fieldOffsetZ;
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Carrier> _fieldTower2Carriers;
		private bool _fieldMultipleTraysPerLevel;
		/// <summary>
		/// Holds only the OID of the feeder type. It is readonly because its value is changed in
		/// place through SetOID, never by replacing the coupler.
		/// </summary>
		private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldTypeId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
		/// <summary>
		/// Cached type object resolved from _fieldTypeId; reset to null whenever LoadData sets a
		/// new OID, so the next read resolves it again.
		/// </summary>
		private MatrixTrayFeederType _fieldType;

		/// <summary>
		/// <para>Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeeder"></see> class. This is the default constructor.</para>
		/// </summary>
		/// <param name="dAccelerationZ"><para>Value of the AccelerationZ Property.</para></param>
		/// <param name="dAccelerationY"><para>Value of the AccelerationY Property.</para></param>
		/// <param name="bMultipleTraysPerLevel"><para>Value of the MultipleTraysPerLevel Property.</para></param>
		/// <param name="nStartTrack"><para>Value of the StartTrack Property.</para></param>
		/// <param name="bFixed"><para>Value of the Fixed Property.</para></param>
		/// <param name="dOffsetX"><para>Value of the OffsetX Property.</para></param>
		/// <param name="dOffsetY"><para>Value of the OffsetY Property.</para></param>
		/// <param name="dOffsetZ"><para>Value of the OffsetZ Property.</para></param>
		/// <param name="objType"><para>A reference to a <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType"></see> object.</para></param>
		/// <exception cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ProxyException"><para>A connection to the SiplacePro system could not be
		/// established. See InnerException for further details.</para>
		/// -or-
		/// <para>The server does not have enough memory to create the object.</para></exception>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use MatrixTrayFeeder(double? dAccelerationZ,double? dAccelerationY,bool? bMultipleTraysPerLevel,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.MatrixTrayFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public MatrixTrayFeeder(
				double? dAccelerationZ,
				double? dAccelerationY,
				bool? bMultipleTraysPerLevel,
				int? nStartTrack,
				bool? bFixed,
				double? dOffsetX,
				double? dOffsetY,
				double? dOffsetZ,
				MatrixTrayFeederType objType)
		{
			// The message is a fixed text: argument values are not formatted into it.
			if (Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting MatrixTrayFeeder(dAccelerationZ,dAccelerationY,bMultipleTraysPerLevel,nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
			}
			// The transaction is committed only after the retry loop has ended; an exception that
			// escapes the loop leaves the using block without Commit.
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				var localRetryCount = 0;
				// Holding LockObject keeps this creation from interleaving with other channel
				// calls on the same instance.
				lock (LockObject)
				{
					// The counter changes only inside ForceCheckAlive and
					// HandleCommunicationError, which receive it by reference. The loop ends on
					// break, on a rethrown exception, or when the counter reaches
					// MaxNumberOfRetryAttempts.
					while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// A session marked as down and not initializing gets a connection
							// check on this pass instead of the create call, which is tried again
							// on a later pass.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
							}
							else
							{
								// Each nullable argument is copied only when it has a value; a
								// null one leaves that contract property at whatever value the new
								// contract object starts with.
								Contracts.Data.Business.Objects.MatrixTrayFeeder data = new Contracts.Data.Business.Objects.MatrixTrayFeeder();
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
								// A null objType leaves Type_Long unset, so the server gets no
								// type reference in the initial data.
								if (!(objType == null))
								{
									data.Type_Long = objType.OID_Long;
								}
								// The server returns the created object's data, and LoadData takes
								// OID, scalars, carrier lists and type OID from it.
								LoadData(GetChannel().CreateWithInitialData(data));
								// A successful call marks the service alive, so the next caller
								// skips the connection check.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e)
						{
							// Communication and socket failures are handed to the helper, and the
							// loop continues with the counter it may have changed; any other
							// exception is logged and rethrown.
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logging.Logger.DoLog("MatrixTrayFeeder(double? dAccelerationZ,double? dAccelerationY,bool? bMultipleTraysPerLevel,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.MatrixTrayFeederType objType): Got exception!", Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				// This is also reached when the retry limit runs out without a successful create,
				// in which case no data was loaded and Commit still runs.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// <para>Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeeder"></see> class. This is the default constructor.</para>
		/// </summary>
		/// <param name="dAccelerationZ"><para>Value of the AccelerationZ Property.</para></param>
		/// <param name="dAccelerationY"><para>Value of the AccelerationY Property.</para></param>
		/// <param name="bMultipleTraysPerLevel"><para>Value of the MultipleTraysPerLevel Property.</para></param>
		/// <param name="nStartTrack"><para>Value of the StartTrack Property.</para></param>
		/// <param name="bFixed"><para>Value of the Fixed Property.</para></param>
		/// <param name="dOffsetX"><para>Value of the OffsetX Property.</para></param>
		/// <param name="dOffsetY"><para>Value of the OffsetY Property.</para></param>
		/// <param name="dOffsetZ"><para>Value of the OffsetZ Property.</para></param>
		/// <param name="objType"><para>A reference to a <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType"></see> object.</para></param>
		/// <exception cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ProxyException"><para>A connection to the SiplacePro system could not be
		/// established. See InnerException for further details.</para>
		/// -or-
		/// <para>The server does not have enough memory to create the object.</para></exception>
		public MatrixTrayFeeder(
				double? dAccelerationZ,
				double? dAccelerationY,
				bool? bMultipleTraysPerLevel,
				int? nStartTrack,
				bool? bFixed,
				double? dOffsetX,
				double? dOffsetY,
				double? dOffsetZ,
				MatrixTrayFeederType objType,
				ProxyArch.Objects.Session session) : 
				base(session)
		{
			// This constructor works like the session-less overload above, except that
			// SessionInstance here is the session given to the base constructor.
			if (Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting MatrixTrayFeeder(dAccelerationZ,dAccelerationY,bMultipleTraysPerLevel,nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
			}
			// The scope, the retry loop and the channel all use that passed session.
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				var localRetryCount = 0;
				lock (LockObject)
				{
					while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
							}
							else
							{
								// As in the other overload, arguments without a value are left out
								// of the contract object.
								Contracts.Data.Business.Objects.MatrixTrayFeeder data = new Contracts.Data.Business.Objects.MatrixTrayFeeder();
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
								if (!(objType == null))
								{
									data.Type_Long = objType.OID_Long;
								}
								// A failed create leaves the instance without an OID or carrier
								// lists, because LoadData never ran.
								LoadData(GetChannel().CreateWithInitialData(data));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logging.Logger.DoLog("MatrixTrayFeeder(double? dAccelerationZ,double? dAccelerationY,bool? bMultipleTraysPerLevel,int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.MatrixTrayFeederType objType, ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				// Commit runs after the lock has been released.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// <para>Gets or sets the derived <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType"></see> of this <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder"></see> object.</para>
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType IFeederType
		{
			// The getter goes through GetFeederType to TrayFeederType to Type, so reading it can
			// resolve the type from its coupler.
			get
			{
				// The cast only retypes the reference, because GetFeederType already returns
				// IFeederType.
				return (Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType) GetFeederType();
			}
			set
			{
				// The setter calls the server method PutFeederType instead of the Type setter, so
				// it makes no RollbackManager entry; the hook that runs afterwards reloads the
				// object.
				PutFeederType((Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType) value);
			}
		}

		/// <summary>
		/// <para>Method that is called when an object pull completes on the nearly deserialized object.</para>
		/// </summary>
		/// <param name="sender"><para>Object raising the event.</para></param>
		void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// The initializing session is attached before anything else, because the cache
			// registration and the parent fix-up below work through it.
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				// Only resource objects go into the static non-server cache, the same way LoadData
				// registers them.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent links are restored last, once the session and cache entry are in place.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// <para>Gets the <see cref="ProxyBiz.Table"></see> Object that is directly above this object.</para>
		/// </summary>
		public Table TableOwner
		{
			get
			{
				// This walks three Parent links up. Any missing link gives null, and a third
				// ancestor that is not a Table throws InvalidCastException at the cast.
				return (Table) (this.Parent?.Parent?.Parent);
			}
		}


		#region Custom Code
		/// <summary>
		/// The business-rule hooks run after the server call's transaction has committed. Those
		/// returning bool pass the server's result through unchanged, so a reload cannot alter what
		/// the caller sees.
		/// </summary>
		private bool OnAddTrayReserveBusinessRuleCheck(bool proxyReturn, TrayReserve pReserve, int lTower, int lLevel, bool bFitReserve)
		{
			// The reload runs whether the server returned true or false.
			BusinessRuleReload();
			return proxyReturn;
		} // OnAddTrayReserveBusinessRuleCheck() method

		private bool OnRemoveTrayReserveFromLevelIndexBusinessRuleCheck(bool proxyReturn, int lTower, int lIndex, int lLevel)
		{
			// Removing by tower, index and level can change any reserve on the server, so the
			// object is reloaded as a whole.
			BusinessRuleReload();
			return proxyReturn;
		} // OnRemoveTrayReserveFromLevelIndexBusinessRuleCheck() method

		private bool OnRemoveTrayReserveBusinessRuleCheck(bool proxyReturn, TrayReserve pReserve)
		{
			// Same reload-and-pass-through as the other reserve hooks.
			BusinessRuleReload();
			return proxyReturn;
		} // OnRemoveTrayReserveBusinessRuleCheck() method

		private bool OnAssignComponentBusinessRuleCheck(bool proxyReturn, int lTower, int lLevel, TrayReserve pReserve, Component pComponent)
		{
			// Runs after every AssignComponent call, including one with a null component.
			BusinessRuleReload();
			return proxyReturn;
		} // OnAssignComponentBusinessRuleCheck() method

		private void OnSetOffsetBusinessRuleCheck(double dX, double dY, double dZ)
		{
			// The SetOffset server call does not change local fields, so the three offsets are
			// written here directly rather than by reloading the object.
			_fieldOffsetX = dX;
			_fieldOffsetY = dY;
			_fieldOffsetZ = dZ;
			// Registering the object makes a rollback reload it instead of keeping these
			// unrecorded writes.
			SessionInstance.RequiresReloadOnRollback(this); // undo changes on local values
		} // OnSetOffsetBusinessRuleCheck() method

		private void OnSetAllFixedBusinessRuleCheck()
		{
			// SetAllFixed changes state on the server only, so the object is reloaded to pick it
			// up.
			BusinessRuleReload();
		} // OnSetAllFixedBusinessRuleCheck() method

		private void OnPutFeederTypeBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType pFeederType)
		{
			// After the reload, the type coupler holds the server's type OID and _fieldType is
			// cleared, so the next Type read resolves the new type.
			BusinessRuleReload();
		} // OnPutFeederTypeBusinessRuleCheck() method

		private void OnCopyComponentsBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder sourceFeeder)
		{
			// Only this feeder is reloaded; the source feeder passed in is left as it was.
			BusinessRuleReload();
		} // OnCopyComponentsBusinessRuleCheck() method

		private bool OnMoveTrayToLevelBusinessRuleCheck(bool proxyReturn, TrayReserve trayReserve, int nTower, int nToLevel)
		{
			// Moving a tray between levels is done on the server; the reload brings the local copy
			// back in line.
			BusinessRuleReload();
			return proxyReturn;
		} // OnMoveTrayToLevelBusinessRuleCheck() method

		private bool OnAddTrayReserve2BusinessRuleCheck(bool proxyReturn, TrayReserveType trayReserveType, int nTower, int nLevel, bool bFitReserve)
		{
			// The feeder is reloaded first, then the tray reserve type passed in.
			BusinessRuleReload();
			// trayReserveType is dereferenced here, so a null argument throws at this point after
			// the server call has already committed.
			trayReserveType.Reload();
			SessionInstance.RequiresReloadOnRollback(trayReserveType); // undo changes on trayReservedType local properties
			return proxyReturn;
		} // OnAddTrayReserve2BusinessRuleCheck() method

		/// <summary>
		/// <para>Returns the interface <see cref="P:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeeder.IFeederType"></see> of the associated feeder type object. Has to be casted onto the implementing type (<see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayFeederType"></see>) in order to set properties.</para>
		/// </summary>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType GetFeederType()
		{
			// Returns the concrete MatrixTrayFeederType as the interface, which resolves the type
			// from its coupler on first access.
			return this.TrayFeederType;
		}
		#endregion


		#region Generated Code
		/// <summary>
		/// <para>Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeeder"></see> class. This is the default constructor.</para>
		/// </summary>
		/// <exception cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ProxyException"><para>A connection to the SiplacePro system could not be
		/// established. See InnerException for further details.</para>
		/// -or-
		/// <para>The server does not have enough memory to create the object.</para></exception>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use MatrixTrayFeeder(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public MatrixTrayFeeder()
		{
			// Creates an object with server defaults in the default session. In this constructor,
			// unlike the parameterised ones, Commit runs while the lock is still held.
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				var localRetryCount = 0;
				lock (LockObject)
				{
					while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
							}
							else
							{
								// Create() sends no initial values, so every loaded field comes
								// from the server.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logging.Logger.DoLog("MatrixTrayFeeder(): Got exception!", Logging.Logger.LogLevel.Error, e);
	
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// <para>Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeeder"></see> class. This is the default constructor.</para>
		/// </summary>
		/// <param name="initObj"><para>A reference to a <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType"></see> object.</para></param>
		/// <exception cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ProxyException"><para>A connection to the SiplacePro system could not be
		/// established. See InnerException for further details.</para>
		/// -or-
		/// <para>The server does not have enough memory to create the object.</para></exception>
		public MatrixTrayFeeder(MatrixTrayFeederType initObj)
		{
			// Every session reference here is initObj.SessionInstance, so a null initObj throws a
			// NullReferenceException before any server call. GetChannel still uses this object's
			// own SessionInstance.
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(initObj.SessionInstance))
			{
				var localRetryCount = 0;
				lock (LockObject)
				{
					while (localRetryCount < initObj.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref localRetryCount);
							}
							else
							{
								// The type's OID is sent so that the server creates the feeder
								// already bound to that type.
								LoadData(GetChannel().Create_Long(initObj.OID_Long));
								initObj.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, initObj.SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, initObj.SessionInstance);
						}
						catch (Exception e)
						{
							Logging.Logger.DoLog("MatrixTrayFeeder(ProxyBiz.MatrixTrayFeederType initObj): Got exception!", Logging.Logger.LogLevel.Error, e);
	
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// <para>Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeeder"></see> class. This is the default constructor.</para>
		/// </summary>
		/// <exception cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ProxyException"><para>A connection to the SiplacePro system could not be
		/// established. See InnerException for further details.</para>
		/// -or-
		/// <para>The server does not have enough memory to create the object.</para></exception>
		public MatrixTrayFeeder(
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session)
		{
			// Same creation sequence as the default constructor, but in the session passed to the
			// base constructor.
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				var localRetryCount = 0;
				lock (LockObject)
				{
					while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
							}
							else
							{
								// The created data is loaded under the lock, so no other channel
								// call on this instance sees a half-loaded object.
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logging.Logger.DoLog("MatrixTrayFeeder(ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, e);
	
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// <para>Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeeder"></see> class. This is the default constructor.</para>
		/// </summary>
		/// <param name="session"></param>
		/// <param name="initObj"><para>A reference to a <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType"></see> object.</para></param>
		/// <exception cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ProxyException"><para>A connection to the SiplacePro system could not be
		/// established. See InnerException for further details.</para>
		/// -or-
		/// <para>The server does not have enough memory to create the object.</para></exception>
		public MatrixTrayFeeder(
				MatrixTrayFeederType initObj,
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session)
		{
			// Session-specific form of the initObj constructor: all retry state uses the passed
			// session, and initObj only supplies the OID.
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				var localRetryCount = 0;
				lock (LockObject)
				{
					while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
							}
							else
							{
								// initObj is read only here, so a null initObj throws a
								// NullReferenceException on the first pass that reaches this line,
								// which is then logged and rethrown.
								LoadData(GetChannel().Create_Long(initObj.OID_Long));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
						}
						catch (Exception e)
						{
							// This message text differs from the signature; it only serves as a
							// log label.
							Logging.Logger.DoLog("MatrixTrayFeeder(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logging.Logger.LogLevel.Error, e);
	
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// <para>Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeeder"></see> class using delayed initialization.</para>
		/// </summary>
		/// <param name="data">The data to set (deserialization constructor).</param>
		/// <param name="parent">The parent of this object.</param>
		/// <param name="session"></param>
		internal MatrixTrayFeeder(
				Contracts.Data.Business.Objects.MatrixTrayFeeder data,
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session)
		{
			// The parent is set before LoadData, so anything LoadData builds, such as the carrier
			// lists, already sees it. The cache registration comes last, once the OID has been
			// loaded.
			SetParent(parent, false, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// <para>Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeeder"></see> class using delayed initialization.</para>
		/// </summary>
		/// <param name="data">The data to set (deserialization constructor).</param>
		/// <param name="parent">The parent of this object.</param>
		/// <param name="aid">Association Id.</param>
		/// <param name="session"></param>
		internal MatrixTrayFeeder(
				Contracts.Data.Business.Objects.MatrixTrayFeeder data,
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
				Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is stored after loading and before cache registration, which
			// OnUpdatedAssociation later sends to the server.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// <para>Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeeder"></see> class using a create notification.</para>
		/// </summary>
		/// <param name="notificationCreate"><para>The create notification to process after initialization.</para></param>
		/// <param name="parent">The parent of this object.</param>
		/// <param name="session"></param>
		internal MatrixTrayFeeder(
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
				Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session, notificationCreate)
		{
			// The base constructor receives the notification, and the parent is attached before
			// the update packets are applied.
			SetParent(parent, false, true);
			// Fixes the object type because no LoadData runs on this path.
			UpdateObjectType(ObjectType.MatrixTrayFeeder);
			// The cast to object makes this a plain reference null test.
			if ((object) notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			// The carrier lists are created only after the update packets have been applied, so no
			// packet can reach them; they start empty and fill through later create notifications.
			_fieldTower1Carriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Carrier>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.MatrixTrayFeeder_m_spTower1Carriers, false, false);
			_fieldTower1Carriers.ListAdding += OnTower1CarriersAdding;
			_fieldTower1Carriers.ListRemoving += OnTower1CarriersRemoving;
			_fieldTower1Carriers.ListClearing += OnTower1CarriersClearing;
			_fieldTower1Carriers.ListSwapping += OnTower1CarriersSwapping;
			_fieldTower1Carriers.ListMoving += OnTower1CarriersMoving;
			_fieldTower2Carriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Carrier>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.MatrixTrayFeeder_m_spTower2Carriers, false, false);
			_fieldTower2Carriers.ListAdding += OnTower2CarriersAdding;
			_fieldTower2Carriers.ListRemoving += OnTower2CarriersRemoving;
			_fieldTower2Carriers.ListClearing += OnTower2CarriersClearing;
			_fieldTower2Carriers.ListSwapping += OnTower2CarriersSwapping;
			_fieldTower2Carriers.ListMoving += OnTower2CarriersMoving;
			// The object counts as loaded even though LoadData never ran: its state is whatever
			// the notification supplied.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// <para>Initializes a new instance of the <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeeder"></see> class using OnAssociationChanged.</para>
		/// </summary>
		/// <param name="parent">The parent of this object.</param>
		/// <param name="aid">Association Id.</param>
		/// <param name="session"></param>
		internal MatrixTrayFeeder(
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
				Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
				base(session)
		{
			// Builds an empty, loaded feeder for an association change: parent and type are set,
			// both lists start empty with server handlers, and no server data is read.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.MatrixTrayFeeder);
			_fieldTower1Carriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Carrier>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.MatrixTrayFeeder_m_spTower1Carriers, false, false);
			_fieldTower1Carriers.ListAdding += OnTower1CarriersAdding;
			_fieldTower1Carriers.ListRemoving += OnTower1CarriersRemoving;
			_fieldTower1Carriers.ListClearing += OnTower1CarriersClearing;
			_fieldTower1Carriers.ListSwapping += OnTower1CarriersSwapping;
			_fieldTower1Carriers.ListMoving += OnTower1CarriersMoving;
			_fieldTower2Carriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Carrier>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.MatrixTrayFeeder_m_spTower2Carriers, false, false);
			_fieldTower2Carriers.ListAdding += OnTower2CarriersAdding;
			_fieldTower2Carriers.ListRemoving += OnTower2CarriersRemoving;
			_fieldTower2Carriers.ListClearing += OnTower2CarriersClearing;
			_fieldTower2Carriers.ListSwapping += OnTower2CarriersSwapping;
			_fieldTower2Carriers.ListMoving += OnTower2CarriersMoving;
			// _aid is set before the cache registration, the same order as in the data constructor
			// that takes an association id.
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// <para>Reload the data of this object from data storage.</para>
		/// </summary>
		public override void Reload()
		{
			// Reload runs outside any TransactionScope, so it only reads and makes no rollback
			// entry.
			var localRetryCount = 0;
			lock (LockObject)
			{
				while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
						}
						else
						{
							// The object is identified by its own OID, its parent's OID and
							// ServerObjectId; the returned data replaces the local state through
							// LoadData.
							Contracts.Data.Business.Objects.MatrixTrayFeeder d = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(d);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (global::System.ServiceModel.CommunicationException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logging.Logger.DoLog("MatrixTrayFeeder.Reload(): Got exception!", Logging.Logger.LogLevel.Error, e);

						// Unlike communication errors, other exceptions end the retry loop at
						// once.
						throw;
					}
				}
			}
		}

		/// <summary>
		/// <para>Load the values into this instance.</para>
		/// </summary>
		/// <param name="data"><para>The data to load in to this instance.</para></param>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of another contract type is ignored without error, so the object keeps its
			// current state.
			var specificData = data as Contracts.Data.Business.Objects.MatrixTrayFeeder;
			if (specificData != null)
				LoadData(specificData);
		}

		/// <summary>
		/// <para>Load the values into this instance.</para>
		/// </summary>
		/// <param name="data"><para>The data to load in to this instance.</para></param>
		internal void LoadData(Contracts.Data.Business.Objects.MatrixTrayFeeder data)
		{
			lock (LockObject)
			{
				// This message is written for every load, not only when debug logging is on.
				Logging.Logger.DoLog("Loading MatrixTrayFeeder with OID: {0}", data.OID_Long);
				// A resource object that has already been loaded is never overwritten, so later
				// loads of the same data change nothing.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				// IsLoaded stays false for the whole load and becomes true only at the end; an
				// exception midway leaves it false.
				IsLoaded = false;
				// A negative OID that has an entry in MapOids is replaced by the mapped value
				// before it is stored. Example: data with OID -7 and a map entry -7→1234 loads as
				// OID 1234, and the contract object itself is changed to 1234.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				SetOid(data.OID_Long);
				base.LoadData(data);
				// The cache entry is made right after the OID is set, before the fields and lists
				// are filled.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				
				_fieldStartTrack = data.StartTrack;
				_fieldAccelerationZ = data.AccelerationZ;
				_fieldFixed = data.Fixed;
				_fieldAccelerationY = data.AccelerationY;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldOffsetZ = data.OffsetZ;
				// The integer is cast to the enum without a range check, so an undefined value is
				// stored as it is.
				_fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies) data.Species_Int;
				_fieldMultipleTraysPerLevel = data.MultipleTraysPerLevel;
				
				// On first load the list is created from scratch; on later loads the existing list
				// is reconciled so that existing carrier proxies are kept.
				if (_fieldTower1Carriers == null)
				{
					if (IsResourceObject)
					{
						// A resource object gets a list without association id and without change
						// handlers, so edits to it are not sent to the server.
						_fieldTower1Carriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Carrier>(SessionInstance, this, false, false);
					}
					else
					{
						// Every change to this list goes through the five handlers below, each of
						// which makes a server call.
						_fieldTower1Carriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Carrier>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.MatrixTrayFeeder_m_spTower1Carriers, false, false);
						_fieldTower1Carriers.ListAdding += OnTower1CarriersAdding;
						_fieldTower1Carriers.ListRemoving += OnTower1CarriersRemoving;
						_fieldTower1Carriers.ListClearing += OnTower1CarriersClearing;
						_fieldTower1Carriers.ListSwapping += OnTower1CarriersSwapping;
						_fieldTower1Carriers.ListMoving += OnTower1CarriersMoving;
					}
					if (data.Tower1Carriers != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier item in data.Tower1Carriers)
						{
							var pnpItem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier, Carrier>(SessionInstance, item, _fieldTower1Carriers, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.MatrixTrayFeeder_m_spTower1Carriers, false);
							// AddInternal is the internal add path, used here to fill the list
							// from server data.
							_fieldTower1Carriers.AddInternal(pnpItem, -1);
						}
					}
				}
				else
				{
					if (data.Tower1Carriers != null)
					{
						// Maps positions in the incoming list to carrier proxies that already
						// exist in the local list, so those objects are reused.
						var oidToIndex = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.Carrier, Carrier>(_fieldTower1Carriers, data.Tower1Carriers);
						var newList = new List<Carrier>(data.Tower1Carriers.Count);
						var index = 0;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier item in data.Tower1Carriers)
						{
							Carrier existingItem = null;
							// Example: three incoming carriers with existing proxies at positions
							// 0 and 2: those two are reloaded in place, position 1 comes from
							// GetOrCreateNonserver, and the three go into newList in server order.
							if (oidToIndex.ContainsKey(index))
							{
								existingItem = oidToIndex[index];
								existingItem.LoadData(item);
							}
						else 
							{
								existingItem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier, Carrier>(SessionInstance, item, _fieldTower1Carriers, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.MatrixTrayFeeder_m_spTower1Carriers, false);
							}
							newList.Add(existingItem);
							index++;
						}
						// The reconciled list replaces the contents in one internal step that
						// avoids the change handlers, so it causes no server calls.
						_fieldTower1Carriers.SyncInternal(newList);
					}
					else
					{
						// A null carrier list in the data empties the local list instead of
						// leaving stale carriers.
						_fieldTower1Carriers.ClearInternal();
					}
				}
				
				// Tower 2 follows exactly the same create-or-reconcile rules as tower 1.
				if (_fieldTower2Carriers == null)
				{
					if (IsResourceObject)
					{
						_fieldTower2Carriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Carrier>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldTower2Carriers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Carrier>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.MatrixTrayFeeder_m_spTower2Carriers, false, false);
						_fieldTower2Carriers.ListAdding += OnTower2CarriersAdding;
						_fieldTower2Carriers.ListRemoving += OnTower2CarriersRemoving;
						_fieldTower2Carriers.ListClearing += OnTower2CarriersClearing;
						_fieldTower2Carriers.ListSwapping += OnTower2CarriersSwapping;
						_fieldTower2Carriers.ListMoving += OnTower2CarriersMoving;
					}
					if (data.Tower2Carriers != null)
					{
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier item in data.Tower2Carriers)
						{
							var pnpItem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier, Carrier>(SessionInstance, item, _fieldTower2Carriers, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.MatrixTrayFeeder_m_spTower2Carriers, false);
							_fieldTower2Carriers.AddInternal(pnpItem, -1);
						}
					}
				}
				else
				{
					if (data.Tower2Carriers != null)
					{
						// Reconciliation is done per list, so a carrier that moves between towers
						// is not matched here as an existing item.
						var oidToIndex = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.Carrier, Carrier>(_fieldTower2Carriers, data.Tower2Carriers);
						var newList = new List<Carrier>(data.Tower2Carriers.Count);
						var index = 0;
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier item in data.Tower2Carriers)
						{
							Carrier existingItem = null;
							if (oidToIndex.ContainsKey(index))
							{
								existingItem = oidToIndex[index];
								existingItem.LoadData(item);
							}
						else 
							{
								existingItem = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Carrier, Carrier>(SessionInstance, item, _fieldTower2Carriers, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.MatrixTrayFeeder_m_spTower2Carriers, false);
							}
							newList.Add(existingItem);
							index++;
						}
						// Synced separately from tower 1, through the internal path that skips the
						// change handlers.
						_fieldTower2Carriers.SyncInternal(newList);
					}
					else
					{
						_fieldTower2Carriers.ClearInternal();
					}
				}
				
				// Only the type's OID is stored; clearing _fieldType makes the next Type read
				// resolve the object for that OID.
				_fieldTypeId.SetOID(data.Type_Long, SessionInstance);
				_fieldType = default(MatrixTrayFeederType);
				if (IsResourceObject)
				{
					// Resource objects are additionally registered as static non-server objects,
					// as OnDeserialization does.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				
				UpdateObjectType(ObjectType.MatrixTrayFeeder);
				// The hook runs before IsLoaded becomes true, so it sees the new fields and lists
				// while the object still counts as loading.
				OnLoadDataComplete(data);
				
				IsLoaded = true;
			}
		}

		/// <summary>
		/// <para>Updates association.</para>
		/// </summary>
		/// <param name="args"></param>
		/// <param name="sender"></param>
		private long OnTower1CarriersAdding(object sender, ListChangeArgs args)
		{
			// The handler always returns -1; only the server call and the transaction matter.
			var proxyRetVal = -1L;
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				// The carrier's session is validated before the lock is taken, so a carrier from
				// another session is rejected before any server call.
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
				{
					// The server receives the carrier's OID; args.Item must be a Carrier,
					// otherwise this cast throws.
					GetChannel().Tower1CarriersAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((Carrier) args.Item).OID_Long);
				}
				transactionScope.Commit();
			}
			return proxyRetVal;
		}

		/// <summary>
		/// <para>Updates association.</para>
		/// </summary>
		/// <param name="args"></param>
		/// <param name="sender"></param>
		private long OnTower1CarriersRemoving(object sender, ListChangeArgs args)
		{
			// There is no retry loop here: a communication failure goes straight to the caller,
			// and the transaction is left without Commit.
			var proxyRetVal = -1L;
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// The server receives the carrier's position in Tower1Carriers, not its OID,
					// so the position is taken from the list as it stands when the handler runs.
					GetChannel().Tower1CarriersRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Tower1Carriers.IndexOf((Carrier) args.Item));
				}
				transactionScope.Commit();
			}
			return proxyRetVal;
		}

		/// <summary>
		/// <para>Updates association.</para>
		/// </summary>
		/// <param name="args"></param>
		/// <param name="sender"></param>
		private long OnTower1CarriersClearing(object sender, ListChangeArgs args)
		{
			var proxyRetVal = -1L;
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// One server call removes all tower 1 carriers.
					GetChannel().Tower1CarriersClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}
				transactionScope.Commit();
			}
			return proxyRetVal;
		}

		/// <summary>
		/// <para>Updates association.</para>
		/// </summary>
		/// <param name="args"></param>
		/// <param name="sender"></param>
		private long OnTower1CarriersSwapping(object sender, ListChangeArgs args)
		{
			var proxyRetVal = -1L;
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Value1 and Value2 are passed on as they are, as the two positions to swap.
					GetChannel().Tower1CarriersSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				transactionScope.Commit();
			}
			return proxyRetVal;
		}

		/// <summary>
		/// <para>Updates association.</para>
		/// </summary>
		/// <param name="args"></param>
		/// <param name="sender"></param>
		private long OnTower1CarriersMoving(object sender, ListChangeArgs args)
		{
			var proxyRetVal = -1L;
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Value1 and Value2 are passed on as they are, as the positions for the move.
					GetChannel().Tower1CarriersMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				transactionScope.Commit();
			}
			return proxyRetVal;
		}

		/// <summary>
		/// <para>Updates association.</para>
		/// </summary>
		/// <param name="args"></param>
		/// <param name="sender"></param>
		private long OnTower2CarriersAdding(object sender, ListChangeArgs args)
		{
			// Tower 2 handlers mirror the tower 1 ones and differ only in the channel method
			// called.
			var proxyRetVal = -1L;
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
				{
					// Adds by the carrier's OID, after the session check above.
					GetChannel().Tower2CarriersAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((Carrier) args.Item).OID_Long);
				}
				transactionScope.Commit();
			}
			return proxyRetVal;
		}

		/// <summary>
		/// <para>Updates association.</para>
		/// </summary>
		/// <param name="args"></param>
		/// <param name="sender"></param>
		private long OnTower2CarriersRemoving(object sender, ListChangeArgs args)
		{
			var proxyRetVal = -1L;
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Removes by position in Tower2Carriers, read from the list as it stands.
					GetChannel().Tower2CarriersRemove_Long(OID_Long, ParentId_Long, ServerObjectId, Tower2Carriers.IndexOf((Carrier) args.Item));
				}
				transactionScope.Commit();
			}
			return proxyRetVal;
		}

		/// <summary>
		/// <para>Updates association.</para>
		/// </summary>
		/// <param name="args"></param>
		/// <param name="sender"></param>
		private long OnTower2CarriersClearing(object sender, ListChangeArgs args)
		{
			var proxyRetVal = -1L;
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// One server call clears the whole tower 2 list.
					GetChannel().Tower2CarriersClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}
				transactionScope.Commit();
			}
			return proxyRetVal;
		}

		/// <summary>
		/// <para>Updates association.</para>
		/// </summary>
		/// <param name="args"></param>
		/// <param name="sender"></param>
		private long OnTower2CarriersSwapping(object sender, ListChangeArgs args)
		{
			var proxyRetVal = -1L;
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Swaps the two positions given in the arguments.
					GetChannel().Tower2CarriersSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				transactionScope.Commit();
			}
			return proxyRetVal;
		}

		/// <summary>
		/// <para>Updates association.</para>
		/// </summary>
		/// <param name="args"></param>
		/// <param name="sender"></param>
		private long OnTower2CarriersMoving(object sender, ListChangeArgs args)
		{
			var proxyRetVal = -1L;
			using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Moves using the two values given in the arguments.
					GetChannel().Tower2CarriersMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				transactionScope.Commit();
			}
			return proxyRetVal;
		}

		/// <summary>
		/// <para>Enables you to work with up to 40 carriers (levels) in the first tower of a matrix tray changer.</para>
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Enables you to work with up to 40 carriers (levels) in the first tower of a matrix tray changer.")]
		[Model(true)]
		[CollectionType("Carrier", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.CarrierCollection_Token1)]
		[PropertyStereoType(Architecture.Types.PropertyType.Collection)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Carrier> Tower1Carriers
		{
			get
			{
				// The getter returns the list object itself, so callers change the carriers
				// through it and each change reaches the server through the handlers; it is null
				// until the list has been created.
				return _fieldTower1Carriers;
			}
		}

		/// <summary>
		/// <para>Where first track feeder will begin at (0 for empty).</para>
		/// </summary>
		[Model(true)]
		[Documentation("Where first track feeder will begin at (0 for empty).")]
		[DefaultValue(0)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public int StartTrack
		{
			get
			{
				return _fieldStartTrack;
			}
			set
			{
				// Setting the current value returns at once, so there is no server call and no
				// rollback entry.
				if (_fieldStartTrack.Equals(value))
				{
					return;
				}
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// The server is updated first; only after it succeeds is the
									// old value recorded and the field changed, so a failed call
									// leaves both untouched.
									GetChannel().set_StartTrack_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The value recorded is the one being replaced, which
									// IUndo.Undo later puts back.
									RollbackManager.Set(_fieldStartTrack, PropertyId.MatrixTrayFeeder_StartTrack, this);
									_fieldStartTrack = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logging.Logger.DoLog("MatrixTrayFeeder:int StartTrack: Got exception!", Logging.Logger.LogLevel.Error, e);
	
								throw;
							}
						}
					}
					// If all retries fail, the field keeps its old value and the transaction still
					// commits.
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// <para>Acceleration in Z direction (up and down). Default: 0.0 mm</para>
		/// </summary>
		[Model(true)]
		[Documentation("Acceleration in Z direction (up and down). Default: 0.0 mm")]
		[DefaultValue(0)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double AccelerationZ
		{
			get
			{
				return _fieldAccelerationZ;
			}
			set
			{
				// Equals on a double treats two NaN values as equal, so writing NaN over NaN makes
				// no server call.
				if (_fieldAccelerationZ.Equals(value))
				{
					return;
				}
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// Same order as every scalar setter: server write, then
									// rollback record, then local field.
									GetChannel().set_AccelerationZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldAccelerationZ, PropertyId.MatrixTrayFeeder_AccelerationZ, this);
									_fieldAccelerationZ = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logging.Logger.DoLog("MatrixTrayFeeder:double AccelerationZ: Got exception!", Logging.Logger.LogLevel.Error, e);
	
								// A non-communication exception is rethrown before the field is
								// changed.
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// <para>If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.</para>
		/// </summary>
		[Model(true)]
		[Documentation("If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.")]
		[DefaultValue(false)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public bool Fixed
		{
			get
			{
				return _fieldFixed;
			}
			set
			{
				// The same check-then-write sequence applies to this bool.
				if (_fieldFixed.Equals(value))
				{
					return;
				}
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// The server accepts the flag first; the local field follows
									// only after that.
									GetChannel().set_Fixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldFixed, PropertyId.MatrixTrayFeeder_Fixed, this);
									_fieldFixed = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logging.Logger.DoLog("MatrixTrayFeeder:bool Fixed: Got exception!", Logging.Logger.LogLevel.Error, e);
	
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// <para>Acceleration in Y direction (perpendicular to conveyor). Default: 0.0 mm</para>
		/// </summary>
		[Model(true)]
		[Documentation("Acceleration in Y direction (perpendicular to conveyor). Default: 0.0 mm")]
		[DefaultValue(0)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double AccelerationY
		{
			get
			{
				return _fieldAccelerationY;
			}
			set
			{
				// Nothing is sent when the value is unchanged.
				if (_fieldAccelerationY.Equals(value))
				{
					return;
				}
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// On success, the old acceleration goes to RollbackManager
									// under its PropertyId, then the new value is stored.
									GetChannel().set_AccelerationY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldAccelerationY, PropertyId.MatrixTrayFeeder_AccelerationY, this);
									_fieldAccelerationY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logging.Logger.DoLog("MatrixTrayFeeder:double AccelerationY: Got exception!", Logging.Logger.LogLevel.Error, e);
	
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// <para>Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.</para>
		/// </summary>
		[Model(true)]
		[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		[DefaultValue(0)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double OffsetX
		{
			get
			{
				return _fieldOffsetX;
			}
			set
			{
				// This property setter records the old value for rollback, while SetOffset changes
				// all three offsets without any rollback entry.
				if (_fieldOffsetX.Equals(value))
				{
					return;
				}
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// Sets only X on the server; Y and Z are left untouched.
									GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetX, PropertyId.MatrixTrayFeeder_OffsetX, this);
									_fieldOffsetX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logging.Logger.DoLog("MatrixTrayFeeder:double OffsetX: Got exception!", Logging.Logger.LogLevel.Error, e);
	
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// <para>Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.</para>
		/// </summary>
		[Model(true)]
		[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
		[DefaultValue(0)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double OffsetY
		{
			get
			{
				return _fieldOffsetY;
			}
			set
			{
				// An unchanged value returns early.
				if (_fieldOffsetY.Equals(value))
				{
					return;
				}
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// Server first, then rollback record, then local field.
									GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetY, PropertyId.MatrixTrayFeeder_OffsetY, this);
									_fieldOffsetY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logging.Logger.DoLog("MatrixTrayFeeder:double OffsetY: Got exception!", Logging.Logger.LogLevel.Error, e);
	
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// <para>Offset Z vector relative to the parent object.</para>
		/// </summary>
		[Model(true)]
		[Documentation("Offset Z vector relative to the parent object.")]
		[DefaultValue(0)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double OffsetZ
		{
			get
			{
				return _fieldOffsetZ;
			}
			set
			{
				// An unchanged value returns early.
				if (_fieldOffsetZ.Equals(value))
				{
					return;
				}
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// After this call the local OffsetZ and the value returned by
									// GetOffset may differ, because GetOffset reads from the
									// server.
									GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetZ, PropertyId.MatrixTrayFeeder_OffsetZ, this);
									_fieldOffsetZ = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logging.Logger.DoLog("MatrixTrayFeeder:double OffsetZ: Got exception!", Logging.Logger.LogLevel.Error, e);
	
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// <para>Enables you to work with up to 40 carriers (levels) in the second tower of a matrix tray changer.</para>
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Enables you to work with up to 40 carriers (levels) in the second tower of a matrix tray changer.")]
		[Model(true)]
		[CollectionType("Carrier", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.CarrierCollection_Token1)]
		[PropertyStereoType(Architecture.Types.PropertyType.Collection)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Carrier> Tower2Carriers
		{
			get
			{
				// The tower 2 list itself, with the same null-before-creation behavior as
				// Tower1Carriers.
				return _fieldTower2Carriers;
			}
		}

		/// <summary>
		/// <para>Read-only.  Categorization of feeder types that subdivides SubClass.</para>
		/// </summary>
		[Model(true)]
		[Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
		[DefaultValue(Business.Types.FeederSpecies.MatrixTray)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies Species
		{
			get
			{
				// There is no setter; the value changes only through LoadData or an update
				// notification.
				return _fieldSpecies;
			}
		}

		/// <summary>
		/// <para>Allow the optimizer to setup more than one tray on a level of a tower.</para>
		/// </summary>
		[Model(true)]
		[Documentation("Allow the optimizer to setup more than one tray on a level of a tower.")]
		[DefaultValue(false)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public bool MultipleTraysPerLevel
		{
			get
			{
				return _fieldMultipleTraysPerLevel;
			}
			set
			{
				// An unchanged flag returns early.
				if (_fieldMultipleTraysPerLevel.Equals(value))
				{
					return;
				}
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// Server write first; the local flag changes only if it
									// succeeds.
									GetChannel().set_MultipleTraysPerLevel_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldMultipleTraysPerLevel, PropertyId.MatrixTrayFeeder_MultipleTraysPerLevel, this);
									_fieldMultipleTraysPerLevel = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logging.Logger.DoLog("MatrixTrayFeeder:bool MultipleTraysPerLevel: Got exception!", Logging.Logger.LogLevel.Error, e);
	
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Plain alias of Type for both reading and writing, so it shares Type's lazy resolution
		/// and rollback behavior.
		/// </summary>
		[Model(false)]
		public MatrixTrayFeederType TrayFeederType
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
		/// <para>Obtain the feeder type (raw)</para>
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("Obtain the feeder type (raw)")]
		[Model(true)]
		public MatrixTrayFeederType Type
		{
			get
			{
				try
				{
					// The type is resolved only while _fieldType is empty and the coupler holds an
					// OID, so a feeder without a type returns null without any lookup.
					if ((object) _fieldType == null && _fieldTypeId.IsLoaded)
						_fieldType = Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<MatrixTrayFeederType>(SessionInstance, _fieldTypeId);
					return _fieldType;
				}
				catch (Exception e)
				{
					Logging.Logger.DoLog("MatrixTrayFeeder:ProxyBiz.MatrixTrayFeederType Type: Got exception!", Logging.Logger.LogLevel.Error, e);

					throw;
				}
			}
			set
			{
				// Returns early when the new value equals the cached type, or when both the stored
				// OID and the new value are empty. A type that has not been resolved yet never
				// counts as equal, so that case does go to the server.
				if (_fieldType != null && _fieldType.Equals(value) || !_fieldTypeId.IsLoaded && value == null)
				{
					return;
				}
				// Both the session check and any rejection happen before the transaction is
				// opened.
				ValidateObjectSessionInstances(value);
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									if (value != null)
									{
										// A non-null type is sent by OID through set_TypeRef_Long,
										// and the coupler gets the same OID.
										GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										_fieldTypeId.SetOID(value.OID_Long, SessionInstance);
										// The previous cached object, possibly null, is recorded,
										// so undo restores the object together with its OID.
										RollbackManager.Set(_fieldType, PropertyId.MatrixTrayFeeder_Type, this);
										_fieldType = value;
									}
									else
									{
										// Clearing uses a different channel method, set_Type_Long
										// with a null OID, and the coupler is set to 0.
										GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, default(long?));
										_fieldTypeId.SetOID(0, SessionInstance);
										RollbackManager.Set(_fieldType, PropertyId.MatrixTrayFeeder_Type, this);
										_fieldType = default(MatrixTrayFeederType);
									}
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logging.Logger.DoLog("MatrixTrayFeeder:ProxyBiz.MatrixTrayFeederType Type: Got exception!", Logging.Logger.LogLevel.Error, e);
	
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// <para>The proxy method AddTrayReserve.  Adds a new tray reserve to the specified level.</para>
		/// </summary>
		/// <param name="pReserve">Contains the new tray reserve settings.</param>
		/// <param name="lTower">The 1-based tower position.</param>
		/// <param name="lLevel">The level (0-based), with 0 being the top closest to the head.</param>
		/// <param name="bFitReserve">If True, the reserve is automatically repositioned along X so that it fits beside any existing
		/// reserves in the same level. If the values of its XGlobal and XLocal properties conflict, the XGlobal property is
		/// used.</param>
		/// <returns></returns>
		public bool AddTrayReserve(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve pReserve, int lTower, int lLevel, bool bFitReserve)
		{
			try
			{
				// A null reserve is sent as a null OID; tower, level and fit flag are passed on
				// unchanged.
				var pReserve_Long = (pReserve != null) ? pReserve.OID_Long : default(long?);
				var lTower_Long = lTower;
				var lLevel_Long = lLevel;
				var bFitReserve_Long = bFitReserve;
				// The result stays false if the retry limit is reached without a successful call.
				var retValue = false;
				var proxyRetVal = default(bool);
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// The server adds the reserve and reports success; local state
									// is updated only by the reload in the hook.
									retValue = GetChannel().AddTrayReserve_Long(OID_Long, ParentId_Long, ServerObjectId, pReserve_Long, lTower_Long, lLevel_Long, bFitReserve_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
						}
					}
					proxyRetVal = retValue;
					transactionScope.Commit();
				}
				// The hook runs after the transaction has committed and returns the server's
				// result unchanged.
				proxyRetVal = OnAddTrayReserveBusinessRuleCheck(proxyRetVal, pReserve, lTower, lLevel, bFitReserve);
				return proxyRetVal;
			}
			catch (Exception e)
			{
				// Non-communication errors thrown inside the retry loop are not caught there, so
				// they arrive here and are logged and rethrown.
				Logging.Logger.DoLog("MatrixTrayFeeder.AddTrayReserve(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>The proxy method RemoveTrayReserve.  Removes the specified tray reserve from this matrix tray changer. If there are
		/// components assigned to the reserve, an error occurs. Before deleting the reserve, use the SetPlacementOffsetFromTable
		/// method to unassign any components.</para>
		/// </summary>
		/// <param name="pReserve">The tray reserve that you want to remove.</param>
		/// <returns></returns>
		public bool RemoveTrayReserve(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve pReserve)
		{
			try
			{
				// A null reserve is sent as a null OID; the outcome then depends on the server's
				// result.
				var pReserve_Long = (pReserve != null) ? pReserve.OID_Long : default(long?);
				var retValue = false;
				var proxyRetVal = default(bool);
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// Whatever bool the server returns is passed to the caller
									// unchanged.
									retValue = GetChannel().RemoveTrayReserve_Long(OID_Long, ParentId_Long, ServerObjectId, pReserve_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
						}
					}
					proxyRetVal = retValue;
					transactionScope.Commit();
				}
				// A reload follows, whatever the result was.
				proxyRetVal = OnRemoveTrayReserveBusinessRuleCheck(proxyRetVal, pReserve);
				return proxyRetVal;
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.RemoveTrayReserve(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>The proxy method RemoveTrayReserveFromLevelIndex.  Removes the tray reserve that occupies the specified level
		/// and index. If there are components assigned to the reserve, an error occurs. Before deleting the reserve, use the
		/// SetPlacementOffsetFromTable method to unassign any components.</para>
		/// </summary>
		/// <param name="lTower">The 1-based tower position.</param>
		/// <param name="lIndex">The level index.</param>
		/// <param name="lLevel">The level (0-based), with 0 being the top closest to the head.</param>
		/// <returns></returns>
		public bool RemoveTrayReserveFromLevelIndex(int lTower, int lIndex, int lLevel)
		{
			try
			{
				// All three positions are passed on exactly as received.
				var lTower_Long = lTower;
				var lIndex_Long = lIndex;
				var lLevel_Long = lLevel;
				var retValue = false;
				var proxyRetVal = default(bool);
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// The reserve is chosen by position only, so no object
									// reference is needed.
									retValue = GetChannel().RemoveTrayReserveFromLevelIndex_Long(OID_Long, ParentId_Long, ServerObjectId, lTower_Long, lIndex_Long, lLevel_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
						}
					}
					proxyRetVal = retValue;
					transactionScope.Commit();
				}
				// The hook reloads the feeder, so its local state matches the server after the
				// removal.
				proxyRetVal = OnRemoveTrayReserveFromLevelIndexBusinessRuleCheck(proxyRetVal, lTower, lIndex, lLevel);
				return proxyRetVal;
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.RemoveTrayReserveFromLevelIndex(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>The proxy method AssignComponent.  Assigns a component to a tray reserve. If lIndex is less than 0, this method assigns
		/// the component to the tray reserve of the correct bias within the level, if a tray reserve exists. If no matching tray
		/// reserve exists within the level, an error occurs.</para>
		/// </summary>
		/// <param name="lTower">The 1-based tower position.</param>
		/// <param name="lLevel">The level (0-based), with 0 being the top closest to the head.</param>
		/// <param name="pReserve">The tray reserve to assign.</param>
		/// <param name="pComponent">The component to assign to the tray reserve. If this value is None, this method will remove the assignment.</param>
		/// <returns></returns>
		public bool AssignComponent(int lTower, int lLevel, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve pReserve, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component pComponent)
		{
			try
			{
				var lTower_Long = lTower;
				var lLevel_Long = lLevel;
				// A null component is sent as a null OID, which is the documented way to remove an
				// assignment.
				var pReserve_Long = (pReserve != null) ? pReserve.OID_Long : default(long?);
				var pComponent_Long = (pComponent != null) ? pComponent.OID_Long : default(long?);
				var retValue = false;
				var proxyRetVal = default(bool);
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// Tower, level, reserve and component are passed in that
									// order, which differs from the order in AddTrayReserve.
									retValue = GetChannel().AssignComponent_Long(OID_Long, ParentId_Long, ServerObjectId, lTower_Long, lLevel_Long, pReserve_Long, pComponent_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
						}
					}
					proxyRetVal = retValue;
					transactionScope.Commit();
				}
				// The reload after assignment picks up the server's result; the bool is returned
				// unchanged.
				proxyRetVal = OnAssignComponentBusinessRuleCheck(proxyRetVal, lTower, lLevel, pReserve, pComponent);
				return proxyRetVal;
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.AssignComponent(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>The proxy method GetOffset.  Returns the placement offset.</para>
		/// </summary>
		/// <param name="pdX">X vector.</param>
		/// <param name="pdY">Y vector.</param>
		/// <param name="pdZ">Z vector.</param>
		public void GetOffset(out double pdX, out double pdY, out double pdZ)
		{
			try
			{
				var pdX_Dbl = default(double);
				var pdY_Dbl = default(double);
				var pdZ_Dbl = default(double);
				// If the retry limit is reached without a successful call, the caller gets 0 for
				// all three values.
				pdX = 0;
				pdY = 0;
				pdZ = 0;
				var localRetryCount = 0;
				// This is a read, so there is no TransactionScope; only the lock and the retry
				// loop apply.
				lock (LockObject)
				{
					while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
							}
							else
							{
								// The values come from the server, not from the cached OffsetX/Y/Z
								// fields.
								GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out pdX_Dbl, out pdY_Dbl, out pdZ_Dbl);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
						}
					}
				}
				// The outputs are copied only after the lock is released.
				pdX = pdX_Dbl;
				pdY = pdY_Dbl;
				pdZ = pdZ_Dbl;
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.GetOffset(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>The proxy method SetOffset.  Sets the placement offset.</para>
		/// </summary>
		/// <param name="dX">X vector.</param>
		/// <param name="dY">Y vector.</param>
		/// <param name="dZ">Z vector.</param>
		public void SetOffset(double dX, double dY, double dZ)
		{
			try
			{
				// The copies are passed to the server, while the hook below receives the original
				// arguments, which have the same values.
				var dX_Dbl = dX;
				var dY_Dbl = dY;
				var dZ_Dbl = dZ;
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// One server call sets all three offsets at once, unlike the
									// three separate property setters.
									GetChannel().SetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, dX_Dbl, dY_Dbl, dZ_Dbl);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
						}
					}
					transactionScope.Commit();
				}
				// The local fields are updated only after the transaction commits, by the hook. If
				// every retry fails, they still take the new values even though the server was not
				// reached.
				OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.SetOffset(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>The proxy method SetAllFixed.  Sets all tray reserves to be fixed, so that the tray feeder cannot be moved to get a
		/// better fit.</para>
		/// </summary>
		public void SetAllFixed()
		{
			try
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// The operation has no arguments beyond the object's identity;
									// its effect shows up locally only after the reload.
									GetChannel().SetAllFixed_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
						}
					}
					transactionScope.Commit();
				}
				// Runs after Commit, so the reload sees the committed server state.
				OnSetAllFixedBusinessRuleCheck();
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.SetAllFixed(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>The proxy method PutFeederType.  Specifies the object that serves as master for feeder configuration.</para>
		/// </summary>
		/// <param name="pFeederType"><para>Another <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeederType"></see> object.</para></param>
		public void PutFeederType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType pFeederType)
		{
			try
			{
				// A null pFeederType throws here, before any server call; an argument that is not
				// an ObjectBase fails at the cast.
				var pFeederTypeOID = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase) pFeederType).OID_Long;
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// Only the type's OID is sent; the local coupler is refreshed
									// by the reload in the hook, not here.
									GetChannel().PutFeederType_Long(OID_Long, ParentId_Long, ServerObjectId, pFeederTypeOID);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
						}
					}
					transactionScope.Commit();
				}
				OnPutFeederTypeBusinessRuleCheck(pFeederType);
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.PutFeederType(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>The proxy method CopyComponents.  Copies the component assignments between tray reserves which have matching levels
		/// and indexes.</para>
		/// </summary>
		/// <param name="sourceFeeder"><para>An <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.MatrixTrayFeeder"></see> object, where the components are located.</para></param>
		public void CopyComponents(Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder sourceFeeder)
		{
			try
			{
				// The source feeder is identified only by OID; a null argument fails here before
				// the transaction starts.
				var sourceFeederOID = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase) sourceFeeder).OID_Long;
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// Component assignments are copied on the server; this
									// feeder's local state catches up through the reload
									// afterwards.
									GetChannel().CopyComponents_Long(OID_Long, ParentId_Long, ServerObjectId, sourceFeederOID);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
						}
					}
					transactionScope.Commit();
				}
				OnCopyComponentsBusinessRuleCheck(sourceFeeder);
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.CopyComponents(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>The proxy method MoveTrayToLevel.  Moves the indicated tray to the specified level.</para>
		/// </summary>
		/// <param name="trayReserve">Reserve to move.</param>
		/// <param name="nTower">Tower the tray is in (1 is the first).</param>
		/// <param name="nToLevel">Destination level.</param>
		/// <returns></returns>
		public bool MoveTrayToLevel(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserve trayReserve, int nTower, int nToLevel)
		{
			try
			{
				// A null reserve is sent as a null OID.
				var trayReserve_Long = (trayReserve != null) ? trayReserve.OID_Long : default(long?);
				var nTower_Long = nTower;
				var nToLevel_Long = nToLevel;
				var retValue = false;
				var proxyRetVal = default(bool);
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// The server moves the tray; the result is passed through the
									// reload hook unchanged.
									retValue = GetChannel().MoveTrayToLevel_Long(OID_Long, ParentId_Long, ServerObjectId, trayReserve_Long, nTower_Long, nToLevel_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
						}
					}
					proxyRetVal = retValue;
					transactionScope.Commit();
				}
				proxyRetVal = OnMoveTrayToLevelBusinessRuleCheck(proxyRetVal, trayReserve, nTower, nToLevel);
				return proxyRetVal;
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.MoveTrayToLevel(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>The proxy method GetLevel.  Gets the level involved in the specified tower.</para>
		/// </summary>
		/// <param name="carrierType">The <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CarrierType"></see> object.</param>
		/// <param name="nTower">Number of the tower.</param>
		/// <returns></returns>
		public int GetLevel(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CarrierType carrierType, int nTower)
		{
			try
			{
				// A null carrier type is sent as a null OID.
				var carrierType_Long = (carrierType != null) ? carrierType.OID_Long : default(long?);
				var nTower_Long = nTower;
				var proxyRetVal = default(int);
				var localRetryCount = 0;
				lock (LockObject)
				{
					while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
							}
							else
							{
								// Read-only query, so there is no TransactionScope or rollback
								// record; if retries run out, the result stays 0.
								proxyRetVal = GetChannel().GetLevel_Long(OID_Long, ParentId_Long, ServerObjectId, carrierType_Long, nTower_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
						}
					}
				}
				return proxyRetVal;
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.GetLevel(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>The proxy method GetLevel2.  Gets the level associated with the specified tower and including the indicated type of
		/// carrier.</para>
		/// </summary>
		/// <param name="carrier">A <see cref="T:Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier"></see> object.</param>
		/// <param name="nTower">1-based tower number.</param>
		/// <returns></returns>
		public int GetLevel(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Carrier carrier, int nTower)
		{
			try
			{
				// Same as the other GetLevel overload, but queried with a carrier's OID through
				// GetLevel2_Long.
				var carrier_Long = (carrier != null) ? carrier.OID_Long : default(long?);
				var nTower_Long = nTower;
				var proxyRetVal = default(int);
				var localRetryCount = 0;
				lock (LockObject)
				{
					while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
							}
							else
							{
								// Read-only, like the other overload; with no successful call it
								// returns 0.
								proxyRetVal = GetChannel().GetLevel2_Long(OID_Long, ParentId_Long, ServerObjectId, carrier_Long, nTower_Long);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException e)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
						}
					}
				}
				return proxyRetVal;
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.GetLevel2(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>The proxy method AddTrayReserve2.  Adds a new tray reserve of the specified tray reserve type to the specified tower
		/// and level.</para>
		/// </summary>
		/// <param name="trayReserveType">The type of tray reserve to add.</param>
		/// <param name="nTower">Tower (zero-based).</param>
		/// <param name="nLevel">Tray level.</param>
		/// <param name="bFitReserve">If True, the reserve is automatically repositioned along X so that it fits beside any existing
		/// reserves in the same level.</param>
		/// <returns></returns>
		public bool AddTrayReserve(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TrayReserveType trayReserveType, int nTower, int nLevel, bool bFitReserve)
		{
			try
			{
				// Overload of AddTrayReserve that takes a reserve type instead of a reserve; a
				// null type is sent as a null OID, though the hook later dereferences it.
				var trayReserveType_Long = (trayReserveType != null) ? trayReserveType.OID_Long : default(long?);
				var nTower_Long = nTower;
				var nLevel_Long = nLevel;
				var bFitReserve_Long = bFitReserve;
				var retValue = false;
				var proxyRetVal = default(bool);
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					var localRetryCount = 0;
					lock (LockObject)
					{
						while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
								}
								else
								{
									// It goes to a separate channel method, AddTrayReserve2_Long,
									// with the same argument order as the reserve overload.
									retValue = GetChannel().AddTrayReserve2_Long(OID_Long, ParentId_Long, ServerObjectId, trayReserveType_Long, nTower_Long, nLevel_Long, bFitReserve_Long);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException e)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
							}
						}
					}
					proxyRetVal = retValue;
					transactionScope.Commit();
				}
				// Besides the feeder reload, this hook also reloads the reserve type.
				proxyRetVal = OnAddTrayReserve2BusinessRuleCheck(proxyRetVal, trayReserveType, nTower, nLevel, bFitReserve);
				return proxyRetVal;
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.AddTrayReserve2(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>Called when the Update Association set method is called.</para>
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			// No TransactionScope: the association change is sent directly, with retries only.
			var localRetryCount = 0;
			lock (LockObject)
			{
				while (localRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref localRetryCount);
						}
						else
						{
							// The association id is sent as an int; the first argument is
							// ServerObjectId rather than OID_Long, as the generated call defines
							// it.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
							SessionInstance.IsServiceAlive = true;
							// return instead of break, because nothing follows the loop.
							return;
						}
					}
					catch (global::System.ServiceModel.CommunicationException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException e)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref localRetryCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logging.Logger.DoLog("MatrixTrayFeeder.OnUpdatedAssociation(): Got exception!", Logging.Logger.LogLevel.Error, e);

						throw;
					}
				}
			}
		}

		/// <summary>
		/// <para>Provides strong-typed reference to Channel object.</para>
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMatrixTrayFeeder GetChannel()
		{
			// A channel is looked up on each call, by the service name and the current
			// SessionInstance, so a session change takes effect on the next call.
			return (SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMatrixTrayFeeder>("IMatrixTrayFeeder", SessionInstance));
		}

		/// <summary>
		/// Gets the Channel object.
		/// </summary>
		object IProxy.GetProxy()
		{
			// Exposes the same strongly typed channel as an object, for callers that use only
			// IProxy.
			return (GetChannel());
		}

		/// <summary>
		/// <para>Process a create notification.</para>
		/// </summary>
		/// <param name="notificationCreate"><para>The notification create.</para></param>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Create notifications are routed by association id to the matching carrier list; any
			// other id goes to the custom hook.
			switch(notificationCreate.AID_Int)
			{
				case (int) AssociationId.MatrixTrayFeeder_m_spTower1Carriers:
					_fieldTower1Carriers.ProcessCreateNotification(notificationCreate);
					break;
				case (int) AssociationId.MatrixTrayFeeder_m_spTower2Carriers:
					_fieldTower2Carriers.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// <para>Processes subobject delete notification.</para>
		/// </summary>
		/// <param name="nDeleteSubObjectOid"></param>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Tower 1 is tried first, and the first list that handles the delete ends the search;
			// tower 2 and the hook are asked only if earlier steps returned false.
			if (_fieldTower1Carriers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			if (_fieldTower2Carriers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// <para>Setup this object from a notification.</para>
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order received, each with its own version.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket item in notificationUpdate.Packets)
			{
				var newVersion = item.Version;
				// Each value is unboxed to the field's exact type, so a packet whose boxed value
				// has a different type throws InvalidCastException and stops the remaining
				// packets.
				switch ((PropertyId) item.PropertyId_Int)
				{
					case PropertyId.MatrixTrayFeeder_StartTrack:
						SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_StartTrack, newVersion, ref _fieldStartTrack, (Int32) item.NewValue);
						break;
					case PropertyId.MatrixTrayFeeder_AccelerationZ:
						SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_AccelerationZ, newVersion, ref _fieldAccelerationZ, (Double) item.NewValue);
						break;
					case PropertyId.MatrixTrayFeeder_Fixed:
						SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_Fixed, newVersion, ref _fieldFixed, (Boolean) item.NewValue);
						break;
					case PropertyId.MatrixTrayFeeder_AccelerationY:
						SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_AccelerationY, newVersion, ref _fieldAccelerationY, (Double) item.NewValue);
						break;
					case PropertyId.MatrixTrayFeeder_OffsetX:
						SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_OffsetX, newVersion, ref _fieldOffsetX, (Double) item.NewValue);
						break;
					case PropertyId.MatrixTrayFeeder_OffsetY:
						SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_OffsetY, newVersion, ref _fieldOffsetY, (Double) item.NewValue);
						break;
					case PropertyId.MatrixTrayFeeder_OffsetZ:
						SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_OffsetZ, newVersion, ref _fieldOffsetZ, (Double) item.NewValue);
						break;
					case PropertyId.MatrixTrayFeeder_Species:
						// The species can change here even though the property has no setter.
						SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_Species, newVersion, ref _fieldSpecies, (Business.Types.FeederSpecies) item.NewValue);
						break;
					case PropertyId.MatrixTrayFeeder_MultipleTraysPerLevel:
						SetVersionAndUpdate(PropertyId.MatrixTrayFeeder_MultipleTraysPerLevel, newVersion, ref _fieldMultipleTraysPerLevel, (Boolean) item.NewValue);
						break;
					case PropertyId.MatrixTrayFeeder_Type:
						// The type is updated through the reference variant, which receives both
						// the cached object and the coupler for the new OID.
						SetVersionAndUpdateReference(PropertyId.MatrixTrayFeeder_Type, newVersion, ref _fieldType, _fieldTypeId, (Int64) item.NewValue);
						break;
					default:
						// Unknown property ids are handed to the custom hook rather than ignored.
						OnCustomProcessUpdateNotification(item);
						break;
				}
			} // foreach loop
		}

		/// <summary>
		/// <para>Finds an object.</para>
		/// </summary>
		/// <param name="nOid">OID to find.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// Same lossless int-to-long widening as the other obsolete overloads.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// <para>Finds an object.</para>
		/// </summary>
		/// <param name="nOid">OID to find.</param>
		/// <returns></returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnIObject = null;
			if (Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting MatrixTrayFeeder[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try
			{
				// The actual search is the shallow one in InternalFindObject, which does not
				// include the feeder type.
				returnIObject = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.FindObject(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
			finally
			{
				// The finally block also runs after an exception; returnIObject is then still
				// null, so a "did not find" line is logged alongside the error.
				if (returnIObject != null)
				{
					Logging.Logger.DoLog("MatrixTrayFeeder[{2}].FindObject({0}) found object type: {1}", nOid, returnIObject.GetType().Name, OID_Long);
				}
				else
				{
					Logging.Logger.DoLog("MatrixTrayFeeder[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return (returnIObject);
		}

		/// <summary>
		/// <para>Finds an object deeply.</para>
		/// </summary>
		/// <param name="nOid">OID to find.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			// Same lossless int-to-long widening as the other obsolete overloads.
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// <para>Finds an object deeply.</para>
		/// </summary>
		/// <param name="nOid">OID to find.</param>
		/// <returns></returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnIObject = null;
			if (Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting MatrixTrayFeeder[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
			try
			{
				// Delegates to the deep search, which can resolve and cache the feeder type.
				returnIObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.FindObjectDeep(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
			finally
			{
				// As in FindObject, a failed search also logs a "did not find" line.
				if (returnIObject != null)
				{
					Logging.Logger.DoLog("MatrixTrayFeeder[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnIObject.GetType().Name, OID_Long);
				}
				else
				{
					Logging.Logger.DoLog("MatrixTrayFeeder[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
			return (returnIObject);
		}

		/// <summary>
		/// <para>Gets child server objects.</para>
		/// </summary>
		/// <param name="bOnlyIncludeLoaded"></param>
		/// <param name="nHierarchyLevel"></param>
		/// <param name="dictServerObjects"></param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes before logging, so a null dictionary fails with
			// ArgumentNullException and not inside the finally block.
			if (dictServerObjects == null)
			{
				throw (new ArgumentNullException("dictServerObjects"));
			}
			if (Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting MatrixTrayFeeder[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			try
			{
				// The level passed in is raised once inside, so direct children are recorded at
				// nHierarchyLevel + 1.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.GetChildServerObjects(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
			finally
			{
				// Logs the dictionary's total count, which includes any entries the caller put in
				// before this call.
				Logging.Logger.DoLog("MatrixTrayFeeder[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// <para>Gets child subobjects.</para>
		/// </summary>
		/// <param name="childObjects"></param>
		public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// Guarded here because the internal method adds to the list without checking it.
			if (childObjects == null)
			{
				throw (new ArgumentNullException("childObjects"));
			}
			try
			{
				// The list is appended to, not cleared, so earlier entries stay ahead of this
				// feeder.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.GetChildSubObjects(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
		}

		/// <summary>
		/// <para>Finds a server object.</para>
		/// </summary>
		/// <param name="nServerObjectId">Server object OID.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			// Same lossless int-to-long widening as the other obsolete overloads.
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// <para>Finds a server object.</para>
		/// </summary>
		/// <param name="nServerObjectId">Server object OID.</param>
		/// <returns></returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnIObject = null;
			if (Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting MatrixTrayFeeder[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{
				// Checks the towers first and then the type OID in the coupler, without comparing
				// against this feeder's own OID.
				returnIObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.FindServerObject(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
			finally
			{
				if (returnIObject != null)
				{
					Logging.Logger.DoLog("MatrixTrayFeeder[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnIObject.GetType().Name, OID_Long);
				}
				else
				{
					Logging.Logger.DoLog("MatrixTrayFeeder[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return (returnIObject);
		}

		/// <summary>
		/// <para>Is referenced in the hierarchy.</para>
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Same lossless int-to-long widening as the other obsolete overloads.
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// <para>Is referenced in the hierarchy.</para>
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns></returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool returnIsReferencedInHierarchy = false;
			if (Logging.Logger.IsDebugEnabled)
			{
				Logging.Logger.DoLog("Starting MatrixTrayFeeder[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
			try
			{
				// The result stays false if the internal check throws, and that false is what the
				// finally block logs.
				returnIsReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logging.Logger.DoLog("MatrixTrayFeeder.IsReferencedInHierarchy(): Got exception!", Logging.Logger.LogLevel.Error, e);

				throw;
			}
			finally
			{
				Logging.Logger.DoLog("MatrixTrayFeeder[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnIsReferencedInHierarchy, OID_Long);
			}
			return (returnIsReferencedInHierarchy);
		}

		/// <summary>
		/// <para>The undo function.</para>
		/// </summary>
		/// <param name="operation">The undo operation of the object properties.</param>
		void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			// Only the first entry of the operation is used; each RollbackManager.Set in this
			// class records one property.
			var p = operation[0];
			var propertyId = p.Id;
			var item = p.Value;
			switch(propertyId)
			{
				// Each case swaps the values: the field takes the recorded value, and the current
				// one is written back into the operation. Example: StartTrack 5 with recorded 3
				// ends with the field at 3 and the operation holding 5, so applying it again
				// restores 5.
				case PropertyId.MatrixTrayFeeder_StartTrack:
					Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "]" +
						" Value ] [" + _fieldStartTrack.ToString() + "] Orig Value = [" + (item == null ? "" : item.ToString()) + "].", "Undo");
					var fieldStartTrack = _fieldStartTrack;
					// The unboxing needs the recorded value to be an Int32, which the setter
					// recorded from the int field.
					_fieldStartTrack = (Int32) item;
					item = fieldStartTrack;
					break;
				case PropertyId.MatrixTrayFeeder_AccelerationZ:
					Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "]" +
						" Value ] [" + _fieldAccelerationZ.ToString() + "] Orig Value = [" + (item == null ? "" : item.ToString()) + "].", "Undo");
					var fieldAccelerationZ = _fieldAccelerationZ;
					_fieldAccelerationZ = (Double) item;
					item = fieldAccelerationZ;
					break;
				case PropertyId.MatrixTrayFeeder_Fixed:
					Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "]" +
						" Value ] [" + _fieldFixed.ToString() + "] Orig Value = [" + (item == null ? "" : item.ToString()) + "].", "Undo");
					var fieldFixed = _fieldFixed;
					_fieldFixed = (Boolean) item;
					item = fieldFixed;
					break;
				case PropertyId.MatrixTrayFeeder_AccelerationY:
					Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "]" +
						" Value ] [" + _fieldAccelerationY.ToString() + "] Orig Value = [" + (item == null ? "" : item.ToString()) + "].", "Undo");
					var fieldAccelerationY = _fieldAccelerationY;
					_fieldAccelerationY = (Double) item;
					item = fieldAccelerationY;
					break;
				case PropertyId.MatrixTrayFeeder_OffsetX:
					Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "]" +
						" Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (item == null ? "" : item.ToString()) + "].", "Undo");
					var fieldOffsetX = _fieldOffsetX;
					_fieldOffsetX = (Double) item;
					item = fieldOffsetX;
					break;
				case PropertyId.MatrixTrayFeeder_OffsetY:
					Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "]" +
						" Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (item == null ? "" : item.ToString()) + "].", "Undo");
					var fieldOffsetY = _fieldOffsetY;
					_fieldOffsetY = (Double) item;
					item = fieldOffsetY;
					break;
				case PropertyId.MatrixTrayFeeder_OffsetZ:
					Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "]" +
						" Value ] [" + _fieldOffsetZ.ToString() + "] Orig Value = [" + (item == null ? "" : item.ToString()) + "].", "Undo");
					var fieldOffsetZ = _fieldOffsetZ;
					_fieldOffsetZ = (Double) item;
					item = fieldOffsetZ;
					break;
				case PropertyId.MatrixTrayFeeder_MultipleTraysPerLevel:
					Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "]" +
						" Value ] [" + _fieldMultipleTraysPerLevel.ToString() + "] Orig Value = [" + (item == null ? "" : item.ToString()) + "].", "Undo");
					var fieldMultipleTraysPerLevel = _fieldMultipleTraysPerLevel;
					_fieldMultipleTraysPerLevel = (Boolean) item;
					item = fieldMultipleTraysPerLevel;
					break;
				case PropertyId.MatrixTrayFeeder_Type:
					Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "]" +
						" Value ] [" + ((_fieldType==null)?"":_fieldType.ToString()) + "] Orig Value = [" + (item == null ? "" : item.ToString()) + "].", "Undo");
					var fieldType = _fieldType;
					// Besides the cached object, the coupler's OID is reset to match, so lazy
					// resolution and lookups by OID follow the restored type.
					_fieldType = (MatrixTrayFeederType) item;
					if (_fieldType != null)
					{
						_fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
					}
					else
					{
						// A restored null type sets the coupler to 0, as the Type setter does when
						// clearing.
						_fieldTypeId.SetOID(0, SessionInstance);
					}
					item = fieldType;
					break;
				default:
					// Unknown property ids go to the custom hook, whose return value is stored
					// back in the operation like the swapped values above.
					item = OnCustomUndo(propertyId, item);
					break;
			} // switch(propId)
			// update the operation with the old value
			p.Value = item;
		}
		#endregion // Generated Code
	}
}
