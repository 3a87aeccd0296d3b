/*
 * Declares the feeder's cached fields and the constructors that create a new feeder on the server
 * from optional initial values. It also holds the IFeeder members that delegate to the Type
 * property and to the server operations. After SetOffset, SetAllFixed, PutFeederType or
 * CopyComponents succeed, the business-rule methods here update the cached offset fields or reload
 * the object. LinearReserveFromDivision maps a one-based division number to the reserve whose key
 * ID is one lower.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using LinearFeederData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	///<summary>Defines a feeder used to mount components onto a programmed circuit board.</summary>
	///<l5xObjectIDName>LinearFeederData</l5xObjectIDName>
	///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
	///<l5xIndexedObjectName></l5xIndexedObjectName>
	[Serializable()]
	public sealed partial class LinearFeeder : NonServerObjectBase, IObject, IFeeder
	{
		#region Fields
		/// <summary>
		/// Reserve values keyed by fixed reserve proxies, filled by LoadData and the notification
		/// handlers.
		/// </summary>
		private DictionaryProxy<LinearFixedReserve, LinearReserve> _fieldLinearReserves;
		private Int32 _fieldStartTrack;
		private bool _fieldFixed;
		private Double _fieldOffsetX;
		private Double _fieldOffsetY;
		private Double _fieldOffsetZ;
		/// <summary>
		/// Cached resolved type instance; it may be null while the coupler below still holds an
		/// OID, in which case the Type getter resolves it.
		/// </summary>
		private LinearFeederType _fieldType;
		/// <summary>
		/// Starts as Linear until loaded data or an update notification sets it.
		/// </summary>
		private FeederSpecies _fieldSpecies = FeederSpecies.Linear;
		/// <summary>
		/// Holds the type's OID apart from the instance, so the type can be matched by OID and
		/// loaded only when needed.
		/// </summary>
		private readonly Coupler _fieldTypeId = new Coupler();
		#endregion
		#region Constructors

		///<summary>Alternate constructor that uses the static session instance for concurrency rules.</summary>	
		///<StaticSessionInstance>Yes</StaticSessionInstance>
		///<Context>Yes</Context>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LinearFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.LinearFeederType objType, ProxyArch.Session session) if you are connecting to more than one adapter.")]	
		public LinearFeeder(Int32? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,LinearFeederType objType)
		{
			// Creates the feeder on the server from optional initial values through the static
			// session instance.
			using (new Log4NetRuntimeContextScope("LinearFeeder"))
			{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
			}
			using (TransactionScope tn = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}

							//create initial data
							LinearFeederData initialData = new LinearFeederData();
							// Only non-null arguments are written into the data object; null ones
							// leave whatever its constructor set.
							if (nStartTrack != null)
							{
								initialData.StartTrack = (Int32)nStartTrack;
							}
							if (bFixed != null)
							{
								initialData.Fixed = (bool)bFixed;
							}
							if (dOffsetX != null)
							{
								initialData.OffsetX = (double)dOffsetX;
							}
							if (dOffsetY != null)
							{
								initialData.OffsetY = (double)dOffsetY;
							}
							if (dOffsetZ != null)
							{
								initialData.OffsetZ = (double)dOffsetZ;
							}
							if(objType!= null)
							{
								// Only the type's OID is sent, not the type object.
								initialData.Type_Long = (long)objType.OID_Long;
							}
							// CreateWithInitialData returns the created feeder, which LoadData
							// then caches in this proxy.
							LoadData(GetChannel().CreateWithInitialData(initialData));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationExceptionObject, SessionInstance);
						}
						catch (SocketException socketExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExceptionObject, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("LinearFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.LinearFeederType objType): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				// Commit follows the retry loop, as in the other constructors.
				tn.Commit();
			}
			}
		}
		///<StaticSessionInstance>No</StaticSessionInstance>
		///<Context>Yes</Context>
		public LinearFeeder(Int32? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,LinearFeederType objType,Session session): base(session)
		{
			// Same flow as the previous constructor, but bound to the session passed to the base
			// constructor.
			using (new Log4NetRuntimeContextScope("LinearFeeder"))
			{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearFeeder(nStartTrack,bFixed,dOffsetX,dOffsetY,dOffsetZ,objType==null?0:objType.OID)");
			}
			using (TransactionScope tn = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}

							//create initial data
							LinearFeederData initialData = new LinearFeederData();
							if (nStartTrack != null)
							{
								initialData.StartTrack = (Int32)nStartTrack;
							}
							if (bFixed != null)
							{
								initialData.Fixed = (bool)bFixed;
							}
							if (dOffsetX != null)
							{
								initialData.OffsetX = (double)dOffsetX;
							}
							if (dOffsetY != null)
							{
								initialData.OffsetY = (double)dOffsetY;
							}
							if (dOffsetZ != null)
							{
								initialData.OffsetZ = (double)dOffsetZ;
							}
							if(objType!= null)
							{
								initialData.Type_Long = (long)objType.OID_Long;
							}
							LoadData(GetChannel().CreateWithInitialData(initialData));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,communicationExceptionObject,SessionInstance);
						}
						catch (SocketException socketExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,socketExceptionObject,SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("LinearFeeder(int? nStartTrack,bool? bFixed,double? dOffsetX,double? dOffsetY,double? dOffsetZ,ProxyBiz.LinearFeederType objType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tn.Commit();
			}
			}
		}
		#endregion
		#region Read-Write Properties
		#region FeederType

	///<l5xObjectIDName></l5xObjectIDName>
	///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
	///<l5xIndexedObjectName></l5xIndexedObjectName>

	///<l5xReturnSubSystemInterface>Yes</l5xReturnSubSystemInterface>
	///<l5xObsolete>No</l5xObsolete>


		public IFeederType IFeederType
		{
			get
			{
				// Delegates to GetFeederType, which returns the Type property.
				return GetFeederType();
			}
			set
			{
				// Goes through PutFeederType, so setting this property makes a server call and
				// then reloads the object.
				PutFeederType(value);
			}
		}
		#endregion
		#region TableOwner

	///<l5xObjectIDName></l5xObjectIDName>
	///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
	///<l5xIndexedObjectName></l5xIndexedObjectName>

	///<l5xReturnSubSystemInterface>Yes</l5xReturnSubSystemInterface>
	///<l5xObsolete>No</l5xObsolete>


		public Table TableOwner
		{
			get
			{
				// Walks three parent levels; any missing level yields null, and a non-Table object
				// at the third level throws InvalidCastException.
				return (Table)Parent?.Parent?.Parent;
			}
		}
		#endregion
		#endregion
		#region Business rule methods
		private void OnSetOffsetBusinessRuleCheck(Double dX,Double dY,Double dZ)
		{
			// The server already accepted these values, so the cached fields are set directly.
			_fieldOffsetX  = dX;
			_fieldOffsetY  = dY;
			_fieldOffsetZ  = dZ;
			// No per-property rollback records are made, so the object is registered with the
			// session for reload if a rollback happens.
			SessionInstance.RequiresReloadOnRollback(this);
		}
		private void OnSetAllFixedBusinessRuleCheck()
		{
			// The object is reloaded through BusinessRuleReload instead of updating individual
			// fields.
			BusinessRuleReload();
		}
		private void OnPutFeederTypeBusinessRuleCheck(IFeederType pFeederType)
		{
			BusinessRuleReload();
		}
		private void OnCopyComponentsBusinessRuleCheck(IFeeder sourceFeeder)
		{
			BusinessRuleReload();
		}
		#endregion
		#region Methods
		public LinearReserve LinearReserveFromDivision(Int32 nDivision)
		{
			// Division numbers are one-based and reserve IDs zero-based, so division 3 matches the
			// key with ID 2.
			int reserveId = nDivision - 1;
			// A linear scan over LinearReserves in which the first matching key wins.
			foreach (KeyValuePair<LinearFixedReserve, LinearReserve> pair in LinearReserves)
			{
				LinearFixedReserve fixedReserve = pair.Key;
				if (reserveId == fixedReserve.ID)
				{
					return pair.Value;
				}
			}
			// When no key has that ID, as with an empty dictionary, the method throws.
			throw new ArgumentOutOfRangeException("nDivision");
		}
		public IFeederType GetFeederType()
		{
			// Uses the same lazy resolution as the Type getter and may return null.
			return Type;
		}
		#endregion
	}
}
