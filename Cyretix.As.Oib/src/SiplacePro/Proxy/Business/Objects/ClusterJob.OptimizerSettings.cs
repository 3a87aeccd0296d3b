/*
 * Defines the optimizer settings of a cluster job as properties backed by remote state: an
 * optimizer id string, an XML key-data stream aggregate, four recipe collections and four output
 * folder references. Each setter returns early when nothing changes, then opens a TransactionScope
 * on the session, locks LockObject and retries the remote channel call up to
 * SessionInstance.MaxNumberOfRetryAttempts times. The remote write runs first; only after it
 * succeeds does the setter record the old value with RollbackManager, update the local field and
 * mark the service alive. Communication and socket failures go to ReliableChannelHelper, which
 * controls the retry count through _try. Any other exception is logged and rethrown before Commit
 * is reached.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public sealed partial class ClusterJob : ServerObjectBase, IReferableNamedObject
	{
		#region Public Properties
		#region [Attributes: CustomAttribute(, false, false, false, false), DefaultValue(""), Documentation(Contains the Optimizer Id), Model(true), PropertyStereoType(Primitive), RangeValue(50), WithAccessor(False, None, ., In)]

		/// <summary>
		/// The attributes carry model metadata for this property; the accessors below read and
		/// write the backing field directly.
		/// </summary>
		[RangeValue(50)]
		[DefaultValue("")]
		[Documentation("Contains the Optimizer Id")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string OptimizerId
		{
			get
			{
				return _fieldOptimizerId;
			}
			set
			{
				
				// The static string.Equals accepts nulls, so null to null returns early, while
				// null to "" differs and still goes to the server.
				if (string.Equals(_fieldOptimizerId, value)) return;
				// The transaction scope wraps the lock and the retry loop, so every remote call
				// and rollback record made by this setter belongs to one session transaction.
				using (var TS = new TransactionScope(SessionInstance))
				{
					var _try = 0; 
					// The lock is held across all retry attempts, including any waiting done
					// inside ReliableChannelHelper, so other threads using the same LockObject
					// block until the setter finishes.
					lock (LockObject)                			{
						while (_try < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// When the service is known to be down and the session is not
								// initializing, no remote call is made; ForceCheckAlive receives
								// _try by reference, so it decides how the retry count moves
								// before continue restarts the loop.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _try);continue;}
								// The remote write comes before the rollback record and the field
								// assignment, so a failing call leaves both untouched and the next
								// attempt starts from the same state.
								GetChannel().set_OptimizerId_Long(OID_Long, value);
								RollbackManager.Set(_fieldOptimizerId, PropertyId.ClusterJob_OptimizerId, this);
								_fieldOptimizerId = value;
								// A successful round trip proves the service is reachable, which
								// resets the flag tested at the top of the loop.
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref _try, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref _try, ex, SessionInstance); }
							catch (Exception exp)
							{
								// Exceptions other than communication and socket errors are not
								// retried; throw without an argument rethrows the original
								// exception with its stack trace after logging.
								Logger.DoLog(@"ClusterJob:string OptimizerId: Got exception!", Logger.LogLevel.Error, exp);
								throw;
							}
						}
					}
					// Commit runs once the while loop ends, either through break or because _try
					// reached the attempt limit; an exception rethrown above leaves the using
					// block before this line.
					TS.Commit();
				}
			}
		}
		#endregion
		#region [Attributes: CustomAttribute(, false, false, false, false), Documentation(XMLClusterKeyData), Model(true), PropertyStereoType(Aggregate), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), WithAccessor(False, None, ., In)]

		/// <summary>
		/// The XML key data is held as an aggregate StreamWrapper, which this job adopts as a
		/// sub-object when it is assigned.
		/// </summary>
		[Documentation("XMLClusterKeyData")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Aggregate)]
		public StreamWrapper XMLClusterKeyData
		{
			get
			{
				return _fieldXMLClusterKeyData;
			}
			set
			{
				
				// The early return needs a non-null current value equal to the new one; when both
				// are null the setter still sends a null write to the server.
				if (_fieldXMLClusterKeyData != null && _fieldXMLClusterKeyData.Equals(value)) return;
				// This validation runs before the transaction opens, so if it throws, no channel
				// call or rollback record is made.
				ValidateObjectSessionInstances(value);
				using (var TS = new TransactionScope(SessionInstance))
				{
					var _try = 0; 
					lock (LockObject)                			{
						while (_try < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _try);continue;}
								// A previous wrapper that differs from the new value by the !=
								// operator is detached from the sub-object cache and its parent
								// before the new one is linked.
								if (_fieldXMLClusterKeyData != null && _fieldXMLClusterKeyData != value)
							        _fieldXMLClusterKeyData.RemoveFromSubObjectCacheAndSetParentNull();
								if (value != null )
								{
									// Only the wrapper's OID_Long is sent, so the server links the
									// stream by its object id rather than receiving its contents.
									GetChannel().set_XMLClusterKeyData_Long(OID_Long, value.OID_Long);
									RollbackManager.Set(_fieldXMLClusterKeyData, PropertyId.ClusterJob_XMLClusterKeyData, this);
									_fieldXMLClusterKeyData = value;
									// SetParent and AddToServerObjectSubObjectCache make this job
									// the owner of the new wrapper; they run only after the remote
									// link succeeded.
									_fieldXMLClusterKeyData.SetParent(this, false, true);
									_fieldXMLClusterKeyData.AddToServerObjectSubObjectCache(this);
								}
								else
								{
									// Clearing sends null through the same channel method that
									// linking uses.
									GetChannel().set_XMLClusterKeyData_Long(OID_Long, null);
									RollbackManager.Set(_fieldXMLClusterKeyData, PropertyId.ClusterJob_XMLClusterKeyData, this);
									_fieldXMLClusterKeyData = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref _try, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref _try, ex, SessionInstance); }
							catch (Exception exp)
							{
								Logger.DoLog(@"ClusterJob:ProxyBiz.StreamWrapper XMLClusterKeyData: Got exception!", Logger.LogLevel.Error, exp);
								throw;
							}
						}
					}
					TS.Commit();
				}
			}
		}
		#endregion
		#region [Attributes: CollectionType(string, Key, 1, String, ClusterRecipeCollection_Token1), CollectionType(ClusterRecipe, Key, 1, Object, ClusterRecipeCollection_Token2), CustomAttribute(, false, false, false, false), Documentation(ClusterRecipes), Model(true), PropertyStereoType(Collection), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]

		/// <summary>
		/// The collection properties have getters only, so callers change their contents through
		/// the returned proxy and cannot replace the proxy itself.
		/// </summary>
		[Documentation("ClusterRecipes")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipeCollection_Token1)]
		[CollectionType("ClusterRecipe", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipeCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<string, ClusterRecipe> ClusterRecipes
		{
			// Returns the backing field as stored, the same proxy instance on every call.
			get
			{
				return _fieldClusterRecipes;
			}
		}
		#endregion
		#region [Attributes: CollectionType(ClusterRecipe, Key, 1, ReferenceNonServerObject, ClusterRecipeRefCollection_Token1), CustomAttribute(, false, false, false, false), Documentation(The Recipes in RecipesInAllClusters must be in all Jobs the ClusterOptimizer creates.), Model(true), PropertyStereoType(Collection), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]

		/// <summary>
		/// The list holds ClusterRecipe entries with the ReferenceNonServerObject stereotype,
		/// unlike ClusterRecipes, whose values use the Object stereotype under a string key.
		/// </summary>
		[Documentation("The Recipes in RecipesInAllClusters must be in all Jobs the ClusterOptimizer creates.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ClusterRecipe", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ReferenceNonServerObject, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterRecipeRefCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<ClusterRecipe> RecipesInAllClusters
		{
			get
			{
				return _fieldRecipesInAllClusters;
			}
		}
		#endregion
		#region [Attributes: CollectionType(string, Key, 1, String, ClusterCollection_Token1), CollectionType(ClusterRecipeList, Key, 1, Object, ClusterCollection_Token2), CustomAttribute(, false, false, false, false), Documentation(With the help of RecipesInclusive, it can be controlled, which Recipes must be kept together in the same Jobs, the ClusterOptimier creates.), Model(true), PropertyStereoType(Collection), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]

		/// <summary>
		/// RecipesInclusive and RecipesExclusive declare the same ClusterCollection token ids and
		/// part types; they differ only in their backing fields and documentation.
		/// </summary>
		[Documentation("With the help of RecipesInclusive, it can be controlled, which Recipes must be kept together in the same Jobs, the ClusterOptimier creates.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterCollection_Token1)]
		[CollectionType("ClusterRecipeList", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<string, ClusterRecipeList> RecipesInclusive
		{
			get
			{
				return _fieldRecipesInclusive;
			}
		}
		#endregion
		#region [Attributes: CollectionType(string, Key, 1, String, ClusterCollection_Token1), CollectionType(ClusterRecipeList, Key, 1, Object, ClusterCollection_Token2), CustomAttribute(, false, false, false, false), Documentation(With the help of RecipesExclusive, it can be controlled, which Recipes are not allowed to be together in the same Jobs, the ClusterOptimier creates.), Model(true), PropertyStereoType(Collection), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]

		[Documentation("With the help of RecipesExclusive, it can be controlled, which Recipes are not allowed to be together in the same Jobs, the ClusterOptimier creates.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterCollection_Token1)]
		[CollectionType("ClusterRecipeList", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<string, ClusterRecipeList> RecipesExclusive
		{
			get
			{
				return _fieldRecipesExclusive;
			}
		}
		#endregion
		#region [Attributes: CustomAttribute(, false, false, false, false), Documentation(This is the folder, where the Jobs created by the ClusterOptimizer are written to.), Model(true), PropertyStereoType(Reference), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), WithAccessor(False, None, ., In)]

		/// <summary>
		/// The folder properties keep two pieces of state: a cached Folder object and a separate id
		/// field whose IsLoaded flag shows whether a reference exists.
		/// </summary>
		[Documentation("This is the folder, where the Jobs created by the ClusterOptimizer are written to.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Reference)]
		public Folder JobFolder
		{
			get
			{
				try
				{
					// Lazy load: the folder is fetched from the session only when no object is
					// cached and an id is loaded, then stored so later reads skip the lookup. With
					// no loaded id the getter returns null.
					if (_fieldJobFolder == null && _fieldJobFolderId.IsLoaded)
					{
						_fieldJobFolder = SessionInstance.GetFolder(_fieldJobFolderId);
					}
					return _fieldJobFolder;
				}
				catch (Exception exp)
				{
					// The getter logs and rethrows any failure of the session lookup, and it
					// leaves the cache null, so the next read tries the lookup again.
					Logger.DoLog(@"ClusterJob:ProxyBiz.Folder JobFolder: Got exception!", Logger.LogLevel.Error, exp);
					throw;
				}
			}
			set
			{
				
				// Returns early when the cached folder equals the new value, or when clearing a
				// reference that was never loaded. If an id is loaded but the folder was never
				// read, the cache is null, so even the same folder goes through the remote write
				// again.
				if ((_fieldJobFolder != null && _fieldJobFolder.Equals(value)) || ((!_fieldJobFolderId.IsLoaded) && value == null)) return;
				ValidateObjectSessionInstances(value);
				using (var TS = new TransactionScope(SessionInstance))
				{
					var _try = 0; 
					lock (LockObject)                			{
						while (_try < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _try);continue;}
								if (value != null )
								{
									// Setting and clearing use different channel methods: the Ref
									// variant takes the folder's OID_Long, while clearing calls
									// the plain one with null.
									GetChannel().set_JobFolderRef_Long(OID_Long, value.OID_Long);
									// The id is updated together with the cached object, so the
									// getter's IsLoaded check and the cache stay consistent after
									// this write.
									_fieldJobFolderId.SetOID(value.OID_Long, SessionInstance);
									RollbackManager.Set(_fieldJobFolder, PropertyId.ClusterJob_JobFolder, this);
									_fieldJobFolder = value;
								}
								else
								{
									GetChannel().set_JobFolder_Long(OID_Long, null);
									// Clearing stores id 0 through SetOID rather than leaving the
									// old id in place.
									_fieldJobFolderId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldJobFolder, PropertyId.ClusterJob_JobFolder, this);
									_fieldJobFolder = null;
								}
								// Reached only after one of the two branches completed its remote
								// write.
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref _try, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref _try, ex, SessionInstance); }
							catch (Exception exp)
							{
								Logger.DoLog(@"ClusterJob:ProxyBiz.Folder JobFolder: Got exception!", Logger.LogLevel.Error, exp);
								throw;
							}
						}
					}
					TS.Commit();
				}
			}
		}
		#endregion
		#region [Attributes: CustomAttribute(, false, false, false, false), Documentation(This is the folder, where the Recipes created by the ClusterOptimizer are written to.), Model(true), PropertyStereoType(Reference), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), WithAccessor(False, None, ., In)]

		/// <summary>
		/// RecipeFolder repeats the JobFolder pattern with its own id field, channel methods and
		/// PropertyId.
		/// </summary>
		[Documentation("This is the folder, where the Recipes created by the ClusterOptimizer are written to.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Reference)]
		public Folder RecipeFolder
		{
			get
			{
				try
				{
					// Same lazy load as JobFolder: when _fieldRecipeFolderId is not loaded, the
					// getter returns null without calling the session.
					if (_fieldRecipeFolder == null && _fieldRecipeFolderId.IsLoaded)
					{
						_fieldRecipeFolder = SessionInstance.GetFolder(_fieldRecipeFolderId);
					}
					return _fieldRecipeFolder;
				}
				catch (Exception exp)
				{
					Logger.DoLog(@"ClusterJob:ProxyBiz.Folder RecipeFolder: Got exception!", Logger.LogLevel.Error, exp);
					throw;
				}
			}
			set
			{
				
				// A null assignment while no recipe folder id is loaded returns before validation
				// or any transaction.
				if ((_fieldRecipeFolder != null && _fieldRecipeFolder.Equals(value)) || ((!_fieldRecipeFolderId.IsLoaded) && value == null)) return;
				ValidateObjectSessionInstances(value);
				using (var TS = new TransactionScope(SessionInstance))
				{
					var _try = 0; 
					lock (LockObject)                			{
						while (_try < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _try);continue;}
								if (value != null )
								{
									// Linking uses set_RecipeFolderRef_Long with the folder's
									// OID_Long; clearing below uses set_RecipeFolder_Long with
									// null.
									GetChannel().set_RecipeFolderRef_Long(OID_Long, value.OID_Long);
									_fieldRecipeFolderId.SetOID(value.OID_Long, SessionInstance);
									RollbackManager.Set(_fieldRecipeFolder, PropertyId.ClusterJob_RecipeFolder, this);
									_fieldRecipeFolder = value;
								}
								else
								{
									GetChannel().set_RecipeFolder_Long(OID_Long, null);
									_fieldRecipeFolderId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldRecipeFolder, PropertyId.ClusterJob_RecipeFolder, this);
									_fieldRecipeFolder = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref _try, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref _try, ex, SessionInstance); }
							catch (Exception exp)
							{
								Logger.DoLog(@"ClusterJob:ProxyBiz.Folder RecipeFolder: Got exception!", Logger.LogLevel.Error, exp);
								throw;
							}
						}
					}
					TS.Commit();
				}
			}
		}
		#endregion
		#region [Attributes: CustomAttribute(, false, false, false, false), Documentation(This is the folder, where the Setups created by the ClusterOptimizer are written to.), Model(true), PropertyStereoType(Reference), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), WithAccessor(False, None, ., In)]

		/// <summary>
		/// SetupFolder follows the same lazy-load getter and retrying setter as the other folder
		/// references.
		/// </summary>
		[Documentation("This is the folder, where the Setups created by the ClusterOptimizer are written to.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Reference)]
		public Folder SetupFolder
		{
			get
			{
				try
				{
					// The cached setup folder is reused once fetched; a fresh lookup happens only
					// while the cache is null and an id is loaded.
					if (_fieldSetupFolder == null && _fieldSetupFolderId.IsLoaded)
					{
						_fieldSetupFolder = SessionInstance.GetFolder(_fieldSetupFolderId);
					}
					return _fieldSetupFolder;
				}
				catch (Exception exp)
				{
					Logger.DoLog(@"ClusterJob:ProxyBiz.Folder SetupFolder: Got exception!", Logger.LogLevel.Error, exp);
					throw;
				}
			}
			set
			{
				
				// Assigning the folder already cached, or null when no id is loaded, skips the
				// remote call entirely.
				if ((_fieldSetupFolder != null && _fieldSetupFolder.Equals(value)) || ((!_fieldSetupFolderId.IsLoaded) && value == null)) return;
				ValidateObjectSessionInstances(value);
				using (var TS = new TransactionScope(SessionInstance))
				{
					var _try = 0; 
					lock (LockObject)                			{
						while (_try < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _try);continue;}
								if (value != null )
								{
									// The remote link is written before the id and cache change,
									// so a communication failure leaves the stored reference as it
									// was for the retry.
									GetChannel().set_SetupFolderRef_Long(OID_Long, value.OID_Long);
									_fieldSetupFolderId.SetOID(value.OID_Long, SessionInstance);
									RollbackManager.Set(_fieldSetupFolder, PropertyId.ClusterJob_SetupFolder, this);
									_fieldSetupFolder = value;
								}
								else
								{
									GetChannel().set_SetupFolder_Long(OID_Long, null);
									_fieldSetupFolderId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldSetupFolder, PropertyId.ClusterJob_SetupFolder, this);
									_fieldSetupFolder = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref _try, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref _try, ex, SessionInstance); }
							catch (Exception exp)
							{
								Logger.DoLog(@"ClusterJob:ProxyBiz.Folder SetupFolder: Got exception!", Logger.LogLevel.Error, exp);
								throw;
							}
						}
					}
					TS.Commit();
				}
			}
		}
		#endregion
		#region [Attributes: CustomAttribute(, false, false, false, false), Documentation(This is the folder, where the Tables created by the ClusterOptimizer are written to.), Model(true), PropertyStereoType(Reference), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)), WithAccessor(False, None, ., In)]

		/// <summary>
		/// TableFolder is the last folder reference and uses the same getter and setter pattern as
		/// the other three.
		/// </summary>
		[Documentation("This is the folder, where the Tables created by the ClusterOptimizer are written to.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Reference)]
		public Folder TableFolder
		{
			get
			{
				try
				{
					// The table folder is loaded through SessionInstance.GetFolder with the stored
					// id and cached in _fieldTableFolder.
					if (_fieldTableFolder == null && _fieldTableFolderId.IsLoaded)
					{
						_fieldTableFolder = SessionInstance.GetFolder(_fieldTableFolderId);
					}
					return _fieldTableFolder;
				}
				catch (Exception exp)
				{
					Logger.DoLog(@"ClusterJob:ProxyBiz.Folder TableFolder: Got exception!", Logger.LogLevel.Error, exp);
					throw;
				}
			}
			set
			{
				
				// The same early-return rule applies here: an equal cached folder, or null with no
				// loaded id, means nothing is sent.
				if ((_fieldTableFolder != null && _fieldTableFolder.Equals(value)) || ((!_fieldTableFolderId.IsLoaded) && value == null)) return;
				ValidateObjectSessionInstances(value);
				using (var TS = new TransactionScope(SessionInstance))
				{
					var _try = 0; 
					lock (LockObject)                			{
						while (_try < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref _try);continue;}
								if (value != null )
								{
									// For a non-null folder, the channel receives this job's
									// OID_Long and the folder's OID_Long, and then the local id is
									// set to the same value.
									GetChannel().set_TableFolderRef_Long(OID_Long, value.OID_Long);
									_fieldTableFolderId.SetOID(value.OID_Long, SessionInstance);
									RollbackManager.Set(_fieldTableFolder, PropertyId.ClusterJob_TableFolder, this);
									_fieldTableFolder = value;
								}
								else
								{
									// For null, the server reference is cleared first, then the id
									// becomes 0 and the cached folder becomes null.
									GetChannel().set_TableFolder_Long(OID_Long, null);
									_fieldTableFolderId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldTableFolder, PropertyId.ClusterJob_TableFolder, this);
									_fieldTableFolder = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex) { ReliableChannelHelper.HandleCommunicationError(ref _try, ex, SessionInstance); }
                            catch (SocketException ex) { ReliableChannelHelper.HandleCommunicationError(ref _try, ex, SessionInstance); }
							catch (Exception exp)
							{
								Logger.DoLog(@"ClusterJob:ProxyBiz.Folder TableFolder: Got exception!", Logger.LogLevel.Error, exp);
								throw;
							}
						}
					}
					// As in the other setters, the transaction commits after the retry loop ends
					// without a rethrown exception.
					TS.Commit();
				}
			}
		}
		#endregion
		#endregion
	}
}
