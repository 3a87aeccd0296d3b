/*
 * Builds client-side ComponentShape proxies by asking a remote service to create or load a shape,
 * then copying the returned data contract into the object through LoadData. The public
 * constructors create a new shape, either in a folder the caller gives or in the session's
 * temporary folder for this type. Each runs inside a transaction scope that is committed once the
 * call loop exits without an exception. The internal constructors load an existing shape by OID or
 * by path, or wrap data that was already fetched. Every service call uses the same retry loop: it
 * checks the session's alive flag, calls the channel, marks the service alive on success, and
 * passes communication and socket errors to ReliableChannelHelper with the retry counter by
 * reference. LoadObjects handles batch loads, taking what it can from the session's object cache
 * and fetching the rest in one LoadMultiple call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Net.Sockets;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects 
{
	/// <summary>
	/// Client side implementation for the business object 'ComponentShape' that represents the shape of a component. 
	/// It is making connections to the Server Side Service.
	/// All the heavy business operations will run on the service side.
	/// 
	///This is an instantiable class (final).
	/// </summary>
	public sealed partial class ComponentShape
		 : ServerObjectBase , IRestrictionObjectBase 
	{
		#region Constructors
		/// <summary>
		/// Creates a new, unnamed shape in the session's temporary folder for ComponentShape
		/// objects, because no target folder is given.
		/// </summary>
		public ComponentShape(Session session)
			: base(session)
		{
			// The log scope tags log output written during construction with this constructor's
			// signature.
			using (Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("ComponentShape(ProxyArch.Session session)"))
			{
				// Commit at the end runs only if no exception escapes the loop; a rethrown
				// exception leaves this using block through Dispose without Commit.
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
				{
					// Counts attempts; the loop stops when the count reaches
					// SessionInstance.MaxNumberOfRetryAttempts, and only ReliableChannelHelper
					// advances it, through the ref argument.
					int retryCount = 0;
					// LockObject serializes this load with any other code on the instance that
					// locks the same object.
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// When the service is flagged down and the session is not
								// initializing, the liveness check runs instead of the call. The
								// continue then retests the attempt limit, so a service that stays
								// down still ends the loop once the counter reaches the maximum.
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
								// The temporary folder is looked up inside the loop, so it is
								// resolved again on every attempt.
								long tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.ComponentShape).OID_Long;
								// The service creates the shape and returns its data contract,
								// which LoadData copies into this proxy.
								LoadData(GetChannel().CreateFromFolder_Long(tempFolderOid));
								// A successful call sets the session's alive flag, so later calls
								// skip the liveness check.
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException comExc)
							{
								// Communication and socket faults are retried: the helper receives
								// the counter by reference, and the loop runs again while the
								// counter stays below the limit.
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, comExc, SessionInstance);
							}
							catch (SocketException socketExc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
							}
							catch (Exception exc)
							{
								// Any other exception is logged under this constructor's signature
								// and rethrown, which ends construction without a retry.
								Logger.DoLog("ComponentShape(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
	
	
					// Reached once the loop ends, either through a successful break or because the
					// counter hit the limit.
					transactionScope.Commit();
				}
			}
		}
	
		/// <summary>
		/// Same flow as the session-only constructor, but the shape is created in the caller's
		/// folder. A null folder throws when OID_Long is read inside the loop, and that exception
		/// is logged and rethrown.
		/// </summary>
		public ComponentShape(Folder folder, Session session)
			: base(session)
		{
			using (Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("ComponentShape(ProxyBiz.Folder folder, ProxyArch.Session session)"))
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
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
								LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException comExc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, comExc, SessionInstance);
							}
							catch (SocketException socketExc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("ComponentShape(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
	
	
					transactionScope.Commit();
				}
			}
		}
	
		/// <summary>
		/// Creates a shape with a name and user text in the temporary folder; both strings go to
		/// the service as given.
		/// </summary>
		public ComponentShape(string strName, string strUserText, Session session)
			: base(session)
		{
			using (Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("ComponentShape(string strName,string strUserText, ProxyArch.Session session)"))
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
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
								long tempFolderOid = SessionInstance.GetTempFolder(ObjectServerType.ComponentShape).OID_Long;
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(tempFolderOid, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException comExc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, comExc, SessionInstance);
							}
							catch (SocketException socketExc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("ComponentShape(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
	
	
					transactionScope.Commit();
				}
			}
		}
	
		/// <summary>
		/// Creates a shape with a name and user text in the caller's folder through
		/// CreateFromFolderWithNameUserText_Long.
		/// </summary>
		public ComponentShape(Folder folder, string strName, string strUserText, Session session)
			: base(session)
		{
			using (Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("ComponentShape(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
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
								LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException comExc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, comExc, SessionInstance);
							}
							catch (SocketException socketExc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("ComponentShape(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
	
	
					transactionScope.Commit();
				}
			}
		}
	
		/// <summary>
		/// Creates a named shape in the caller's folder, with no user text.
		/// </summary>
		public ComponentShape(Folder folder, string strName, Session session)
			: base(session)
		{
			using (Log4NetRuntimeContextScope log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("ComponentShape(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
			{
				using (var transactionScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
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
								LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException comExc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, comExc, SessionInstance);
							}
							catch (SocketException socketExc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("ComponentShape(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
	
	
					transactionScope.Commit();
				}
			}
		}
	
		/// <summary>
		/// Loads an existing shape by OID through Load(long). Unlike the creating constructors, it
		/// opens no transaction scope or log scope.
		/// </summary>
		internal ComponentShape(long nOid, Session session)
			: base(session)
		{
			Load(nOid);
		}
	
		/// <summary>
		/// Loads an existing shape by path through Load(string).
		/// </summary>
		internal ComponentShape(string strPath, Session session)
			: base(session)
		{
			Load(strPath);
		}
	
		/// <summary>
		/// Wraps data already returned by the service without making any service call; LoadObjects
		/// uses it for each fetched entry.
		/// </summary>
		internal ComponentShape(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape data, Session session)
			: base(session)
		{
			LoadData(data);
		}
	
		internal ComponentShape(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
			: base(session)
		{
			// The explicit cast throws InvalidCastException when data is a NamedObjectBase of
			// another type, whereas LoadDataFromBase ignores such input.
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape)data);
		}
	
		#endregion
	
		/// <summary>
		/// Returns a map from OID to proxy for the requested ids, filling it from the cache first.
		/// Example: ids [1, 2, 3] with 2 cached gives the result {2}, shrinks the list to [1, 3],
		/// and asks LoadMultiple only for 1 and 3. The caller's list is changed in place.
		/// </summary>
		internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session) 
		{
	
			Dictionary<long, NamedObjectBase> result = new Dictionary<long,NamedObjectBase>(idsOfObjects.Count);
			Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape> dataResult = null;
			
			int count = 0;
			foreach (long id in idsOfObjects)
			{
				// The as cast skips ids that are absent from the cache or cached as another type;
				// those are then fetched from the service.
				ComponentShape obj = session.ObjectCache.GetServerObject(id) as ComponentShape;
				if (obj != null)
				{
					// A cached id listed twice makes Add throw ArgumentException.
					result.Add(id, (NamedObjectBase)obj);
				}
			}
			// Removal is done in a second pass because removing from idsOfObjects while the first
			// loop enumerates it would make the enumerator throw.
			foreach (KeyValuePair<long, NamedObjectBase> pair in result)
			{
				idsOfObjects.Remove(pair.Key);
			}
			// When every id was cached, no service call is made.
			if (idsOfObjects.Count == 0)
				return result;
	
			// Same retry loop as the instance methods, but it is driven by the session passed in
			// and runs without a lock.
			while (count < session.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!session.IsServiceAlive && !session.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(session, ref count);
						continue;
					}
		
					    // One batch call fetches all remaining ids.
					    dataResult = SessionManager.GetChannel<IComponentShape>("IComponentShape", session).LoadMultiple(idsOfObjects);
					    session.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException comExc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref count, comExc, session);
				}
				catch (SocketException socketExc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref count, socketExc, session);
				}
				catch (Exception exc)
				{
					Logger.DoLog("ComponentShape.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
					throw;
				}
	
			}
			
			// dataResult stays null if the loop ran out of attempts; in that case only the cached
			// objects are returned.
			if (dataResult != null)
			{
				foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape> pair in dataResult)
				{
					// Ids that the service maps to null are left out of the result.
					if (pair.Value != null)
					{
						ComponentShape resultInstance = new ComponentShape(pair.Value, session);
						result.Add(pair.Key, resultInstance);
					}
				}
			}
			return result;
	
		}
		
		/// <summary>
		/// Loads this proxy's data by OID under the instance lock, using the same retry loop as the
		/// constructors but without a transaction scope.
		/// </summary>
		private void Load(long nOid)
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
						
						LoadData(GetChannel().LoadNi_Long(nOid));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException comExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, comExc, SessionInstance);
					}
					catch (SocketException socketExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ComponentShape.Load(int nOid): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
			}
		}
		
		/// <summary>
		/// Same as Load(long), but the shape is resolved by path through LoadNi.
		/// </summary>
		private void Load(string strPath)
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
	
						LoadData(GetChannel().LoadNi(strPath));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException comExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, comExc, SessionInstance);
					}
					catch (SocketException socketExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("ComponentShape.Load(string strPath): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
			}
		}
		
		/// <summary>
		/// Load this objects properties from an object of a base type
		/// </summary>
		/// <param name="data">The base object from which to get the data</param>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
			// The as cast yields null for any other contract type, so such data is ignored and the
			// object keeps its current values.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape tmp = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape;
			if (tmp != null)
				LoadData(tmp);
        }
	}
}
