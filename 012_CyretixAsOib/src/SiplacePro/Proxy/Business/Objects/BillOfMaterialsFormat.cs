/*
 * Client-side proxy for a server-held bill-of-materials import format. It caches column indexes,
 * range indicators, folder paths, delimiters and a link to a mapping-rule object. Constructors,
 * loads and setters share one loop: check the service is alive, call a channel fetched per call,
 * mark the service alive and break; communication and socket errors go to a retry helper, and
 * anything else is logged and rethrown. Setters record the old value with the rollback manager
 * before overwriting the field, and IUndo.Undo swaps it back. Server notifications write fields
 * directly by property id. Tree navigation searches this object, then its mapping rule, then
 * extension hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Reflection;
using System.ComponentModel;
using System.Net.Sockets;
using Objects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

    /// <summary>
	/// CAD Import Format defintion; it stores data required for the CAD import algorithms
	/// </summary>
	[Serializable]
	[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",
		"Siemens.SiplacePro.Framework")]
	public sealed class BillOfMaterialsFormat : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Private Data Members

		/// <summary>
		/// Local mirror of the server value. It is filled by LoadData, by successful setters, by
		/// update notifications and by Undo. The getter returns it without any server round trip.
		/// </summary>
		private bool _fieldTreatConsecutiveDelimitersAsOne;
		/// <summary>
		/// The column indexes start at 0 until LoadData copies the server values. No range check is
		/// made here before a new index is sent to the server.
		/// </summary>
		private int _fieldRefDesignatorColumnIndex;
		private int _fieldComponentColumnIndex;
		private int _fieldComponentShapeColumnIndex;
		private int _fieldMappingColumnIndex;
		/// <summary>
		/// Until LoadData runs, the string fields hold empty strings, which gives the setters'
		/// Equals calls a non-null receiver. LoadData then replaces them with the server's values
		/// exactly as received.
		/// </summary>
		private string _fieldRefDesignatorRangeIndicator = "";
		private string _fieldComponentNameRangeIndicator = "";
		private string _fieldComponentSourceFolder = "";
		private string _fieldComponentTargetFolder = "";
		private string _fieldComponentShapeSourceFolder = "";
		private string _fieldComponentShapeTargetFolder = "";
		/// <summary>
		/// Holds only the mapping rule's OID, stored against the session. The field is readonly, so
		/// the same coupler instance lives as long as this object and only its OID changes, through
		/// SetOID in LoadData, the MappingRules setter and Undo. Its IsLoaded flag is what the lazy
		/// lookups test before resolving an instance.
		/// </summary>
		private readonly Coupler _fieldMappingRulesId = new Coupler();
		/// <summary>
		/// Cached rule instance, resolved from the coupler when first needed. It is null both when
		/// there is no rule and when a rule exists but has not been resolved yet, so code must look
		/// at the coupler, not only at this field, to tell the two cases apart.
		/// </summary>
		private CadImportMappingRule _fieldMappingRules;
		/// <summary>
		/// Tab and comma are the local defaults until LoadData overwrites them with the server's
		/// delimiters.
		/// </summary>
		private string _fieldFieldDelimiter = "\t";
		private string _fieldListDelimiter = ",";

		#endregion

		#region IDeserializationCallback Implementation

		/// <summary>
		/// Runs after the runtime has deserialized the object graph. The session is attached first
		/// because the next check reads _session, and cache registration and parent restoration
		/// both happen only after that.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Attaches the deserialized object to the session used for deserialization; this must
			// precede the _session check below.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				// Only resource objects are registered here, in the static part of the object
				// cache, keyed by the long OID. Other objects get no cache entry at this point.
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}
			// Parent links are restored last, once the object has a session and, for resources, a
			// cache entry.
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Proxy object constructor. If this object is a resource, you should use the constructor BillOfMaterialsFormat(ProxyArch.Session session) instead.
		/// </summary>
		/// <remarks>Only to use when connecting to one SPI adapter. If using more than one adapter, then use BillOfMaterialsFormat(ProxyArch.Session session).</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BillOfMaterialsFormat(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BillOfMaterialsFormat() : base()
		{
            // Creates a new server object in the session's temporary folder for this type and
            // loads the returned data. The transaction scope wraps the whole retry loop. Commit is
            // reached after a successful break or when the attempts are used up. A
            // non-communication exception leaves the using block by rethrowing before Commit.
            using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
            {
				// Attempt counter. It only changes inside the helper calls that receive it by
				// reference, so those helpers decide how many retries happen and when the loop
				// ends.
				int i = 0;
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the service is marked dead and no session initialization is in
						// progress, the alive check is forced first. The iteration then restarts
						// without touching the channel.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						// Server-side creation needs a parent folder. Without one, the temporary
						// folder registered for BillOfMaterialsFormat objects is used, addressed
						// by its long OID. It is looked up again on every attempt because it sits
						// inside the retried block.
						long nFolderHwObjectServerOID = SessionInstance.GetTempFolder(ObjectServerType.BillOfMaterialsFormat).OID_Long;
						// The server creates the object and returns its data. LoadData copies that
						// data into the fields, sets the OID and registers the instance in the
						// object cache.
						LoadData(GetChannel().CreateFromFolder_Long(nFolderHwObjectServerOID));
						// A completed call shows the service is reachable, so the alive flag is
						// set before leaving the loop.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException exc)
					{
						// Communication failures are passed to the shared helper together with the
						// counter. The loop tries again while the counter stays below the
						// session's maximum.
						ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException excSock)
					{
						// Socket errors get exactly the same treatment as communication
						// exceptions.
						ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
					}
					catch (Exception ex)
					{
						// Any other exception is logged and rethrown unchanged, which ends the
						// loop at once with no further attempts.
						Logger.DoLog(string.Format("BillOfMaterialsFormat(): Got exception!"), Logger.LogLevel.Error, ex);
						throw;
					}
				}
                // Reached only when the loop ends normally; exceptions rethrown above skip the
                // commit.
                transaction.Commit();
            }
		}

		/// <summary>
		/// Proxy object folder constructor.
		/// </summary>
		/// <param name="folder">Parent folder.</param>
		/// <remarks>Only to use when connecting to one SPI adapter. If using more than one adapter, then use BillOfMaterialsFormatProxyBiz.Folder folder, ProxyArch.Session session).</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BillOfMaterialsFormatProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BillOfMaterialsFormat(Folder folder)
            : base()
		{
            // Same retry pattern as the parameterless constructor, but the object is created in
            // the caller's folder instead of the temporary one.
            using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						// folder must be non-null, because its OID is read inside the try. A
						// NullReferenceException there falls to the general catch and is logged
						// and rethrown without retries.
						LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
						SessionInstance.IsServiceAlive = true;
						break;
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException excSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(string.Format("BillOfMaterialsFormat(ProxyBiz.Folder folder): Got exception!"), Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transaction.Commit();
            }
		}

		/// <summary>
		/// Proxy object constructor
		/// </summary>
		/// <param name="strName">Name of the hardware type</param>
		/// <param name="strUserText">User text for the new hardware type, also put into the CSV file</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BillOfMaterialsFormat(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BillOfMaterialsFormat(string strName, string strUserText)
			: base()
		{
            // Creates the object with a name and user text in the temporary folder for this type,
            // using the same retry and commit pattern.
            using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						long nFolderBomFormatOid = SessionInstance.GetTempFolder(ObjectServerType.BillOfMaterialsFormat).OID_Long;
						// Name and user text are handed to the server unchanged; nothing is
						// trimmed or checked on the client.
						LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nFolderBomFormatOid, strName, strUserText));
						SessionInstance.IsServiceAlive = true;
						break;
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException excSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(string.Format("BillOfMaterialsFormat(string strName,string strUserText): Got exception!"), Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transaction.Commit();
            }
		}

		/// <summary>
		/// Proxy object folder constructor
		/// </summary>
		/// <param name="folder"></param>
		/// <param name="strName">Name of the hardware type</param>
		/// <param name="strUserText">User text for the new hardware type, also put into the CSV file</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BillOfMaterialsFormat(Folder folder, string strName, string strUserText)
			: base()
		{
            // Folder, name and user text variant. Nothing is resolved locally: the folder's OID
            // and both strings go straight into the server call.
            using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						// The same creation call as the name and user text constructor, but with
						// the caller's folder as parent.
						LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
						SessionInstance.IsServiceAlive = true;
						break;
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException excSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(string.Format("BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!"), Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transaction.Commit();
            }
		}

		/// <summary>
		/// Proxy object folder constructor
		/// </summary>
		/// <param name="folder"></param>
		/// <param name="strName">Name of the hardware type</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BillOfMaterialsFormat(Folder folder, string strName)
			: base()
		{
            // Folder and name variant without user text; it uses the server's name-only creation
            // call.
            using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        // Name-only creation: the user text is left to the server's own handling.
                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException excSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(string.Format("BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName): Got exception!"), Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transaction.Commit();
            }
		}


		/// <summary>
		/// SiplacePRO Constructor for internal Use only
		/// </summary>
		/// <param name="session">The ProxyArch.Session object corresponding to the adapter to connect to.</param>
		public BillOfMaterialsFormat(SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
            // Session-bound counterpart of the parameterless constructor. The base class receives
            // the session explicitly, and the object is created in that session's temporary folder
            // for this type.
            using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
            {
				int i = 0;

				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						// The temporary folder belongs to the session given here, so objects
						// created through different sessions end up in their own adapters.
						long nFolderHwObjectServerOID = SessionInstance.GetTempFolder(ObjectServerType.BillOfMaterialsFormat).OID_Long;
						LoadData(GetChannel().CreateFromFolder_Long(nFolderHwObjectServerOID));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException excSock)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog(string.Format("BillOfMaterialsFormat(ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, ex);
						throw;
					}
				}
                transaction.Commit();
            }
		}

		/// <summary>
		/// Proxy object folder constructor for internal Use only
		/// </summary>
		/// <param name="folder">Parent folder.</param>
		/// <param name="session">The ProxyArch.Session object corresponding to the adapter to connect to.</param>
		public BillOfMaterialsFormat(Folder folder, Session session)
			: base( session)
		{
            // Session-bound version of the folder constructor. The folder's OID is read on every
            // attempt inside the try.
            using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
						LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
						SessionInstance.IsServiceAlive = true;
						break;
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException excSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(string.Format("BillOfMaterialsFormat(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transaction.Commit();
            }
		}

		/// <summary>
		/// Proxy object constructor for internal Use only
		/// </summary>
		/// <param name="strName">Name of the bom-format</param>
		/// <param name="strUserText">User text for the new hardware type, also put into the CSV file</param>
		/// <param name="session">The ProxyArch.Session object corresponding to the adapter to connect to.</param>
		public BillOfMaterialsFormat(string strName, string strUserText, Session session)
			: base(session)
		{
            // Session-bound creation with a name and user text in the session's temporary folder
            // for this type.
            using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
            {
				int i = 0;

				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						// Temporary-folder lookup for the given session, repeated on each attempt.
						long nFolderBomFromatOid = SessionInstance.GetTempFolder(ObjectServerType.BillOfMaterialsFormat).OID_Long;
						LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nFolderBomFromatOid, strName, strUserText));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException exc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException excSock)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog(string.Format("BillOfMaterialsFormat(string strName,string strUserText, ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, ex);
						throw;
					}
				}
                transaction.Commit();
            }
		}

		/// <summary>
		/// Proxy object folder constructor for internal Use only
		/// </summary>
		/// <param name="folder"></param>
		/// <param name="strName">Name of the hardware type</param>
		/// <param name="strUserText">User text for the new hardware type, also put into the CSV file</param>
		/// <param name="session">The ProxyArch.Session object corresponding to the adapter to connect to.</param>
		public BillOfMaterialsFormat(Folder folder, string strName, string strUserText, Session session)
			: base(session)
		{
            // Session-bound creation in a given folder with a name and user text.
            using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
						SessionInstance.IsServiceAlive = true;
						break;
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException excSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(string.Format("BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transaction.Commit();
            }
		}

		/// <summary>
		/// Proxy object folder constructor for internal Use only
		/// </summary>
		/// <param name="folder"></param>
		/// <param name="strName">Name of the hardware type</param>
		/// <param name="session">The ProxyArch.Session object corresponding to the adapter to connect to.</param>
		public BillOfMaterialsFormat(Folder folder, string strName, Session session)
			: base(session)
		{
            // Session-bound creation in a given folder with a name only.
            using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
            {
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException excSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(string.Format("BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                transaction.Commit();
            }
		}

		/// <summary>
		/// SiplacePRO Constructor for internal Use only
		/// </summary>
		internal BillOfMaterialsFormat(long nOid, Session session)
			: base( session)
		{
            // Wraps an existing server object. Its data is fetched by long OID through the
            // retrying Load. There is no transaction scope here, since nothing is created or
            // changed on the server.
            Load(nOid);
		}

		/// <summary>
		/// SiplacePRO Constructor for internal Use only
		/// </summary>
		internal BillOfMaterialsFormat(string strPath, Session session)
			: base(session)
		{
			// Fetches an existing object by its path through the retrying Load overload.
			Load(strPath);
		}

		/// <summary>
		/// SiplacePRO Constructor for internal Use only
		/// </summary>
		/// <param name="data">Business object</param>
		/// <param name="session">The ProxyArch.Session object corresponding to the adapter to connect to.</param>
		internal BillOfMaterialsFormat(SiplacePro.Contracts.Data.Business.Objects.BillOfMaterialsFormat data, Session session)
			: base(session)
		{
			// Builds the proxy from data that has already been received, so no server call is made
			// here.
			LoadData(data);
		}

		/// <summary>
		/// SiplacePRO Constructor for internal Use only
		/// </summary>
		/// <param name="data">Architecture object</param>
		/// <param name="session">The ProxyArch.Session object corresponding to the adapter to connect to.</param>
		internal BillOfMaterialsFormat(SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
			: base(session)
		{
			// The explicit cast throws InvalidCastException if data is another named-object type.
			// LoadDataFromBase, by contrast, ignores such mismatches.
			LoadData(( SiplacePro.Contracts.Data.Business.Objects.BillOfMaterialsFormat)data);
		
		}
		#endregion

		#region Assembly Methods

		/// <summary>
		/// Retrying fetch by OID used by the internal constructor. It has no transaction scope.
		/// After the last attempt it returns whether or not data was loaded.
		/// </summary>
		private void Load(long nOid)
		{
			int i = 0;
			while (i < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					// LoadNi_Long returns the data contract for the OID. LoadData copies it into
					// the fields and caches the instance.
					LoadData(GetChannel().LoadNi_Long(nOid));
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException excSock)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog(string.Format("BillOfMaterialsFormat.Load(int nOid): Got exception!"), Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Same as the OID overload, but the object is addressed by its path string.
		/// </summary>
		private void Load(string strPath)
		{
			int i = 0;
			while (i < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					// The path is passed to the server as given.
					LoadData(GetChannel().LoadNi(strPath));
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException excSock)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog(string.Format("BillOfMaterialsFormat.Load(string strPath): Got exception!"), Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}


		/// <summary>
		/// Override used by base-class code that only holds the generic data type. The as-cast
		/// turns any other type into null, and that case is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			SiplacePro.Contracts.Data.Business.Objects.BillOfMaterialsFormat d = data as SiplacePro.Contracts.Data.Business.Objects.BillOfMaterialsFormat;

			if (d != null)
			{
				LoadData(d);
			}
		}

		/// <summary>
		/// Copies a data contract into this proxy under LockObject, so two loads on the same object
		/// cannot interleave their field writes. The order is fixed: resolve the OID, set it, let
		/// the base load, register in the cache, copy the fields, then mark the object loaded.
		/// </summary>
		internal void LoadData(SiplacePro.Contracts.Data.Business.Objects.BillOfMaterialsFormat data)
		{
			lock (LockObject)
			{
				// data must be non-null, because its OID is read here before any other check.
				Logger.DoLog("Loading BillOfMaterialsFormat with OID: {0}", data.OID_Long);

				// don't load the data twice
				if (IsLoaded && IsResourceObject)
				{
					// A resource object that is already loaded is kept as it is. This also means
					// Reload and ReloadInitialize leave such objects unchanged.
					return;
				}

				// IsLoaded stays false while the fields are being replaced and is set back to true
				// only at the end. An exception in between leaves it false.
				IsLoaded = false;

				// A negative OID could mean that the OID has been changed in the base class 'ServerObjectBase'
				if (data.OID_Long < 0L
					&& SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// Example: data arriving with OID -7, while MapOids maps -7 to 1042, is loaded
					// as 1042. The data object itself is changed as well.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// The OID is set before base.LoadData and before the cache registration, which
				// keys the entry by OID_Long.
				SetOid(data.OID_Long);

				base.LoadData(data);

				// Registers this instance in the session's named-object cache under its OID,
				// before the fields below are copied.
				SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

				// Fields are copied as received and no defaults are applied, so a null string from
				// the server replaces the empty-string defaults.
				_fieldTreatConsecutiveDelimitersAsOne = data.TreatConsecutiveDelimitersAsOne;
				_fieldRefDesignatorColumnIndex = data.RefDesignatorColumnIndex;
				_fieldComponentColumnIndex = data.ComponentColumnIndex;
				_fieldComponentShapeColumnIndex = data.ComponentShapeColumnIndex;
				_fieldMappingColumnIndex = data.MappingColumnIndex;
				_fieldRefDesignatorRangeIndicator = data.RefDesignatorRangeIndicator;
				_fieldComponentNameRangeIndicator = data.ComponentNameRangeIndicator;
				_fieldComponentSourceFolder = data.ComponentSourceFolder;
				_fieldComponentTargetFolder = data.ComponentTargetFolder;
				_fieldComponentShapeSourceFolder = data.ComponentShapeSourceFolder;
				_fieldComponentShapeTargetFolder = data.ComponentShapeTargetFolder;
				_fieldFieldDelimiter = data.FieldDelimiter;
				_fieldListDelimiter = data.ListDelimiter;
				// Only the mapping rule's OID arrives with the data; the coupler stores it against
				// this session.
				_fieldMappingRulesId.SetOID(data.MappingRules_Long, SessionInstance);
				_fieldMappingRules = null; // Null since we don't have instance but Id. Class Flag IsLoaded can be left true since it's controlled by Oid.

				// The object type is set explicitly after the base data has been applied.
				UpdateObjectType(ObjectType.BillOfMaterialsFormat);

				// The extension hook receives the same data after all fields are set and before
				// IsLoaded becomes true.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		/// <summary>
		/// Single-shot reload with no alive check and no retries. Any failure, communication errors
		/// included, is logged and rethrown.
		/// </summary>
		internal override void ReloadInitialize()
		{
            try
            {
                // Fetches fresh data by this object's current OID.
                SiplacePro.Contracts.Data.Business.Objects.BillOfMaterialsFormat data = GetChannel().LoadNi_Long(OID_Long);
                LoadData(data);
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception ex)
            {
                Logger.DoLog(string.Format("BillOfMaterialsFormat.ReloadInitialize(): Got exception!"), Logger.LogLevel.Error, ex);
                throw;
            }
		}

		/// <summary>
		/// This method is used to reload an object from the server. Normally this
		/// is done automatically by the framework, but special situations can
		/// arise where it is necessary to call this method directly.
		/// </summary>
		public override void Reload()
		{
			// Retrying version of ReloadInitialize. Because LoadData returns early for loaded
			// resource objects, a reload has no visible effect on them.
			int i = 0;
			while (i < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					// The current OID addresses the server object; the returned data goes through
					// the same LoadData path as construction.
					SiplacePro.Contracts.Data.Business.Objects.BillOfMaterialsFormat data = GetChannel().LoadNi_Long(OID_Long);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException excSock)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog(string.Format("BillOfMaterialsFormat.Reload(): Got exception!"), Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Returns true if the files read on import of the CAD-data contain "empty" entries.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[Documentation("Treat consecutive delimiters as one.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool TreatConsecutiveDelimitersAsOne
		{
			// Returns the cached flag without a server round trip.
			get { return _fieldTreatConsecutiveDelimitersAsOne ; }
			set
			{
				// Skips the transaction and the server call when the value is unchanged, so an
				// assignment that changes nothing creates no rollback entry.
				if (_fieldTreatConsecutiveDelimitersAsOne.Equals(value))
					return ;

                // The server write and the rollback record happen inside one transaction scope,
                // committed after the loop.
                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// Order matters: the server is written first, then the old value is
							// recorded, then the cached field changes. If the server call throws,
							// neither the record nor the field is touched.
							GetChannel().set_TreatConsecutiveDelimitersAsOne_Long(OID_Long, value);
							// The previous value is recorded under this property's id so that
							// IUndo.Undo can restore it. It has to be read before the assignment
							// on the next line.
							RollbackManager.Set(_fieldTreatConsecutiveDelimitersAsOne, PropertyId.BillOfMaterialsFormat_TreatConsecutiveDelimitersAsOne, this);
							_fieldTreatConsecutiveDelimitersAsOne = value;
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:bool TreatConsecutiveDelimitersAsOne: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// Index of the column of the reference designator
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Index of the column of the reference designator")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int RefDesignatorColumnIndex
		{
			// Cached column index; changes made on the server by others arrive through
			// ProcessUpdateNotification.
			get { return _fieldRefDesignatorColumnIndex ; }
			set
			{
				// Same unchanged-value shortcut; for ints Equals compares by value.
				if (_fieldRefDesignatorColumnIndex.Equals(value))
					return ;

                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// Written to the server before the old index is recorded and the field
							// is updated.
							GetChannel().set_RefDesignatorColumnIndex_Long(OID_Long, value);
							RollbackManager.Set(_fieldRefDesignatorColumnIndex, PropertyId.BillOfMaterialsFormat_RefDesignatorColumnIndex, this);
							_fieldRefDesignatorColumnIndex = value;
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:int RefDesignatorColumnIndex: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// Index of the column, which contains the component name.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Index of the column, which contains the component name.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int ComponentColumnIndex
		{
			// Returns the cached index of the component column.
			get { return _fieldComponentColumnIndex ; }
			set
			{
				// Equal values return before any transaction is opened.
				if (_fieldComponentColumnIndex.Equals(value))
					return ;

                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// Server first, then rollback record, then local field, as in the
							// other setters.
							GetChannel().set_ComponentColumnIndex_Long(OID_Long, value);
							RollbackManager.Set(_fieldComponentColumnIndex, PropertyId.BillOfMaterialsFormat_ComponentColumnIndex, this);
							_fieldComponentColumnIndex = value;
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:int ComponentColumnIndex: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// Index of the column, which contains the component shape name.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Index of the column, which contains the component shape name.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int ComponentShapeColumnIndex
		{
			// Returns the cached index of the component shape column.
			get { return _fieldComponentShapeColumnIndex ; }
			set
			{
				if (_fieldComponentShapeColumnIndex.Equals(value))
					return ;

                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// The new shape column index is sent, then the old one is recorded
							// under its own property id.
							GetChannel().set_ComponentShapeColumnIndex_Long(OID_Long, value);
							RollbackManager.Set(_fieldComponentShapeColumnIndex, PropertyId.BillOfMaterialsFormat_ComponentShapeColumnIndex, this);
							_fieldComponentShapeColumnIndex = value;
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:int ComponentShapeColumnIndex: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// Index of the column, which contains the component shape mapping information.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("Index of the column, which contains the component shape mapping information.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int MappingColumnIndex
		{
			// Returns the cached index of the mapping column.
			get { return _fieldMappingColumnIndex ; }
			set
			{
				if (_fieldMappingColumnIndex.Equals(value))
					return ;

                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// Same write, record and assign sequence for the mapping column index.
							GetChannel().set_MappingColumnIndex_Long(OID_Long, value);
							RollbackManager.Set(_fieldMappingColumnIndex, PropertyId.BillOfMaterialsFormat_MappingColumnIndex, this);
							_fieldMappingColumnIndex = value;
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:int MappingColumnIndex: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// Contains the string which is used as reference designator range indicator.
		/// </summary>
		[RangeValue(50)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation("Contains the string which is used as reference designator range indicator.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string RefDesignatorRangeIndicator
		{
			// Returns the cached range indicator string.
			get { return _fieldRefDesignatorRangeIndicator ; }
			set
			{
				// string.Equals is an ordinal, case-sensitive comparison, so values differing only
				// in case count as changes and reach the server. A null value never equals the
				// field and is sent as well.
				if (_fieldRefDesignatorRangeIndicator.Equals(value))
					return ;

                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// The indicator string is sent as given; the client does not check its
							// length.
							GetChannel().set_RefDesignatorRangeIndicator_Long(OID_Long, value);
							RollbackManager.Set(_fieldRefDesignatorRangeIndicator, PropertyId.BillOfMaterialsFormat_RefDesignatorRangeIndicator, this);
							_fieldRefDesignatorRangeIndicator = value;
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:string RefDesignatorRangeIndicator: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// Contains the string, which is used as component name range indicator.
		/// </summary>
		[RangeValue(50)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation("Contains the string, which is used as component name range indicator.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string ComponentNameRangeIndicator
		{
			// Returns the cached component-name range indicator.
			get { return _fieldComponentNameRangeIndicator ; }
			set
			{
				if (_fieldComponentNameRangeIndicator.Equals(value))
					return ;

                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// Server write, rollback record and local assignment, in that order.
							GetChannel().set_ComponentNameRangeIndicator_Long(OID_Long, value);
							RollbackManager.Set(_fieldComponentNameRangeIndicator, PropertyId.BillOfMaterialsFormat_ComponentNameRangeIndicator, this);
							_fieldComponentNameRangeIndicator = value;
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:string ComponentNameRangeIndicator: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// SIPLACE Pro folder, where the existing components for the mapping are located.
		/// </summary>
		[RangeValue(1385)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation("SIPLACE Pro folder, where the existing components for the mapping are located.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string ComponentSourceFolder
		{
			// Returns the cached source folder path.
			get { return _fieldComponentSourceFolder ; }
			set
			{
				// Ordinal comparison, so a path differing only in case is still sent to the
				// server.
				if (_fieldComponentSourceFolder.Equals(value))
					return ;

                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// The path string is stored as given; no folder lookup or existence
							// check is made on the client.
							GetChannel().set_ComponentSourceFolder_Long(OID_Long, value);
							RollbackManager.Set(_fieldComponentSourceFolder, PropertyId.BillOfMaterialsFormat_ComponentSourceFolder, this);
							_fieldComponentSourceFolder = value;
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:string ComponentSourceFolder: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// SIPLACE Pro folder, where the created components should be written to.
		/// </summary>
		[RangeValue(1385)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation("SIPLACE Pro folder, where the created components should be written to.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string ComponentTargetFolder
		{
			// Returns the cached target folder path for created components.
			get { return _fieldComponentTargetFolder ; }
			set
			{
				if (_fieldComponentTargetFolder.Equals(value))
					return ;

                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// Same write-then-record sequence; the local path changes only after
							// the server accepted it.
							GetChannel().set_ComponentTargetFolder_Long(OID_Long, value);
							RollbackManager.Set(_fieldComponentTargetFolder, PropertyId.BillOfMaterialsFormat_ComponentTargetFolder, this);
							_fieldComponentTargetFolder = value;
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:string ComponentTargetFolder: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// SIPLACE Pro folder, where the component shapes are located, which are used during import.
		/// </summary>
		[RangeValue(1385)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation("SIPLACE Pro folder, where the component shapes are located, which are used during import.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string ComponentShapeSourceFolder
		{
			// Returns the cached source folder path for component shapes.
			get { return _fieldComponentShapeSourceFolder ; }
			set
			{
				if (_fieldComponentShapeSourceFolder.Equals(value))
					return ;

                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// Sent to the server before the old path is recorded for rollback.
							GetChannel().set_ComponentShapeSourceFolder_Long(OID_Long, value);
							RollbackManager.Set(_fieldComponentShapeSourceFolder, PropertyId.BillOfMaterialsFormat_ComponentShapeSourceFolder, this);
							_fieldComponentShapeSourceFolder = value;
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:string ComponentShapeSourceFolder: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// SIPLACE Pro folder, where the created component shapes should be written to.
		/// </summary>
		[RangeValue(1385)]
		[System.ComponentModel.DefaultValue("")]
		[Documentation("SIPLACE Pro folder, where the created component shapes should be written to.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string ComponentShapeTargetFolder
		{
			// Returns the cached target folder path for created component shapes.
			get { return _fieldComponentShapeTargetFolder ; }
			set
			{
				if (_fieldComponentShapeTargetFolder.Equals(value))
					return ;

                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// Same write, record and assign sequence as the other folder
							// properties.
							GetChannel().set_ComponentShapeTargetFolder_Long(OID_Long, value);
							RollbackManager.Set(_fieldComponentShapeTargetFolder, PropertyId.BillOfMaterialsFormat_ComponentShapeTargetFolder, this);
							_fieldComponentShapeTargetFolder = value;
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:string ComponentShapeTargetFolder: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// Coupler to a CAD import mapping rules object, which describes how the CAD data is mapped to components and component shapes in SIPLACE Pro.
		/// </summary>
		[Documentation("Coupler to a CAD import mapping rules object, which describes how the CAD data is mapped to components and component shapes in SIPLACE Pro.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",
		"Siemens.SiplacePro.Framework")]
		[System.ComponentModel.DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public CadImportMappingRule MappingRules
		{
			get
			{
				try
				{
					// Lazy resolution: an instance is fetched or created only when nothing is
					// cached but the coupler holds an OID. With no rule, the getter returns the
					// null field without resolving anything.
					if (_fieldMappingRules == null && _fieldMappingRulesId.IsLoaded)
					{
						_fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);
					}
					return _fieldMappingRules;
				}
				catch (Exception ex)
				{
					// Resolution failures are logged and rethrown to the caller of the getter.
					Logger.DoLog(string.Format("BillOfMaterialsFormat:ProxyBiz.CadImportMappingRule MappingRules: Got exception!"), Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
				// There are two cases where nothing is done: the cached instance equals the new
				// value, or the coupler holds no rule and null is assigned. When a rule OID exists
				// but no instance is cached yet, even assigning the same rule goes through to the
				// server.
				if ((_fieldMappingRules != null && _fieldMappingRules.Equals(value)) 
					|| (!_fieldMappingRulesId.IsLoaded && value == null))
					return ;

                // The new value's session is checked before the transaction opens. This happens
                // even for null and before any server call.
                ValidateObjectSessionInstances(value);

                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							if (value != null)
							{
								// A non-null rule is linked by its long OID through the Ref
								// setter, and then the coupler is pointed at the same OID.
								GetChannel().set_MappingRulesRef_Long(OID_Long, value.OID_Long);
								_fieldMappingRulesId.SetOID(value.OID_Long, SessionInstance);
								// The cached instance, not the OID, is recorded for rollback; Undo
								// later derives the coupler OID from that instance.
								RollbackManager.Set(_fieldMappingRules, PropertyId.BillOfMaterialsFormat_MappingRulesRef, this);
								_fieldMappingRules = value;
							}
							else
							{
								// Clearing uses a different channel call with null, and the
								// coupler is reset to OID 0.
								GetChannel().set_MappingRules_Long(OID_Long, null);
								_fieldMappingRulesId.SetOID(0, SessionInstance);
								RollbackManager.Set(_fieldMappingRules, PropertyId.BillOfMaterialsFormat_MappingRulesRef, this);
								_fieldMappingRules = null;
							}

							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:ProxyBiz.CadImportMappingRule MappingRules: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// Delimiter of a field
		/// </summary>
		[RangeValue(50)]
		[System.ComponentModel.DefaultValue("\t")]
		[Documentation("Delimiter of a field")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string FieldDelimiter
		{
			// Returns the cached field delimiter, which is tab until LoadData supplies the
			// server's value.
			get { return _fieldFieldDelimiter ; }
			set
			{
				// Ordinal comparison; any differing string, including null, is sent to the server.
				if (_fieldFieldDelimiter.Equals(value))
					return ;

                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// The delimiter string is sent as given, with no length or content
							// check on the client.
							GetChannel().set_FieldDelimiter_Long(OID_Long, value);
							RollbackManager.Set(_fieldFieldDelimiter, PropertyId.BillOfMaterialsFormat_FieldDelimiter, this);
							_fieldFieldDelimiter = value;
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:string FieldDelimiter: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// Delimiter of a list
		/// </summary>
		[RangeValue(50)]
		[System.ComponentModel.DefaultValue(",")]
		[Documentation("Delimiter of a list")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string ListDelimiter
		{
			// Returns the cached list delimiter, which is a comma until LoadData supplies the
			// server's value.
			get { return _fieldListDelimiter ; }
			set
			{
				if (_fieldListDelimiter.Equals(value))
					return ;

                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// Server write, rollback record and local assignment, as in the other
							// primitive setters.
							GetChannel().set_ListDelimiter_Long(OID_Long, value);
							RollbackManager.Set(_fieldListDelimiter, PropertyId.BillOfMaterialsFormat_ListDelimiter, this);
							_fieldListDelimiter = value;
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:string ListDelimiter: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// UseDashAsComponentNameRangeDesignator
		/// </summary>
		[Model(false)]
		public bool UseDashAsComponentNameRangeDesignator
        {
			get
			{
				// This property has no cached field, so every read asks the server. If the
				// attempts run out without a successful call, the false default is returned.
				bool retVal = false;

                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
						// The value is read from the server by this object's OID on each access.
						retVal = GetChannel().get_UseDashAsComponentNameRangeDesignator_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						break; 
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException excSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(string.Format("BillOfMaterialsFormat:bool UseDashAsComponentNameRangeDesignator: Got exception!"), Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return retVal;
			}
			set
			{
                // The setter has no unchanged-value check and records nothing with the rollback
                // manager. Changes made through it are therefore not restored by IUndo.Undo, and
                // the notification handler has no case for it.
                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// Only the server is updated; there is no local field to assign.
							GetChannel().set_UseDashAsComponentNameRangeDesignator_Long(OID_Long, value);
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:bool UseDashAsComponentNameRangeDesignator: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// UseTwoDotsAsComponentNameRangeDesignator
		/// </summary>
		[Model(false)]
		public bool UseTwoDotsAsComponentNameRangeDesignator
        {
			get
			{
				// Read straight from the server on every access, like the dash variant. The false
				// default is returned when no attempt succeeds.
				bool retVal = false;

                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
						// Server read by OID; nothing is cached between calls.
						retVal = GetChannel().get_UseTwoDotsAsComponentNameRangeDesignator_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						break; 
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException excSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(string.Format("BillOfMaterialsFormat:bool UseTwoDotsAsComponentNameRangeDesignator: Got exception!"), Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return retVal;
			}
			set
			{
                // Every assignment, even of the current value, opens a transaction and calls the
                // server.
                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							// No rollback record is written for this flag.
							GetChannel().set_UseTwoDotsAsComponentNameRangeDesignator_Long(OID_Long, value);
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:bool UseTwoDotsAsComponentNameRangeDesignator: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// UseDashAsRefDesignatorRangeDesignator
		/// </summary>
		[Model(false)]
		public bool UseDashAsRefDesignatorRangeDesignator
        {
			get
			{
				// Server-only flag for the reference designator range; false is returned if every
				// attempt fails to reach the server.
				bool retVal = false;

                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
						// Fetched fresh on each read.
						retVal = GetChannel().get_UseDashAsRefDesignatorRangeDesignator_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						break; 
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException excSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(string.Format("BillOfMaterialsFormat:bool UseDashAsRefDesignatorRangeDesignator: Got exception!"), Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return retVal;
			}
			set
			{
                // No equality shortcut and no rollback entry; each assignment is a server call
                // inside a transaction.
                using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_UseDashAsRefDesignatorRangeDesignator_Long(OID_Long, value);
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:bool UseDashAsRefDesignatorRangeDesignator: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		/// <summary>
		/// UseTwoDotsAsRefDesignatorRangeDesignator
		/// </summary>
		[Model(false)]
		public bool UseTwoDotsAsRefDesignatorRangeDesignator
        {
			get
			{
				// Server-only flag like the others in this group; the read is retried under the
				// same rules.
				bool retVal = false;

                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }
						// No local copy is kept, so two reads can return different values if the
						// server changes in between.
						retVal = GetChannel().get_UseTwoDotsAsRefDesignatorRangeDesignator_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						break; 
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException excSock)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog(string.Format("BillOfMaterialsFormat:bool UseTwoDotsAsRefDesignatorRangeDesignator: Got exception!"), Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                return retVal;
			}
			set
			{
				// Each assignment sends the value to the server and commits; Undo does not cover
				// this flag.
				using (Objects.TransactionScope transaction = new Objects.TransactionScope(SessionInstance))
                {
                    int i = 0;
                    while (i < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							GetChannel().set_UseTwoDotsAsRefDesignatorRangeDesignator_Long(OID_Long, value);
							SessionInstance.IsServiceAlive = true;
							break;
                        }
                        catch (System.ServiceModel.CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException excSock)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, excSock, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(string.Format("BillOfMaterialsFormat:bool UseTwoDotsAsRefDesignatorRangeDesignator: Got exception!"), Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    transaction.Commit();
                }
			}
		}

		#endregion

		#region Access To Transaction Channel

		/// <summary>
		/// A channel is requested from the session manager by interface name for this object's
		/// session on every call, including each retry iteration.
		/// </summary>
		private IBillOfMaterialsFormat GetChannel()
		{
			return SessionManager.GetChannel<IBillOfMaterialsFormat>("IBillOfMaterialsFormat", SessionInstance);
		}
		
		#endregion

		#region ProxyObject Interface Implementation

		/// <summary>
		/// Exposes the same channel as the proxy object, typed as object.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		
		#endregion

		#region Processing of Notifications
		/// <summary>
		/// Create notifications carry nothing this class stores, so they are handed to the custom
		/// hook.
		/// </summary>
		internal override void ProcessCreateNotification(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			int hwObjectTypeValue = notificationCreate.AID_Int;

			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Whether a deleted sub-object concerns this object is decided entirely by the custom
		/// hook, and its result is returned.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies server-side changes to the cached fields without calling the server and without
		/// recording rollback entries. Each packet is matched by its integer property id. NewValue
		/// must be boxed as exactly the type the cast expects, or InvalidCastException is thrown
		/// and the remaining packets are not processed.
		/// </summary>
		internal override void ProcessUpdateNotification(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// The packet version is passed along so the update helper can compare it against
				// the property's known version.
				Int32 nVersion = packet.Version;

				switch ((SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int))
				{
					case SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_TreatConsecutiveDelimitersAsOne:
						SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_TreatConsecutiveDelimitersAsOne, nVersion, ref _fieldTreatConsecutiveDelimitersAsOne, (bool)packet.NewValue);
						break;
					case SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_RefDesignatorColumnIndex:
						SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_RefDesignatorColumnIndex, nVersion, ref _fieldRefDesignatorColumnIndex, (Int32)packet.NewValue);
						break;
					case SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_ComponentColumnIndex:
						SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_ComponentColumnIndex, nVersion, ref _fieldComponentColumnIndex, (Int32)packet.NewValue);
						break;
					case SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_ComponentShapeColumnIndex:
						SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_ComponentShapeColumnIndex, nVersion, ref _fieldComponentShapeColumnIndex, (Int32)packet.NewValue);
						break;
					case SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_MappingColumnIndex:
						SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_MappingColumnIndex, nVersion, ref _fieldMappingColumnIndex, (Int32)packet.NewValue);
						break;
						case SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_RefDesignatorRangeIndicator:
						SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_RefDesignatorRangeIndicator, nVersion, ref _fieldRefDesignatorRangeIndicator, (string)packet.NewValue);
						break;
					case SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_ComponentNameRangeIndicator:
						SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_ComponentNameRangeIndicator, nVersion, ref _fieldComponentNameRangeIndicator, (string)packet.NewValue);
						break;
					case SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_ComponentSourceFolder:
						SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_ComponentSourceFolder, nVersion, ref _fieldComponentSourceFolder, (string)packet.NewValue);
						break;
					case SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_ComponentTargetFolder:
						SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_ComponentTargetFolder, nVersion, ref _fieldComponentTargetFolder, (string)packet.NewValue);
						break;
					case SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_ComponentShapeSourceFolder:
						SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_ComponentShapeSourceFolder, nVersion, ref _fieldComponentShapeSourceFolder, (string)packet.NewValue);
						break;
					case SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_ComponentShapeTargetFolder:
						SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_ComponentShapeTargetFolder, nVersion, ref _fieldComponentShapeTargetFolder, (string)packet.NewValue);
						break;
					case SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_MappingRulesRef:
						// The mapping rule arrives as an Int64 OID, so both the cached instance
						// and the coupler are handed to the reference variant of the update
						// helper.
						SetVersionAndUpdateReference(SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_MappingRulesRef, nVersion, ref _fieldMappingRules, _fieldMappingRulesId, (Int64)packet.NewValue);
						break;
					case SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_FieldDelimiter:
						SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_FieldDelimiter, nVersion, ref _fieldFieldDelimiter, (string)packet.NewValue);
						break;
					case SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_ListDelimiter:
						SetVersionAndUpdate(SiplacePro.Proxy.Types.PropertyId.BillOfMaterialsFormat_ListDelimiter, nVersion, ref _fieldListDelimiter, (string)packet.NewValue);
						break;

					default:
						// Property ids not listed here go to the custom hook, which can handle
						// properties defined elsewhere.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		#endregion

		#region Tree Navigation
        /// <summary>
        /// Used to find an object relative to this object in the framework tree.
        /// The tree is only traversed one step in the down direction.
        /// </summary>
        /// <param name="nOid">OID of the object to look for. (Version 1.3 - changed from 'int' to 'long')</param>
        /// <returns>ProxyBiz.IObject interface for the object if found else Nothing</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long and calls the long version; every int value fits.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Searches one level only, this object or its direct sub-objects, through
        /// InternalFindObject. The finally block logs the outcome on every exit. After an exception
        /// retVal is still null, so the log reports that nothing was found.
        /// </summary>
        public override IObject FindObject(long nOid)
		{
			IObject retVal = null;

			if (Logger.IsDebugEnabled)
			{
				// Only the start message is gated by the debug check; the result messages in
				// finally are always logged.
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}

			try
			{
				retVal = InternalFindObject(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog(string.Format("BillOfMaterialsFormat.FindObject(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
				}
			}
		}

		/// <summary>
        /// Used to find an object relative to this object in the framework tree.
        /// The complete tree is searched until the first object is encountered
        /// </summary>
        /// <param name="nOid">OID of the object to look for. (Version 1.3 - changed from 'int' to 'long')</param>
        /// <returns>ProxyBiz.IObject interface for the object if found else Nothing</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens to long and delegates.
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Deep variant that delegates to InternalFindObjectDeep, which may create the mapping-rule
        /// instance while it searches.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
		{
			IObject retVal = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}

			try
			{
				retVal = InternalFindObjectDeep(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog(string.Format("BillOfMaterialsFormat.FindObjectDeep(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
				}
			}
		}

		/// <summary>
		/// This is part of the undocumented recursive interface to the architecture
		/// It is used to get all child Objects with attribute IsServerObject = true
		/// used in the Framework - so don't delete or modify this method
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			// The dictionary is required up front because both the traversal and the finally log
			// use it.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}

			try
			{
				// The traversal adds to the caller's dictionary in place; nothing is returned.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception ex)
			{
				Logger.DoLog(string.Format("BillOfMaterialsFormat.GetChildServerObjects(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count covers the whole dictionary, including entries that were there before
				// the call.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
			}
		}

		/// <summary>
		/// This is part of the undocumented recursive interface to the architecture
		/// It is used to get all child SubObjects
		/// used in the Framework - so don't delete or modify this method
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Null is rejected before the traversal, and the list is filled in place.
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
				Logger.DoLog(string.Format("BillOfMaterialsFormat.GetChildSubObjects(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This is part of the undocumented recursive interface to the architecture
		/// It is used to find an object with attribute IsServerObject = true
		/// used in the Framework - so don't delete or modify this method
		/// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens to long and delegates.
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Looks up a server object by OID, logging the result type or a miss in the finally block.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
		{
			IObject retVal = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}

			try
			{
				retVal = InternalFindServerObject(nServerObjectId);
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog(string.Format("BillOfMaterialsFormat.FindServerObject(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, ToString());
				}
				else
				{
					Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
				}
			}
		}

		/// <summary>
		/// This is part of the undocumented recursive interface to the architecture
		/// It is used to implement the Delete method
		/// used in the Framework - so don't delete or modify this method
		/// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens to long and delegates.
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// The finally block logs the result even when an exception escapes, and in that case it
        /// logs false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
		{
			bool retVal = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}

			try
			{
				retVal = InternalIsReferencedInHierarchy(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog(string.Format("BillOfMaterialsFormat.IsReferencedInHierarchy(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, ToString());
			}
		}
		#endregion

		#region IUndo Interface Implementation
		/// <summary>
		/// Swap-based undo. Only the first property entry of the operation is used. The field takes
		/// the recorded value, and the value it held is written back into the entry, so applying
		/// the same operation again reverses the undo. Example: with the ref designator column at 5
		/// and a recorded 2, undo sets the field to 2 and leaves 5 in the entry.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty op = operation[0];
			PropertyId propertyId = op.Id;
			object value = op.Value;

			switch (propertyId)
			{
				case PropertyId.BillOfMaterialsFormat_TreatConsecutiveDelimitersAsOne:
					// Only the local field changes in these cases; the server is not called.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTreatConsecutiveDelimitersAsOne + "] Orig Value = [" + value + "].", "Undo");
					var objTreatConsecutiveDelimitersAsOne = _fieldTreatConsecutiveDelimitersAsOne;
					// Unboxing requires the recorded value to be a bool; other types throw
					// InvalidCastException.
					_fieldTreatConsecutiveDelimitersAsOne = (bool)value;
					value = objTreatConsecutiveDelimitersAsOne;
					break;
				case PropertyId.BillOfMaterialsFormat_RefDesignatorColumnIndex:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRefDesignatorColumnIndex + "] Orig Value = [" + value + "].", "Undo");
					var objRefDesignatorColumnIndex = _fieldRefDesignatorColumnIndex;
					_fieldRefDesignatorColumnIndex = (int)value;
					value = objRefDesignatorColumnIndex;
					break;
				case PropertyId.BillOfMaterialsFormat_ComponentColumnIndex:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentColumnIndex + "] Orig Value = [" + value + "].", "Undo");
					var objComponentColumnIndex = _fieldComponentColumnIndex;
					_fieldComponentColumnIndex = (int)value;
					value = objComponentColumnIndex;
					break;
				case PropertyId.BillOfMaterialsFormat_ComponentShapeColumnIndex:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentShapeColumnIndex + "] Orig Value = [" + value + "].", "Undo");
					var objComponentShapeColumnIndex = _fieldComponentShapeColumnIndex;
					_fieldComponentShapeColumnIndex = (int)value;
					value = objComponentShapeColumnIndex;
					break;
				case PropertyId.BillOfMaterialsFormat_MappingColumnIndex:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMappingColumnIndex + "] Orig Value = [" + value + "].", "Undo");
					var objMappingColumnIndex = _fieldMappingColumnIndex;
					_fieldMappingColumnIndex = (int)value;
					value = objMappingColumnIndex;
					break;
				case PropertyId.BillOfMaterialsFormat_RefDesignatorRangeIndicator:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRefDesignatorRangeIndicator + "] Orig Value = [" + value + "].", "Undo");
					var objRefDesignatorRangeIndicator = _fieldRefDesignatorRangeIndicator;
					_fieldRefDesignatorRangeIndicator = (string)value;
					value = objRefDesignatorRangeIndicator;
					break;
				case PropertyId.BillOfMaterialsFormat_ComponentNameRangeIndicator:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentNameRangeIndicator + "] Orig Value = [" + value + "].", "Undo");
					var objComponentNameRangeIndicator = _fieldComponentNameRangeIndicator;
					_fieldComponentNameRangeIndicator = (string)value;
					value = objComponentNameRangeIndicator;
					break;
				case PropertyId.BillOfMaterialsFormat_ComponentSourceFolder:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentSourceFolder + "] Orig Value = [" + value + "].", "Undo");
					var objComponentSourceFolder = _fieldComponentSourceFolder;
					_fieldComponentSourceFolder = (string)value;
					value = objComponentSourceFolder;
					break;
				case PropertyId.BillOfMaterialsFormat_ComponentTargetFolder:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentTargetFolder + "] Orig Value = [" + value + "].", "Undo");
					var objComponentTargetFolder = _fieldComponentTargetFolder;
					_fieldComponentTargetFolder = (string)value;
					value = objComponentTargetFolder;
					break;
				case PropertyId.BillOfMaterialsFormat_ComponentShapeSourceFolder:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentShapeSourceFolder + "] Orig Value = [" + value + "].", "Undo");
					var objComponentShapeSourceFolder = _fieldComponentShapeSourceFolder;
					_fieldComponentShapeSourceFolder = (string)value;
					value = objComponentShapeSourceFolder;
					break;
				case PropertyId.BillOfMaterialsFormat_ComponentShapeTargetFolder:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentShapeTargetFolder + "] Orig Value = [" + value + "].", "Undo");
					var objComponentShapeTargetFolder = _fieldComponentShapeTargetFolder;
					_fieldComponentShapeTargetFolder = (string)value;
					value = objComponentShapeTargetFolder;
					break;
				case PropertyId.BillOfMaterialsFormat_MappingRulesRef:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMappingRules + "] Orig Value = [" + value + "].", "Undo");
					var objMappingRules = _fieldMappingRules;
					// The recorded value is cast to CadImportMappingRule; a null record clears the
					// link.
					_fieldMappingRules = (CadImportMappingRule)value;
					if (_fieldMappingRules != null)
					{
						// The coupler is kept in step with the restored instance, so the lazy
						// lookups and the server-object search see the same rule.
						_fieldMappingRulesId.SetOID(_fieldMappingRules.OID_Long, SessionInstance);
					}
					else
					{
						_fieldMappingRulesId.SetOID(0, SessionInstance);
					}
					value = objMappingRules;
					break;
				case PropertyId.BillOfMaterialsFormat_FieldDelimiter:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFieldDelimiter + "] Orig Value = [" + value + "].", "Undo");
					var objFieldDelimiter = _fieldFieldDelimiter;
					_fieldFieldDelimiter = (string)value;
					value = objFieldDelimiter;
					break;
				case PropertyId.BillOfMaterialsFormat_ListDelimiter:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldListDelimiter + "] Orig Value = [" + value + "].", "Undo");
					var objListDelimiter = _fieldListDelimiter;
					_fieldListDelimiter = (string)value;
					value = objListDelimiter;
					break;

				default:
					// Unknown property ids go to the custom undo hook, and whatever it returns is
					// stored back into the entry.
					value = OnCustomUndo(propertyId, value);
					break;
			}
			// Writing the swapped value back into the entry is what lets the operation be replayed
			// for redo.
			op.Value = value;
		}
		#endregion

		#region Internal Methods to find objects
        /// <summary>
        /// Searches through all sub-objects and finds the child with the supplied OID
        /// </summary>
        /// <param name="nOid">The OID of the object we are searching for</param>
        /// <returns>ProxyBiz.IObject if found, otherwise Nothing</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens to long and delegates.
            return InternalFindObject((long)nOid);
        }
        public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// A match on this object's own OID is returned before any sub-object is searched.
				if (OID_Long == nOid)
				{
					return this;
				}

				// This method does not check the mapping-rule link itself; only the sub-object
				// search runs.
				return InternalFindSubObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog(string.Format("BillOfMaterialsFormat.InternalFindObject(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
        /// Searches through the complete object hierarchy and finds the object with the id supplied.
        /// </summary>
        /// <param name="nOid">The OID of the object we are searching for</param>
        /// <returns>A ProxyFBiz.IObject if found, otherwise Nothing</returns>
        /// 
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens to long and delegates.
            return InternalFindObjectDeep((long)nOid);
        }
        public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject retVal = null;

				// return this object if matches OID
				if (OID_Long == nOid)
				{
					return this;
				}

				// try to find object in MappingRules link object
				if (_fieldMappingRules == null && _fieldMappingRulesId.IsLoaded)
				{
					_fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);
				}
				if (_fieldMappingRules != null)
				{
					if (_fieldMappingRules.OID_Long == nOid)
					{
						return _fieldMappingRules;
					}
					else
					{
						// Descends into the mapping rule's own hierarchy before the extension hook
						// is asked.
						retVal = _fieldMappingRules.InternalFindObjectDeep(nOid);
						if (retVal != null)
						{
							return retVal;
						}
					}
				}

				// try to find object in other hierarchy elements
				retVal = OnInternalFindObjectDeep(nOid);

				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog(string.Format("BillOfMaterialsFormat.InternalFindObjectDeep(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
		}


		/// <summary>
        /// Helper to implement FindServerObject
        /// this is possible because of the trick to store parent server
        /// objects as attributes with IsReference = true before
        /// traversing the object hierarchy
        /// </summary>
		/// <param name="nServerObjectId">The OID of the object we are searching for</param>
		/// <returns>ProxyBiz.IObject if found, otherwise Nothing</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens to long and delegates.
            return InternalFindServerObject((long)nServerObjectId);
        }
        public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				if (OID_Long == nServerObjectId)
				{
					return this;
				}

				// The coupler's OID is compared first, so a match is found without resolving
				// anything. The instance is created only when it is the one being returned.
				if (_fieldMappingRulesId.IsLoaded && _fieldMappingRulesId.OID == nServerObjectId)
				{
					if (_fieldMappingRules == null)
					{
						_fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldMappingRules.ObjectType);
					return _fieldMappingRules;
				}

				// With no match on this object or its rule link, the hook decides.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog(string.Format("BillOfMaterialsFormat.InternalFindServerObject(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
		}


		/// <summary>
		/// Implementation of GetChildServerObjects
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
            // The level is raised before anything is recorded, so objects found here sit one level
            // deeper than this object. Called with level 0, the mapping rule is recorded at 1 and
            // its own traversal starts from 1.
            nHierarchyLevel++;

				// MappingRules links

				if (!bOnlyIncludeLoaded && _fieldMappingRules == null && _fieldMappingRulesId.IsLoaded)
				{
					// With bOnlyIncludeLoaded false, an unresolved link is resolved so it can be
					// listed. With true, only an already cached instance is considered.
					_fieldMappingRules = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);
				}

            if (_fieldMappingRules != null)
				{
					if (_fieldMappingRules.IsServerObject)
					{
						// Dictionary.Add throws on a duplicate key, so an already listed rule
						// keeps the level it was first recorded at. Its children are still
						// traversed.
						if (!dictServerObjects.ContainsKey(_fieldMappingRules))
						{
							dictServerObjects.Add(_fieldMappingRules, nHierarchyLevel);
						}
						_fieldMappingRules.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}

            // The extension hook runs with the raised level and the same dictionary.
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog(string.Format("BillOfMaterialsFormat.InternalGetChildServerObjects(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Implementation of GetChildSubObjects
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This class adds no sub-objects of its own; the list is filled only by the hook.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog(string.Format("BillOfMaterialsFormat.InternalGetChildSubObjects(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Helper to implement IsReferencedInHierarchy. The trick: Traverses the
        /// tree from the root of the structure to children and checks
        /// if a child contains the supplied OID.
        /// </summary>
        /// <param name="nOid">The OID to check for</param>
        /// <returns>True if the supplied OID is referenced somewhere in the hierarchy otherwise false</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens to long and delegates.
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
			try
			{
				// try to find object in parent hierarchy 
				if (OID_Long == nOid)
				{
					return true;
				}

				// MappingRules links
				if (_fieldMappingRules != null)
				{
					if (_fieldMappingRules.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						// A reference anywhere in the rule's own hierarchy counts as a reference
						// here.
						if (_fieldMappingRules.InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				}
				// Falls back to the extension hook when neither this object nor the mapping-rule
				// hierarchy matches.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog(string.Format("BillOfMaterialsFormat.InternalIsReferencedInHierarchy(): Got exception!"), Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}
