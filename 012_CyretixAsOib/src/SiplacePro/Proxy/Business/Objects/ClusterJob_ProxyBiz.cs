/*
 * Keeps a client-side ClusterJob proxy in step with its server-side business object, reached
 * through the channel that GetChannel returns and addressed by OID_Long. Reloading pulls the whole
 * contract object from the server and hands it to LoadData. Every collection change handler wraps
 * one server call in a TransactionScope on the session and commits it. The SetupRef and
 * OptimizerId setters send the new value to the server first, then record the old cached value
 * with RollbackManager, then overwrite the cache. Reload and both setters share one retry pattern
 * driven by the session flags IsServiceAlive and IsInitializing and the limit
 * MaxNumberOfRetryAttempts.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class ClusterJob : ServerObjectBase, IReferableNamedObject
	{
		/// <summary>
		/// Loads the object once with no retry loop: any failure, including a communication or
		/// socket error, is logged and passed straight to the caller.
		/// </summary>
		internal override void ReloadInitialize()
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob objectdata = this.GetChannel().LoadNi_Long(OID_Long);
				LoadData(objectdata);
				// Marking the service alive after a successful load means later retry loops on
				// this session skip the ForceCheckAlive branch until some error clears the flag.
				SessionInstance.IsServiceAlive = true;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ClusterJob.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
				// A bare throw rethrows the caught exception with its original stack trace instead
				// of wrapping it.
				throw;
			}
		}
		
		/// <summary> Reloads and overwrites data of the proxy object with that of the actual business component.</summary> 
		public override void Reload()
		{
			// The counter is never incremented in this method; it is passed by reference to
			// ForceCheckAlive and HandleCommunicationError, so those helpers decide how fast the
			// loop reaches MaxNumberOfRetryAttempts.
			int retryCount = 0;
			while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is marked dead, no load is attempted; the liveness check
					// runs instead. During initialization the check is bypassed, so a load is
					// attempted even though the session is flagged as not alive.
					if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						// continue goes back to the while condition, so the retry limit is checked
						// again with whatever counter value the helper left.
						continue;
					}
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob objectdata = this.GetChannel().LoadNi_Long(OID_Long);
					// LoadData overwrites the proxy's fields with the server's copy, so any local
					// value not yet sent to the server is lost.
					LoadData(objectdata);
					SessionInstance.IsServiceAlive = true;
					// Leaving the loop only here, after a successful load, stops a successful call
					// from being repeated.
					break;
				}
				catch (CommunicationException ex)
				{
					// Communication and socket failures are treated as retryable and go to the
					// shared helper, which receives the counter and the session.
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					// Any other exception is not retried: it is logged and rethrown, which ends
					// the loop at once.
					Logger.DoLog("ClusterJob.Reload(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
					throw;
				}
			}
		}

		/// <summary>
		/// Sends a Job added to Jobs to the server and returns the OID that JobsAdd2_Long reports.
		/// This handler and OnCommentsAdding are the only ones whose result comes from the server;
		/// all the others return -1.
		/// </summary>
		private long OnJobsAdding(object sender, ListChangeArgs args)
		{
			// -1 is the result when no new object is created; it is overwritten only if the server
			// call returns.
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				// The job must belong to the same session as this cluster job before its OID is
				// sent to the server.
				this.ValidateObjectSessionInstances(args.Item);
				newObjectOid = this.GetChannel().JobsAdd2_Long(this.OID_Long, ((Job)args.Item).OID_Long);
				// Commit is reached only when the server call returns; if it throws, the scope is
				// disposed without committing.
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnJobsRemoving(object sender, ListChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				// The server removes by position, not by OID, so the position is read from the
				// local Jobs list while the handler runs; the job must still be in the list for
				// the index to match the server's.
				this.GetChannel().JobsRemove_Long(this.OID_Long, this.Jobs.IndexOf((Job)args.Item));
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnJobsClearing(object sender, ListChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				// One server call empties the whole collection on the server; no per-item calls
				// are made.
				this.GetChannel().JobsClear_Long(this.OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnJobsSwapping(object sender, ListChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				// Value1 and Value2 are unboxed as int, so they must hold boxed int positions; any
				// other boxed type throws InvalidCastException before the server is called.
				this.GetChannel().JobsSwap_Long(this.OID_Long, (int)args.Value1, (int)args.Value2);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnJobsMoving(object sender, ListChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				// Uses the same two int positions as swapping; the server gets the positions, not
				// the job OIDs.
				this.GetChannel().JobsMove_Long(this.OID_Long, (int)args.Value1, (int)args.Value2);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnCompMaxSetupCountsAdding(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				// Both the Component key and the ComponentMaxSetupCount value are server objects,
				// so each is checked against this session before their OIDs are sent.
				this.ValidateObjectSessionInstances(args.Key);
				this.ValidateObjectSessionInstances(args.Value);
				this.GetChannel().CompMaxSetupCountsAdd_Long(this.OID_Long, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component)args.Key).OID_Long, ((ComponentMaxSetupCount)args.Value).OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnCompMaxSetupCountsRemoving(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				// The entry is identified on the server by the key component's OID alone; the
				// value is not sent.
				this.GetChannel().CompMaxSetupCountsRemove_Long(this.OID_Long, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component)args.Key).OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnCompMaxSetupCountsClearing(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.GetChannel().CompMaxSetupCountsClear_Long(this.OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnXMLClusterParamsAdding(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				// Only the value is validated because the key is a plain string with no session of
				// its own.
				this.ValidateObjectSessionInstances(args.Value);
				// The key is sent as-is and the StreamWrapper value by its OID, so the server
				// links the parameter name to an existing stream object.
				this.GetChannel().XMLClusterParamsAdd_Long(this.OID_Long, (string)args.Key, ((StreamWrapper)args.Value).OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnXMLClusterParamsRemoving(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.GetChannel().XMLClusterParamsRemove_Long(this.OID_Long, (string)args.Key);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnXMLClusterParamsClearing(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.GetChannel().XMLClusterParamsClear_Long(this.OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnClusterRecipesAdding(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.ValidateObjectSessionInstances(args.Value);
				// Maps a recipe name to a ClusterRecipe, which is passed to the server by OID.
				this.GetChannel().ClusterRecipesAdd_Long(this.OID_Long, (string)args.Key, ((ClusterRecipe)args.Value).OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnClusterRecipesRemoving(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.GetChannel().ClusterRecipesRemove_Long(this.OID_Long, (string)args.Key);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnClusterRecipesClearing(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.GetChannel().ClusterRecipesClear_Long(this.OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnRecipesInAllClustersAdding(object sender, ListChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.ValidateObjectSessionInstances(args.Item);
				// Despite its name, newChild is the recipe taken from the event, and only its OID
				// is sent.
				ClusterRecipe newChild = (ClusterRecipe)args.Item;
				this.GetChannel().RecipesInAllClustersAdd_Long(this.OID_Long, newChild.OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnRecipesInAllClustersRemoving(object sender, ListChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				ClusterRecipe newChild = (ClusterRecipe)args.Item;
				// Unlike Jobs and ExternalLinks, this list is updated on the server by the
				// recipe's OID rather than by its position, so no local index lookup is needed.
				this.GetChannel().RecipesInAllClustersRemove_Long(this.OID_Long, newChild.OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnRecipesInAllClustersClearing(object sender, ListChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.GetChannel().RecipesInAllClustersClear_Long(this.OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnRecipesInclusiveAdding(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				// The ClusterRecipeList value is validated against the session; the string key is
				// not.
				this.ValidateObjectSessionInstances(args.Value);
				this.GetChannel().RecipesInclusiveAdd_Long(this.OID_Long, (string)args.Key, ((ClusterRecipeList)args.Value).OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnRecipesInclusiveRemoving(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.GetChannel().RecipesInclusiveRemove_Long(this.OID_Long, (string)args.Key);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnRecipesInclusiveClearing(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.GetChannel().RecipesInclusiveClear_Long(this.OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnRecipesExclusiveAdding(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.ValidateObjectSessionInstances(args.Value);
				// Same shape as the inclusive map, but it writes to the exclusive recipe map on
				// the server.
				this.GetChannel().RecipesExclusiveAdd_Long(this.OID_Long, (string)args.Key, ((ClusterRecipeList)args.Value).OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnRecipesExclusiveRemoving(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.GetChannel().RecipesExclusiveRemove_Long(this.OID_Long, (string)args.Key);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnRecipesExclusiveClearing(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.GetChannel().RecipesExclusiveClear_Long(this.OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				// The int key and string value are plain data, so no session check is made, and
				// the server's return value becomes the handler's result.
				newObjectOid = this.GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (string)args.Value);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				// A comment is removed by its int key, not by position.
				this.GetChannel().CommentsRemove_Long(this.OID_Long, (int)args.Key);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.GetChannel().CommentsClear_Long(this.OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.ValidateObjectSessionInstances(args.Item);
				// Unlike OnJobsAdding, this uses ExternalLinksAdd_Long and discards any result, so
				// the handler returns -1.
				this.GetChannel().ExternalLinksAdd_Long(this.OID_Long, ((ExternalLink)args.Item).OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				// As with Jobs, the server removes by position, so the link must still be in
				// ExternalLinks when IndexOf runs.
				this.GetChannel().ExternalLinksRemove_Long(this.OID_Long, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.GetChannel().ExternalLinksClear_Long(this.OID_Long);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				// Value1 and Value2 must be boxed ints, as in OnJobsSwapping.
				this.GetChannel().ExternalLinksSwap_Long(this.OID_Long, (int)args.Value1, (int)args.Value2);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		private long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			long newObjectOid = -1;
			using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
			{
				this.GetChannel().ExternalLinksMove_Long(this.OID_Long, (int)args.Value1, (int)args.Value2);
				transactionScope.Commit();
			}
			return newObjectOid;
		}
		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"This object property links to a Setup object.")]
		[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework", new Object[] {})]
		[global::System.ComponentModel.DefaultValue(null)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler, new Object[] {})]
		public Setup SetupRef
		{
			get
			{
				try
				{
					// Lazy resolve: the Setup is looked up through the coupler id only on first
					// read after the id is loaded, then cached. If the id was never loaded, null
					// is returned.
					if (null == _fieldSetupRef && _fieldSetupRefId.IsLoaded)
						_fieldSetupRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupRefId);
					return _fieldSetupRef;
				}
				catch (Exception ex)
				{
					// Resolution errors are logged and rethrown; the cache stays null, so the next
					// read tries again.
					Logger.DoLog("ClusterJob:ProxyBiz.Setup SetupRef: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
					throw;
				}
			}
			set
			{
				// Skips all server work when the value equals the cached Setup, or when clearing a
				// reference whose id was never loaded. If the id is loaded but the Setup was never
				// read, the cache is null, so even the same Setup goes to the server.
				if ((_fieldSetupRef != null && _fieldSetupRef.Equals(value)) || (!_fieldSetupRefId.IsLoaded && value == null))
					return;
				// The new Setup must belong to this proxy's session; a null value is passed to the
				// check as well.
				this.ValidateObjectSessionInstances(value);
				using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							if (null != value)
							{
								// A non-null Setup is sent by OID through set_SetupRefRef_Long.
								// Clearing uses a different channel method, set_SetupRef_Long.
								GetChannel().set_SetupRefRef_Long(OID_Long, value.OID_Long);
								// The coupler id is updated right after the server accepts the
								// change, so a later getter call after the cache is reset resolves
								// the same Setup.
								_fieldSetupRefId.SetOID(value.OID_Long, SessionInstance);
								// The previous cached Setup is recorded before the field is
								// overwritten; recording after the assignment would store the new
								// value instead.
								RollbackManager.Set(_fieldSetupRef, PropertyId.ClusterJob_SetupRefRef, this);
								_fieldSetupRef = value;
							}
							else
							{
								GetChannel().set_SetupRef_Long(OID_Long, null);
								// OID 0 is stored in the id to mark the reference as cleared.
								_fieldSetupRefId.SetOID(0, SessionInstance);
								RollbackManager.Set(_fieldSetupRef, PropertyId.ClusterJob_SetupRefRef, this);
								_fieldSetupRef = null;
							}
							// A successful write also marks the service alive, as in Reload.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ClusterJob:ProxyBiz.Setup SetupRef: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							throw;
						}
					}
					// The transaction is committed after the retry loop ends; an exception
					// rethrown inside the loop leaves the using block before this line.
					transactionScope.Commit();
				}
			}
		}
		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"These are the Jobs created by the ClusterOptimizer.")]
		[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Job", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.ServerObject, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.JobRefCollection_Token1, new Object[] {})]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection, new Object[] {})]
		public ListProxy<Job> Jobs
		{
			// Returns the same proxy list on every call; reading it makes no server call.
			get
			{
				return _fieldJobs;
			}
		}
		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Link to associated Component Max Setup Counts")]
		[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Component", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.ServerObject, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CompMaxSetupCountCollection_Token1, new Object[] {})]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ComponentMaxSetupCount", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.CompMaxSetupCountCollection_Token2, new Object[] {})]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection, new Object[] {})]
		public DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component, ComponentMaxSetupCount> CompMaxSetupCounts
		{
			// Keys are Component proxies and values are ComponentMaxSetupCount proxies; the getter
			// only returns the stored dictionary.
			get
			{
				return _fieldCompMaxSetupCounts;
			}
		}
		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"XMLClusterParams")]
		[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.XMLOptParamCollection_Token1, new Object[] {})]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("StreamWrapper", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.XMLOptParamCollection_Token2, new Object[] {})]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection, new Object[] {})]
		public DictionaryProxy<string, StreamWrapper> XMLClusterParams
		{
			// Maps parameter names to StreamWrapper objects; the getter returns the stored
			// dictionary without contacting the server.
			get
			{
				return _fieldXMLClusterParams;
			}
		}
		
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains the Optimizer Id")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50)]
		[global::System.ComponentModel.DefaultValue("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string OptimizerId
		{
			get
			{
				// Returns the cached value with no server round trip, so it reflects the last load
				// or successful set.
				return this._fieldOptimizerId;
			}
			set
			{
				// A value equal to the current one returns without a transaction. If value is null
				// and the field is not, Equals returns false and the null is sent to the server;
				// if both are null, Equals returns true.
				if (string.Equals(_fieldOptimizerId, value))
					return;
				// The transaction and retry loop follow the same pattern as the SetupRef setter.
				using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < base.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							// The server is updated before the local field; if the call fails, the
							// cached value is unchanged.
							GetChannel().set_OptimizerId_Long(OID_Long, value);
							// The old value is recorded with RollbackManager before the field
							// takes the new one.
							RollbackManager.Set(_fieldOptimizerId, PropertyId.ClusterJob_OptimizerId, this);
							_fieldOptimizerId = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (global::System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Exception ex)
						{
							// Non-communication errors are logged with the property name and
							// rethrown without further retries.
							Logger.DoLog("ClusterJob:string OptimizerId: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
	}
}
