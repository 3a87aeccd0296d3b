using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using System.Net.Sockets;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Errors;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Results;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using ServerArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
	using ServerBaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using ServiceTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using ServerObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	public sealed partial class NextManufacturedJobData // Class
	{
		#region Data Loading
		internal void LoadData(ServerObjects.NextManufacturedJobData data) // Singleton
		{
			object loader = LockObject;
			lock (loader)
			{
				// Added check if resource object to fix problem where the constructor loads first via CreateWithInitialData, then this method gets called again somehow, 
				// and sure enough, the session gets loaded through the deserialization path (via CustomProxyFactory), and then this method gets called loading the data in again,
				// but not loading and setting the session like it does in the constructor.
				// Other Resources and singletons would also get hit by this, but this seemed the most important also for performance reasons.
				if ((IsLoaded) && (IsResourceObject))
				{
					return;
				}
#if TRACE
				Logger.DoLog(@"Loading NextManufacturedJobData with OID: {0}", data.OID);
#endif // TRACE

				IsLoaded = false;
				// Special Code To Handle Creates
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					} // IF
				} // IF

				// Set Singleton OID
				SetOid(data.OID);

				base.LoadData(data);

				// Add created object to cache (as its OID is now known)
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				_fieldJobDisplayPath = data.JobDisplayPath;

				if (this._fieldNextManufacturedJobDataCol == null)
				{
					this._fieldNextManufacturedJobDataCol = new ListProxy<NextManufacturedRecipeDataJob>(SessionInstance, this, AssociationId.NextManufacturedJobData_m_spNextManufacturedJobDataCol, false, true);
					((IListChanged)_fieldNextManufacturedJobDataCol).ListAdding += this.OnNextManufacturedJobDataColAdding;
					((IListChanged)_fieldNextManufacturedJobDataCol).ListRemoving += this.OnNextManufacturedJobDataColRemoving;
					((IListChanged)_fieldNextManufacturedJobDataCol).ListClearing += this.OnNextManufacturedJobDataColClearing;

					if (data.NextManufacturedJobDataCol != null)
					{
						foreach (ServerObjects.NextManufacturedRecipeDataJob oCurrentObject in data.NextManufacturedJobDataCol)
						{
							NextManufacturedRecipeDataJob newObject = ObjectInstanceHelper.GetOrCreateNonserver<ServerObjects.NextManufacturedRecipeDataJob, Business.Objects.NextManufacturedRecipeDataJob>(SessionInstance, oCurrentObject, _fieldNextManufacturedJobDataCol, AssociationId.NextManufacturedJobData_m_spNextManufacturedJobDataCol, false);
							this._fieldNextManufacturedJobDataCol.AddInternal(newObject);
						} // END FOREACH
					}  // END IF  (data.NextManufacturedJobDataCol != null )
				}
				else
				{
					if (data.NextManufacturedJobDataCol != null)
					{
						List<NextManufacturedRecipeDataJob> toBeRemoved = CollectionHelper.GetListItemsToBeRemoved<ServerObjects.NextManufacturedRecipeDataJob, NextManufacturedRecipeDataJob>(ref _fieldNextManufacturedJobDataCol, data.NextManufacturedJobDataCol);
						foreach (ServerObjects.NextManufacturedRecipeDataJob oCurrentObject in data.NextManufacturedJobDataCol)
						{
							NextManufacturedRecipeDataJob newObject = ObjectInstanceHelper.GetOrCreateNonserver<ServerObjects.NextManufacturedRecipeDataJob, Business.Objects.NextManufacturedRecipeDataJob>(SessionInstance, oCurrentObject, _fieldNextManufacturedJobDataCol, AssociationId.NextManufacturedJobData_m_spNextManufacturedJobDataCol, false);
							if (!this._fieldNextManufacturedJobDataCol.Contains(newObject))
							{
								this._fieldNextManufacturedJobDataCol.AddInternal(newObject);
							}
						}
						foreach (NextManufacturedRecipeDataJob oCurrentObject in toBeRemoved)
						{
							this._fieldNextManufacturedJobDataCol.RemoveInternal(oCurrentObject);
						}
					} // END IF  (data.NextManufacturedJobDataCol != null )
					else
					{
						this._fieldNextManufacturedJobDataCol.ClearInternal();
					}
				}

				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				} // IF

				UpdateObjectType(ObjectType.NextManufacturedJobData);
				OnLoadDataComplete(data);
				
				IsLoaded = true;
			} // END lock LockObject
		} // END LoadData
		#endregion // Data Loading
	} // END Class NextManufacturedJobData
} // END  Namespace
