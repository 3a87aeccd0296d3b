namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Reflection;
	using System.ServiceModel;
	using System.ServiceModel.Description;
	using System.Threading;
	using System.Text;
	using System.IO;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.Common.ServiceModel.Behaviors;
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	public sealed partial class Session : IProxy, IDisposable
	{
		/// <summary>To export the instance variables of this instance to a printable format.</summary>
		/// <returns>A string containing the values of the instance variables.</returns>
		public override string ToString()
		{
			// Any exception while reading a property is swallowed, so the text built up to that
			// point is still returned.
			var sb = new StringBuilder();

			try
			{
				sb.AppendFormatSafe("InstanceId: '{0}', ", _instanceId);
				sb.AppendFormatSafe(" AdapterHostName: '{0}', ", AdapterHostName);
				sb.AppendFormatSafe(" IsServiceAlive: '{0}', ", IsServiceAlive);
				sb.AppendFormatSafe(" SessionId: '{0}', ", SessionId);
				sb.AppendFormatSafe(" WorkerProcessId: '{0}', ", WorkerProcessId);
				sb.AppendFormatSafe(" ProductVersion: '{0}', ", ProductVersion);
				sb.AppendFormatSafe(" OibSiplaceProAdapterVersion: '{0}', ", OibSiplaceProAdapterVersion);
				sb.AppendFormatSafe(" OibSiplaceProProxyVersion: '{0}', ", OibSiplaceProProxyVersion);
				sb.AppendFormatSafe(" SPIVersion: '{0}', ", SPIVersion);

				sb.AppendFormatSafe(" TransactionNotificationService: '{0}', ", TransactionNotificationService);
				sb.AppendFormatSafe(" ClientStatusCallback: '{0}', ", ClientIdMessageInspector);    //issue 109269
				sb.AppendFormatSafe(" DatabaseId: '{0}', ", _strDatabaseId);
				sb.AppendFormatSafe(" SqlServerName: '{0}', ", ServerName);
				sb.AppendFormatSafe(" ModelVersion: '{0}', ", ModelVersion);
				sb.AppendFormatSafe(" XmlVersion: '{0}', ", XmlVersion);
				sb.AppendFormatSafe(" MarshalEventsToSessionCreatorThread: '{0}', ", MarshalEventsToSessionCreatorThread);
				sb.AppendFormatSafe(" SynchronizationContext is set: '{0}', ", _sync != null);
				sb.AppendFormatSafe(" MaxNumberOfRetryAttempts: '{0}', ", MaxNumberOfRetryAttempts);
				sb.AppendFormatSafe(" RetryFrequency: '{0}', ", RetryFrequency);
				sb.AppendFormatSafe(" TcpPortSharingEnabled: '{0}', ", TcpPortSharingEnabled);
				sb.AppendFormatSafe(" TcpPortBandWidth: '{0}', ", TcpPortBandWidth);
			}
			catch { }

			return sb.ToString();
		}

		/// <summary>Converts a DateTime type variable from adapter time zone to UTC.</summary>
		/// <param name="serverTime">The time as local time of the adapter machine (or output of System.DateTime.ToLocalTime()).</param>
		/// <returns>The DateTime converted to UTC.</returns>
		public DateTime ToUtcTime(DateTime serverTime)
		{
			try
			{
				// The adapter time zone is fetched from the service only once and then reused for
				// the life of the session.
				if (_adapterTimeZone == null)
				{
					lock (LockObject)
					{
						//get the time zone
						_adapterTimeZone = TimeZoneInfo.FromSerializedString(GetChannel().GetAdapterTimeZone());
					}
				}

				//The DateTime was converted from UTC to local adapter time. To convert it back to UTC, we need to specify the local
				//time, which is equal to DateTime.Kind.Local.
				var dateTimeInUtc = TimeZoneInfo.ConvertTimeToUtc(
					TimeZoneInfo.ConvertTime(new DateTime(serverTime.Ticks, DateTimeKind.Unspecified), _adapterTimeZone, TimeZoneInfo.Local));

				Logger.DoLog("Session:ToUtcTime() returning " + dateTimeInUtc, new object[0]);
				return dateTimeInUtc;
			}
			catch (Exception ex)
			{
				Logger.DoLog("Session:ToUtcTime({0}): Got exception!", Logger.LogLevel.Error, ex, new object[] {serverTime});
				throw;
			}
		}

		/// <summary>
		/// Checks if the OID has the expected length. New DLL versions return 8-byte OIDs and old ones return 4 bytes. We expect the new
		///representation, if the highest OID on the server side is bigger then Int32.MaxValue.
		/// </summary>
		internal void CheckOidRange()
		{
			// This throws only when the server's highest OID no longer fits the int-based range.
			// With no data session or no MaxOIDInfo it passes silently, so int-based callers still
			// work.
			if (_dataSession != null && _dataSession.MaxOIDInfo != null && _dataSession.MaxOIDInfo.HighestOID > _dataSession.MaxOIDInfo.MaxOidIntCount)
			{
				throw new NotSupportedException(string.Format("Please use the new overloaded method which uses OID of type long. " +
					"The current OID range ({0}) is bigger than {1}.", _dataSession.MaxOIDInfo.HighestOID, _dataSession.MaxOIDInfo.MaxOidIntCount));
			}
		}


		/// <summary>
		/// Fills the resource object cache once per session. It first tries the local serialized
		/// file, and if any ID the server knows is missing it loads those objects from the service.
		/// </summary>
		internal void CacheResourceObjectsLocal()
		{
			CheckDisposed();

			// _cachingResourceObjects stops a re-entrant call made during the load from starting a
			// second load.
			if (ResourceObjectsCached == false && _cachingResourceObjects == false)
			{
				try
				{
					// This is set so objects being deserialized can find their session. The outer
					// finally clears it on every path.
					InitializingSessionForDeserialization = this;
					var maxResourceId = 0;
					// The mutex is named after the resource file without ".bin", so processes
					// sharing the file take turns reading and writing it.
					Mutex mtx = GetMutex(ResourceFileName.Replace(".bin", ""));
					try
					{
						_cachingResourceObjects = true;
						// These are the server's current resource IDs mapped to their type codes.
						// They are the reference list the local file is checked against.
						var idsAndTypesDict = ReliableChannelHelper.ExecuteInitializingDelegate<Dictionary<int, int>>(this, GetChannel().GetAllResourceObjectIds_Int, this);

						var bDeserializeSuccessful = DeserializeResourceObjects();
						if (bDeserializeSuccessful)
						{
							//make sure we have all ResourceObjects, e.g. they could have changed in between two sessions
							foreach (var curPair in idsAndTypesDict)
							{
								// One missing ID is enough to reject the deserialized set, because
								// resources may have changed on the server since the file was
								// written.
								var cachedResource = GetCachedResourceObject(curPair.Key);
								if (cachedResource == null)
								{
									bDeserializeSuccessful = false;
									Logger.DoLog(Logger.LogLevel.Info,
									             string.Format("DeserializeResourceObjects missing at least one ResourceId: {0}, need to get all again",
									                           curPair.Key), new object[0]);
									break;
								}
							}
						}

						//Cache all ResourceObjects if we do not know them by now
						if (bDeserializeSuccessful == false)
						{
							// Only IDs that are still uncached are loaded. Anything the partial
							// deserialization did restore is kept.
							lock (LockForDeserializationOfStaticObjects)
							{
								//putting all resources which are not cached in a list per resource type
								var dictObjectIdsPerType = new Dictionary<ObjectServerType, List<int>>();
								foreach (var curPair in idsAndTypesDict)
								{
									//save the current highest ResourceId with which this session object was initialized
									if (curPair.Key > maxResourceId)
									{
										maxResourceId = curPair.Key;
									}

									//check if the ResourceObject has already been cached
									var cachedResource = GetCachedResourceObject(curPair.Key);
									if (cachedResource == null)
									{
										var curType = (ObjectServerType)curPair.Value;
										List<int> listOfObjectId;
										if (!dictObjectIdsPerType.TryGetValue(curType, out listOfObjectId))
										{
											listOfObjectId = new List<int>();
											dictObjectIdsPerType.Add(curType, listOfObjectId);
										}
										listOfObjectId.Add(curPair.Key);
									}
								}

								//loop through the types and load all the resources of one type
								//if m_aResourceObjectCache.TryAdd would be present here, we could use the long loadMultipleResourceObjects method
								//([]ResourceObjects) because we know they are not yet cached
								foreach (var curPair in dictObjectIdsPerType)
								{
									// Each type is loaded in one batch call, which takes long IDs,
									// so the int IDs are widened first.
									if (curPair.Value.Count > 0)
									{
										var listOfLongObjectId = new List<long>();
										foreach (var curObjectId in curPair.Value)
										{
											listOfLongObjectId.Add(curObjectId);
										}
										ObjectInstanceHelper.LoadMultipleResourceObjects(this, listOfLongObjectId, curPair.Key);
									}
								}
							}

							//serializing again is optional since it does not make sense to serialize if it is cached on the local machine and not on the server side
							try
							{
								// A failure to write the local file is only logged. The in-memory
								// cache is already complete, so the session can go on.
								SerializeResourceObjects();
							}
							catch (Exception ex)
							{
								Logger.DoLog("Session:CacheResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex, new object[0]);
							}
						}
						// This is reached only when no exception was thrown, so a failed load is
						// retried on the next call.
						ResourceObjectsCached = true;
					}
					finally
					{
						// The mutex is released and the flag reset on every path, so a failure
						// cannot block later callers or other processes.
						ReleaseMutex(mtx);
						CloseMutex(mtx);
						_cachingResourceObjects = false;
					}

					//assigns the highest resource id we obtained from the server to m_iHighestResourceId
					if (maxResourceId > 0)
					{
						ObjectCache.HighestResourceId = maxResourceId;
					}
					//this call serializes the ResourceObject stubs after the ResourceObjects and the server objects have been cached
					//for some reason we need to pass true, otherwise the COM proxy hangs
					//with the channel, setting the parameter does not matter at that position
					ReliableChannelHelper.ExecuteInitializingDelegateVoid(this, GetChannel().SerializeResourceObjectStubs, true, this);
				}
				catch (TargetInvocationException ti)
				{
					// Reflection-based invocation wraps the real error. The inner exception is
					// logged and rethrown so callers see the original type.
					if (ti.InnerException != null)
					{
						Logger.DoLog("Session:CacheResourceObjects(): Got exception!", Logger.LogLevel.Warn, ti.InnerException, new object[0]);
						throw ti.InnerException;
					}

					Logger.DoLog("Session:CacheResourceObjects(): Got exception!", Logger.LogLevel.Warn, ti, new object[0]);
					throw;
				}
				catch (Exception ex)
				{
					Logger.DoLog("Session:CacheResourceObjects(): Got exception!", Logger.LogLevel.Warn, ex, new object[0]);
					throw;
				}
				finally
				{
					InitializingSessionForDeserialization = null;
				}
			}
		}

		/// <summary>Checks if the class is disposed.</summary>
		/// <exception cref="ObjectDisposedException">Gets thrown if the class was already disposed.</exception>
		internal void CheckDisposed()
		{
			if (_bDisposed)
			{
				throw new ObjectDisposedException("Session");
			}
		}


		/// <summary>
		/// Writes the identity, folder and server-object caches to one XML file. When
		/// dumpStaticObjectsAsWell is set, it also writes the static objects to
		/// "&lt;name&gt;_S&lt;ext&gt;" and the static non-server objects to
		/// "&lt;name&gt;_NS&lt;ext&gt;". Errors are reported in the result and never thrown.
		/// </summary>
		internal DumpProxyCacheResult DumpProxyCacheInternal(string filePath, bool appendTimeAndSessionId, bool dumpStaticObjectsAsWell)
		{
			// Succeeded starts as true and is cleared only by the catch block. When the directory
			// is null nothing is written, and the result still reports success.
			var dpcResult = new DumpProxyCacheResult { Succeeded = true, FilePath = filePath };
			Stream output = null;
			Stream streamStatic = null;
			Stream streamStaticNs = null;
			string fileStatic = null;
			string fileStaticNs = null;

			Logger.DoLog("DumpProxyCacheInternal({0}, {1}) starting...", filePath, appendTimeAndSessionId);

			var fileName = Path.GetFileNameWithoutExtension(filePath);
			var fileExt = Path.GetExtension(filePath);
			var dir = Path.GetDirectoryName(filePath);

			try
			{
				if (appendTimeAndSessionId)
				{
					var now = DateTime.Now;
					if (dir != null)
					{
						var prcName = Process.GetCurrentProcess().ProcessName;

						var fileToUse =
							string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}_{8}{9}", fileName, prcName, now.Year, now.Month, now.Day,
							              now.Hour, now.Minute, now.Second, SessionId, fileExt);

						// Path too long! Make the file name shorter, to avoid ArgumentException
						if (fileToUse.Length >= 260)
						{
							// For example, with a 300-character name and a 20-character process
							// name: 300 - 20 = 280 is over 260, so the else branch runs.
							// diffLength is 40, newCutDownLen is 40 - 20 = 20, and the first 36 -
							// 20 = 16 characters of SessionId are kept.
							var diffLength = fileToUse.Length - 260;

							// The full file name would be just above the limit.
							if (fileToUse.Length - prcName.Length <= 260)
							{
								fileToUse = string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}{8}", fileName, now.Year, now.Month, now.Day, now.Hour,
								                          now.Minute, now.Second, SessionId, fileExt);
							}
							else
							{
								// Length limitation must be solved by only merging somewhat the SessionId.
								var newCutDownLen = diffLength - prcName.Length;
								// The 36 assumes SessionId is a GUID string of 36 characters. Any
								// larger cut leaves nothing of the ID to keep, so the file name
								// prefix is dropped and the full SessionId is used.
								if (newCutDownLen <= 36) // all characters of the Guid are used (currently 36 hax); therefore process name, etc. can be full.
									fileToUse = string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}{8}", fileName, now.Year, now.Month, now.Day,
								                          now.Hour, now.Minute, now.Second, SessionId.Substring(0, 36 - newCutDownLen), fileExt);
								else
									fileToUse = string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}{7}", now.Year, now.Month, now.Day,
													  now.Hour, now.Minute, now.Second, SessionId, fileExt);
							}
						}

						filePath = Path.Combine(dir, fileToUse);
					}
					Logger.DoLog("DumpProxyCacheInternal() file is now: {0}", filePath);
				}

				if (dir != null)
				{
					dpcResult.FilePath = filePath;

					// The file name is read again from the possibly renamed path, so the _S and
					// _NS files share its time and session suffix.
					fileName = Path.GetFileNameWithoutExtension(filePath);
					fileStatic = Path.Combine(dir, fileName + "_S" + fileExt);
					fileStaticNs = Path.Combine(dir, fileName + "_NS" + fileExt);
					output = new FileStream(filePath, FileMode.Create);

					var writer = new StreamWriter(output);

					writer.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
					writer.WriteLine(
						"<OIB_SPI_Proxy_Dump AdapterHostName=\"{0}\" ProductVersion=\"{1}\" DatabaseId=\"{2}\" IsServiceAlive=\"{3}\" "
						+ "MarshalEventsToSessionCreatorThread=\"{4}\" MaxNumberOfRetryAttempts=\"{5}\" ModelVersion=\"{6}\" "
						+ "OibSiplaceProAdapterVersion=\"{7}\" OibSiplaceProProxyVersion=\"{8}\" RetryFrequency=\"{9}\" ServerName=\"{10}\" "
						+ "SessionId=\"{11}\" SPIVersion=\"{12}\" TcpPortBandWidth=\"{13}\" TcpPortSharingEnabled=\"{14}\" "
						+ "XmlVersion=\"{15}\" ProcessInfo=\"{16}\" LastUpdateReceived=\"{17}\" "
						+ "DateTime=\"{18}\" >",
						AdapterHostName, ProductVersion, DatabaseId, IsServiceAlive, MarshalEventsToSessionCreatorThread,
						MaxNumberOfRetryAttempts, ModelVersion, OibSiplaceProAdapterVersion, OibSiplaceProProxyVersion,
						RetryFrequency, ServerName, SessionId, SPIVersion, TcpPortBandWidth, TcpPortSharingEnabled, XmlVersion,
						Logger.CurrentProcessAndThreadInfo, TransactionNotificationService.LastPacketReceived, DateTime.Now);
					// The header must be flushed before the caches write straight to the same
					// stream. Otherwise the buffered header would land after their content.
					writer.Flush();

					Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting IdentityCache contents...", filePath, appendTimeAndSessionId);
					IdentityCache.DumpCache(output);
					Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting FolderCache contents...", filePath, appendTimeAndSessionId);
					FolderCache.DumpCache(output);
					Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting ObjectCache contents...", filePath, appendTimeAndSessionId);
					ObjectCache.DumpServerObjectsCache(output);

					// A new writer is used for the closing tag so it is appended after the cache
					// output. It is flushed before the stream is closed.
					writer = new StreamWriter(output);
					writer.WriteLine("</OIB_SPI_Proxy_Dump>");
					writer.Flush();

					Logger.DoLog("DumpProxyCacheInternal({0}, {1}) writing file...", filePath, appendTimeAndSessionId);

					if (dumpStaticObjectsAsWell)
					{
						streamStatic = new FileStream(fileStatic, FileMode.Create);
						var writerStatic = new StreamWriter(streamStatic);

						writerStatic.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
						writerStatic.WriteLine(
							"<OIB_SPI_Proxy_Dump AdapterHostName=\"{0}\" ProductVersion=\"{1}\" DatabaseId=\"{2}\" IsServiceAlive=\"{3}\" "
							+ "MarshalEventsToSessionCreatorThread=\"{4}\" MaxNumberOfRetryAttempts=\"{5}\" ModelVersion=\"{6}\" "
							+ "OibSiplaceProAdapterVersion=\"{7}\" OibSiplaceProProxyVersion=\"{8}\" RetryFrequency=\"{9}\" ServerName=\"{10}\" "
							+ "SessionId=\"{11}\" SPIVersion=\"{12}\" TcpPortBandWidth=\"{13}\" TcpPortSharingEnabled=\"{14}\" "
							+ "XmlVersion=\"{15}\" ProcessInfo=\"{16}\" DateTime=\"{17}\">",
							AdapterHostName, ProductVersion, DatabaseId, IsServiceAlive, MarshalEventsToSessionCreatorThread,
							MaxNumberOfRetryAttempts, ModelVersion, OibSiplaceProAdapterVersion, OibSiplaceProProxyVersion,
							RetryFrequency, ServerName, SessionId, SPIVersion, TcpPortBandWidth, TcpPortSharingEnabled, XmlVersion,
							Logger.CurrentProcessAndThreadInfo, DateTime.Now);
						// The same flush-then-dump order applies to each static file, which keeps
						// its header, body and closing tag in sequence.
						writerStatic.Flush();

						Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting StaticObjectCache contents...", fileStatic, appendTimeAndSessionId);
						ObjectCache.DumpStaticObjectCache(streamStatic);

						writerStatic = new StreamWriter(streamStatic);
						writerStatic.WriteLine("</OIB_SPI_Proxy_Dump>");
						writerStatic.Flush();

						Logger.DoLog("DumpProxyCacheInternal({0}, {1}) writing file...", fileStatic, appendTimeAndSessionId);
					}

					if (dumpStaticObjectsAsWell)
					{
						streamStaticNs = new FileStream(fileStaticNs, FileMode.Create);
						var writerStaticNs = new StreamWriter(streamStaticNs);

						writerStaticNs.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
						writerStaticNs.WriteLine(
							"<OIB_SPI_Proxy_Dump AdapterHostName=\"{0}\" ProductVersion=\"{1}\" DatabaseId=\"{2}\" IsServiceAlive=\"{3}\" "
							+ "MarshalEventsToSessionCreatorThread=\"{4}\" MaxNumberOfRetryAttempts=\"{5}\" ModelVersion=\"{6}\" "
							+ "OibSiplaceProAdapterVersion=\"{7}\" OibSiplaceProProxyVersion=\"{8}\" RetryFrequency=\"{9}\" ServerName=\"{10}\" "
							+ "SessionId=\"{11}\" SPIVersion=\"{12}\" TcpPortBandWidth=\"{13}\" TcpPortSharingEnabled=\"{14}\" "
							+ "XmlVersion=\"{15}\" ProcessInfo=\"{16}\" DateTime=\"{17}\">",
							AdapterHostName, ProductVersion, DatabaseId, IsServiceAlive, MarshalEventsToSessionCreatorThread,
							MaxNumberOfRetryAttempts, ModelVersion, OibSiplaceProAdapterVersion, OibSiplaceProProxyVersion,
							RetryFrequency, ServerName, SessionId, SPIVersion, TcpPortBandWidth, TcpPortSharingEnabled, XmlVersion,
							Logger.CurrentProcessAndThreadInfo, DateTime.Now);
						writerStaticNs.Flush();

						Logger.DoLog("DumpProxyCacheInternal({0}, {1}) getting StaticNonServers contents...", fileStaticNs, appendTimeAndSessionId);
						ObjectCache.DumpStaticNonServers(streamStaticNs);

						writerStaticNs = new StreamWriter(streamStaticNs);
						writerStaticNs.WriteLine("</OIB_SPI_Proxy_Dump>");
						writerStaticNs.Flush();

						Logger.DoLog("DumpProxyCacheInternal({0}, {1}) writing file...", fileStaticNs, appendTimeAndSessionId);
					}

					Logger.DoLog(Logger.LogLevel.Info, "DumpProxyCacheInternal() successfully dumped to file '{0}'. {1}", filePath, this);
				}
			}
			catch (Exception ex)
			{
				dpcResult.Succeeded = false;
				dpcResult.Exception = ex;
				Logger.DoLog(Logger.LogLevel.Warn, "DumpProxyCacheInternal({0}, {1}) got exception: {2}", filePath, appendTimeAndSessionId, ex);
			}
			finally
			{
				// Each stream is closed in its own try block, so a failure closing one does not
				// leave the others open or hide the dump result.
				if (output != null)
				{
					try
					{
						output.Close();
					}
					catch (Exception ex)
					{
						Logger.DoLog("DumpProxyCacheInternal: Got exception while closing stream!", Logger.LogLevel.Error, ex, new object[0]);
					}
				}
				if (streamStatic != null)
				{
					try
					{
						streamStatic.Close();
					}
					catch (Exception ex)
					{
						Logger.DoLog("DumpProxyCacheInternal: Got exception while closing streamStatic stream!", Logger.LogLevel.Error, ex, new object[0]);
					}
				}
				if (streamStaticNs != null)
				{
					try
					{
						streamStaticNs.Close();
					}
					catch (Exception ex)
					{
						Logger.DoLog("DumpProxyCacheInternal: Got exception while closing streamStaticNS stream!", Logger.LogLevel.Error, ex, new object[0]);
					}
				}

				// Ignore return value, since in VM there might be really no possibility to give access to Everyone.Write, for example.
				SidTranslator.SetDefaultAccesRightsForFile(filePath);
				// Access rights are set even after a failed dump, and for _S and _NS paths that
				// may not exist or may be null.
				SidTranslator.SetDefaultAccesRightsForFile(fileStatic);
				SidTranslator.SetDefaultAccesRightsForFile(fileStaticNs);
			}

			Logger.DoLog("DumpProxyCacheInternal({0}, {1}) returning: {2}", filePath, appendTimeAndSessionId, dpcResult);
			return dpcResult;
		}


		/// <summary>Fires the ServiceReconnect event.</summary>
		/// <param name="strComment">The comment associated with this firing.</param>
		internal void FireServiceReconnectEvent(string strComment)
		{
			try
			{
				// The session's ToString output is appended so the log shows the connection state
				// at the time of the event.
				Logger.DoLog(Logger.LogLevel.Info, "FireServiceReconnectEvent: {0}. {1}", strComment, this);

				//fire the event
				var t = new Thread(FireServiceReconnect) { IsBackground = true };
				t.Start(strComment);
			}
			catch (Exception ex)
			{
				// Failing to start the thread is only logged, because raising the notification
				// must not break the reconnect logic.
				Logger.DoLog("FireServiceReconnectEvent callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}


		/// <summary>Fires the ServiceUnreachable event.</summary>
		/// <param name="strComment">The comment associated with this firing.</param>
		internal void FireServiceUnreachableEvent(string strComment)
		{
			try
			{
				Logger.DoLog(Logger.LogLevel.Info, "FireServiceUnreachableEvent: {0}. {1}", strComment, this);

				//fire the event
				var t = new Thread(FireServiceUnreachable) { IsBackground = true };
				t.Start(strComment);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FireServiceUnreachableEvent callback got exception: " + ex, Logger.LogLevel.Error);
			}
		}
	}
}
