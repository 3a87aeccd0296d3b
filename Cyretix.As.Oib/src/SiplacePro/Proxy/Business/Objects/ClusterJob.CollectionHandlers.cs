namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	//--- Interface references
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

	using ClusterJobDataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob;
	/// <summary>
	/// Represents the business object ClusterJob.
	/// </summary>

	/// <summary>
	/// These are the Jobs created by the ClusterOptimizer.
	/// </summary>
	public sealed partial class ClusterJob
	{
		/// <summary>
		/// Replace all inner data with datacontract object data.
		/// </summary>
		internal override void ReloadInitialize()
		{
			// Unlike Reload, this path has no retry loop and no liveness check: any failure is
			// logged and propagates to the caller.
			try
			{
				lock (this.LockObject)
				{
					// The full data contract for this object's OID is fetched and replaces all
					// local data in one locked step.
					ClusterJobDataContract longDataContractResult = this.GetChannel().LoadNi_Long(this.OID_Long);
					this.LoadData(longDataContractResult);
					this.SessionInstance.IsServiceAlive = true;
				}
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterJob.ReloadInitialize(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Reload ClusterJob
		/// </summary>
		public override void Reload()
		{
			//-- Define the retry attempts to 0
			int retryAttempts = 0;
			// The whole retry sequence, including the liveness probes, runs under the object lock,
			// so no other call on this object interleaves with a reload.
			lock (this.LockObject)
			{
				// If MaxNumberOfRetryAttempts is zero or less, the body never runs and Reload
				// returns without loading anything and without an error.
				while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((this.SessionInstance.IsServiceAlive == false
									&& this.SessionInstance.IsInitializing == false))
						{
							// While the service is marked dead and no initialization is running,
							// the loop only probes liveness; ForceCheckAlive takes retryAttempts
							// by reference, so the probe can count toward MaxNumberOfRetryAttempts
							// and end the loop.
							Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
							// Skips the load and goes back to the loop condition, so the reload is
							// attempted again once the probe has run.
							continue;
						}
						else
						{
							ClusterJobDataContract longDataContractResult = this.GetChannel().LoadNi_Long(this.OID_Long);
							this.LoadData(longDataContractResult);
							// A successful call shows the service is reachable, so the alive flag
							// is restored for later calls.
							this.SessionInstance.IsServiceAlive = true;
							// Leaves the retry loop after the first successful load.
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						// Communication failures are not rethrown here; HandleCommunicationError
						// receives retryAttempts by reference and decides how the count advances
						// before the next pass.
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
					}
					catch (Exception ex)
					{
						// Any other exception is logged and rethrown at once, with no retry.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterJob.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}



		/// <summary>
		/// This Event Handler will be called when Jobs are being given on Adding.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnJobsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			// Every change handler wraps its service call in a transaction scope bound to the
			// session; if the call throws, Commit is skipped and disposing the scope ends the
			// transaction uncommitted.
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				//-- validate that objects part of the same session instance
				ValidateObjectSessionInstances(args.Item);
				lock (this.LockObject)
				{
					// Only this handler and OnCommentsAdding return the service's result; the
					// other handlers always return -1.
					result = this.GetChannel().JobsAdd2_Long(this.OID_Long, ((Job)args.Item).OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when Jobs item is being given on Removing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnJobsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					// The index is read from the local list before the item is removed from it, so
					// it still names the item's position; a -1 from IndexOf is passed through
					// unchanged.
					this.GetChannel().JobsRemove_Long(this.OID_Long, this.Jobs.IndexOf(((Job)args.Item)));
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when Jobs item is being given on Clearing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnJobsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					this.GetChannel().JobsClear_Long(this.OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when Jobs items are being given on Swapping.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnJobsSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					// Value1 and Value2 carry the two list positions to swap and are cast to int,
					// so they must hold int values.
					this.GetChannel().JobsSwap_Long(this.OID_Long, (int)args.Value1, (int)args.Value2);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when the Jobs item is being given on Moving.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnJobsMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					// Value1 and Value2 carry the source and target positions of the move.
					this.GetChannel().JobsMove_Long(this.OID_Long, (int)args.Value1, (int)args.Value2);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when CompMaxSetupCounts are being given on Adding.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnCompMaxSetupCountsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				//-- validate that objects part of the same session instance
				ValidateObjectSessionInstances(args.Key);
				//-- validate that objects part of the same session instance
				ValidateObjectSessionInstances(args.Value);
				lock (this.LockObject)
				{
					this.GetChannel().CompMaxSetupCountsAdd_Long(this.OID_Long, ((Component)args.Key).OID_Long, ((ComponentMaxSetupCount)args.Value).OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when CompMaxSetupCounts item is being given on Removing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnCompMaxSetupCountsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					// Removal is sent by key only; the service locates the entry from the
					// Component's OID.
					this.GetChannel().CompMaxSetupCountsRemove_Long(this.OID_Long, ((Component)args.Key).OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when CompMaxSetupCounts item is being given on Clearing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnCompMaxSetupCountsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					this.GetChannel().CompMaxSetupCountsClear_Long(this.OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when XMLClusterParams are being given on Adding.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnXMLClusterParamsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				//-- validate that objects part of the same session instance
				ValidateObjectSessionInstances(args.Value);
				lock (this.LockObject)
				{
					// The key is sent as a plain string; only the StreamWrapper value is checked
					// against the session.
					this.GetChannel().XMLClusterParamsAdd_Long(this.OID_Long, (string)args.Key, ((StreamWrapper)args.Value).OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when XMLClusterParams item is being given on Removing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnXMLClusterParamsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					this.GetChannel().XMLClusterParamsRemove_Long(this.OID_Long, (string)args.Key);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when XMLClusterParams item is being given on Clearing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnXMLClusterParamsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					this.GetChannel().XMLClusterParamsClear_Long(this.OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when ClusterRecipes are being given on Adding.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnClusterRecipesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				//-- validate that objects part of the same session instance
				ValidateObjectSessionInstances(args.Value);
				lock (this.LockObject)
				{
					this.GetChannel().ClusterRecipesAdd_Long(this.OID_Long, (string)args.Key, ((ClusterRecipe)args.Value).OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when ClusterRecipes item is being given on Removing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnClusterRecipesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					this.GetChannel().ClusterRecipesRemove_Long(this.OID_Long, (string)args.Key);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when ClusterRecipes item is being given on Clearing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnClusterRecipesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					this.GetChannel().ClusterRecipesClear_Long(this.OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when RecipesInAllClusters are being given on Adding.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnRecipesInAllClustersAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				//-- validate that objects part of the same session instance
				ValidateObjectSessionInstances(args.Item);
				// The item is cast before the lock is taken, so a wrong item type fails before any
				// service call.
				ClusterRecipe argsItemTyped = ((ClusterRecipe)(args.Item));
				lock (this.LockObject)
				{
					this.GetChannel().RecipesInAllClustersAdd_Long(this.OID_Long, argsItemTyped.OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when RecipesInAllClusters item is being given on Removing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnRecipesInAllClustersRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				ClusterRecipe argsItemTyped = ((ClusterRecipe)(args.Item));
				lock (this.LockObject)
				{
					this.GetChannel().RecipesInAllClustersRemove_Long(this.OID_Long, argsItemTyped.OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when RecipesInAllClusters item is being given on Clearing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnRecipesInAllClustersClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					this.GetChannel().RecipesInAllClustersClear_Long(this.OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when RecipesInclusive are being given on Adding.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnRecipesInclusiveAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				//-- validate that objects part of the same session instance
				ValidateObjectSessionInstances(args.Value);
				lock (this.LockObject)
				{
					this.GetChannel().RecipesInclusiveAdd_Long(this.OID_Long, (string)args.Key, ((ClusterRecipeList)args.Value).OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when RecipesInclusive item is being given on Removing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnRecipesInclusiveRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					this.GetChannel().RecipesInclusiveRemove_Long(this.OID_Long, (string)args.Key);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when RecipesInclusive item is being given on Clearing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnRecipesInclusiveClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					this.GetChannel().RecipesInclusiveClear_Long(this.OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when RecipesExclusive are being given on Adding.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnRecipesExclusiveAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				//-- validate that objects part of the same session instance
				ValidateObjectSessionInstances(args.Value);
				lock (this.LockObject)
				{
					this.GetChannel().RecipesExclusiveAdd_Long(this.OID_Long, (string)args.Key, ((ClusterRecipeList)args.Value).OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when RecipesExclusive item is being given on Removing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnRecipesExclusiveRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					this.GetChannel().RecipesExclusiveRemove_Long(this.OID_Long, (string)args.Key);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when RecipesExclusive item is being given on Clearing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnRecipesExclusiveClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					this.GetChannel().RecipesExclusiveClear_Long(this.OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when Comments are being given on Adding.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnCommentsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					// The key is cast to int, so comment keys must be int values.
					result = this.GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (string)args.Value);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when Comments item is being given on Removing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnCommentsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					this.GetChannel().CommentsRemove_Long(this.OID_Long, (int)args.Key);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when Comments item is being given on Clearing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnCommentsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
		{
			//-- result from some service call
			long result = -1;
			
			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					this.GetChannel().CommentsClear_Long(this.OID_Long);
				} // lock
				  //--  commit the transaction
				transScopeService.Commit();
			}

			//-- return service result
			return result;
		}
		/// <summary>
		/// This Event Handler will be called when ExternalLinks are being given on Adding.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnExternalLinksAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			//-- result from some service call
			long result = -1;

			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				//-- validate that objects part of the same session instance
				ValidateObjectSessionInstances(args.Item);
				lock (this.LockObject)
				{
					this.GetChannel().ExternalLinksAdd_Long(this.OID_Long, ((ExternalLink)args.Item).OID_Long);
				} // lock
				//--  commit the transaction
				transScopeService.Commit();
			}
			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when ExternalLinks item is being given on Removing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnExternalLinksRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			//-- result from some service call
			long result = -1;

			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					// The index is taken from the local list before the removal is applied, so the
					// service receives the item's position as it stands before the change.
					this.GetChannel().ExternalLinksRemove_Long(this.OID_Long, this.ExternalLinks.IndexOf(((ExternalLink)args.Item)));
				} // lock
				//--  commit the transaction
				transScopeService.Commit();
			}
			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when ExternalLinks item is being given on Clearing.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnExternalLinksClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			//-- result from some service call
			long result = -1;

			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					this.GetChannel().ExternalLinksClear_Long(this.OID_Long);
				} // lock
				//--  commit the transaction
				transScopeService.Commit();
			}
			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when ExternalLinks items are being given on Swapping.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnExternalLinksSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			//-- result from some service call
			long result = -1;

			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					// Value1 and Value2 are the two ExternalLinks positions to swap.
					this.GetChannel().ExternalLinksSwap_Long(this.OID_Long, (int)args.Value1, (int)args.Value2);
				} // lock
				//--  commit the transaction
				transScopeService.Commit();
			}
			//-- return service result
			return result;
		}

		/// <summary>
		/// This Event Handler will be called when the ExternalLinks item is being given on Moving.
		/// The Service is not informed yet.
		/// </summary>
		/// <param name="sender">Who initiated this event.</param>
		/// <param name="args">The change arguments.</param>
		private long OnExternalLinksMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
		{
			//-- result from some service call
			long result = -1;

			using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
			{
				lock (this.LockObject)
				{
					this.GetChannel().ExternalLinksMove_Long(this.OID_Long, (int)args.Value1, (int)args.Value2);
				} // lock
				//--  commit the transaction
				transScopeService.Commit();
			}
			//-- return service result
			return result;
		}

		#region generated (WSMappings.Impl.BizPropertyCode.cs.template)
		/// <summary>
		/// This object property links to a Setup object.
		/// </summary>
		/// <remarks>
		/// Type: Setup
		/// </remarks>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[System.ComponentModel.DefaultValue(null)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("This object property links to a Setup object.")]
		public Setup SetupRef
		{
			get
			{
				try
				{
					// The linked Setup is resolved lazily from the stored OID on first read and
					// cached; with no OID loaded the getter returns null.
					if ((this._fieldSetupRef == null) && (this._fieldSetupRefId.IsLoaded == true))
					{
						this._fieldSetupRef = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(this.SessionInstance, _fieldSetupRefId);
					}
					return this._fieldSetupRef;
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterJob:ProxyBiz.Setup SetupRef: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
				//-- Check on the same reference
				if (((this._fieldSetupRef != null) && (this._fieldSetupRef.Equals(value) == true)))
				{
					return;
				}
				//-- Check on empty identifier and no object
				if ((this._fieldSetupRefId.IsLoaded == false) && (value == null))
				{
					return;
				}
				// The new Setup must belong to this object's session before the service is told
				// about it.
				ValidateObjectSessionInstances(value);
				using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transScopeService = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
				{
					//-- Define the retry attempts to 0
					int retryAttempts = 0;
					lock (this.LockObject)
					{
						// The same retry rules as Reload apply: the loop ends on success, on a
						// rethrown non-communication exception, or when the retry count reaches
						// the limit.
						while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((this.SessionInstance.IsServiceAlive == false
									&& this.SessionInstance.IsInitializing == false))
								{
									Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
									continue;
								}
								else
								{
									// A non-null value sends its OID to the service; null sends a
									// null reference and stores OID 0 locally.
									if ((value != null))
									{
										// The service call comes first, so local fields are only
										// changed once the service has accepted the new link.
										this.GetChannel().set_SetupRefRef_Long(this.OID_Long, value.OID_Long);
										this._fieldSetupRefId.SetOID(value.OID_Long, this.SessionInstance);
										// The previous linked object is handed to RollbackManager
										// before the field is overwritten, so the old value can be
										// restored if the transaction is rolled back.
										RollbackManager.Set(this._fieldSetupRef, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterJob_SetupRefRef, this);
										this._fieldSetupRef = value;
									}
									else
									{
										this.GetChannel().set_SetupRef_Long(this.OID_Long, null);
										this._fieldSetupRefId.SetOID(0, this.SessionInstance);
										// The old link is recorded for rollback before the field
										// is cleared, as in the non-null branch.
										RollbackManager.Set(this._fieldSetupRef, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterJob_SetupRefRef, this);
										this._fieldSetupRef = null;
									}
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException communicationException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationException, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketException)
							{
								Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, socketException, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ClusterJob:ProxyBiz.Setup SetupRef: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit is reached even if the loop ended because retries ran out without a
					// successful call, in which case the link is left unchanged.
					transScopeService.Commit();
				}
			} // set
		} // SetupRef
		#endregion

		#region generated (WSMappings.Impl.BizPropertyCode.cs.template)
		/// <summary>
		/// These are the Jobs created by the ClusterOptimizer.
		/// </summary>
		/// <remarks>
		/// Type: Job
		/// CollectionType: Job
		/// </remarks>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Job", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.ServerObject, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.JobRefCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("These are the Jobs created by the ClusterOptimizer.")]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Job> Jobs
		{
			get
			{
				// The collection instance is only returned; edits to it reach the service through
				// the change handlers in this class.
				return this._fieldJobs;
			}
		} // Jobs
		#endregion

		#region generated (WSMappings.Impl.BizPropertyCode.cs.template)
		/// <summary>
		/// Link to associated Component Max Setup Counts
		/// </summary>
		/// <remarks>
		/// Type_Token1: Component
		/// Type_Token2: ComponentMaxSetupCount
		/// CollectionType: Component
		/// CollectionType: ComponentMaxSetupCount
		/// </remarks>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Component", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.ServerObject, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CompMaxSetupCountCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ComponentMaxSetupCount", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CompMaxSetupCountCollection_Token2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to associated Component Max Setup Counts")]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Component, ComponentMaxSetupCount> CompMaxSetupCounts
		{
			get
			{
				return this._fieldCompMaxSetupCounts;
			}
		} // CompMaxSetupCounts
		#endregion

		#region generated (WSMappings.Impl.BizPropertyCode.cs.template)
		/// <summary>
		/// XMLClusterParams
		/// </summary>
		/// <remarks>
		/// Type_Token1: string
		/// Type_Token2: StreamWrapper
		/// CollectionType: string
		/// CollectionType: StreamWrapper
		/// </remarks>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.XMLOptParamCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("StreamWrapper", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.XMLOptParamCollection_Token2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("XMLClusterParams")]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, StreamWrapper> XMLClusterParams
		{
			get
			{
				return this._fieldXMLClusterParams;
			}
		} // XMLClusterParams
		#endregion
	} // class ClusterJob
} // namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
