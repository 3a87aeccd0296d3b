using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.TypeConverters;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable, SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class VacuumToolType : ServerObjectBase, IProxy, IUndo, IDeserializationCallback
    {
        private DictionaryProxy<int, String> _fieldComments = null;
        private ListProxy<ExternalLink> _fieldExternalLinks = null;
        [PropertyStereoType(PropertyType.Composite), Model(false)]
        [Obsolete("Do not use this. It was never filled with anything. It is now only null.")]
        public Barcode VerificationBarcode
        {
            // Always returns null.
            get { return null; }
        }
        
        //! Callback that is called after deserialization
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Deserialisation bypasses the constructors, so the session has to be attached here
            // before the cache can be reached.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				// Resource objects are cached as static entries, keyed by the OID they were
				// serialised with.
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}

            // Parent links are not serialised, so they are rebuilt after the fields are back.
            SetParentsAfterDeserialization();
        }


        /// <summary>
        /// These starting values match the DefaultValue attributes on SizeX and SizeY and are
        /// overwritten on the first load.
        /// </summary>
        private double _fieldSizeX = 250;
        private double _fieldSizeY = 100;

        /// <summary>
        /// Default constructor for the VacuumToolType class
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use VacuumToolType(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
                  "Please use VacuumToolType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public VacuumToolType()
        {
            using (TransactionScope txScope = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                // Every pass either checks the connection, which may advance the counter, or does
                // the work and breaks. Connection faults are counted by the helper; any other
                // exception is logged and rethrown, and the transaction scope is then disposed
                // without a commit.
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is still initialising, the alive flag is not trusted
                        // as a reason to skip the call, so creation goes ahead during start-up.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                    		// Without a folder argument the new record is created in the session's
                    		// temporary folder for this object type.
                    		long nOid = SessionInstance.GetTempFolder(ObjectServerType.VacuumToolType).OID_Long;
						    LoadData(GetChannel().CreateFromFolder_Long(nOid));
                            // A successful call proves the service is reachable, so the flag is
                            // set again for the next caller.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, commEx, SessionInstance);
                    }
                    catch (SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketEx, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(
                            "VacuumToolType(): Got exception!",
                            Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                // Commit is reached both after success and after the retry limit runs out, because
                // the loop exits without an exception in both cases.
                txScope.Commit();
            }
		}

        /// <summary>Constructor for the VacuumToolType class
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use VacuumToolTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.</summary>
        /// <param name="folder">the folder object</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
                  "Please use VacuumToolTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public VacuumToolType(Folder folder)
        {
            using (TransactionScope txScope = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
						    // The folder argument must not be null; it is dereferenced inside the
						    // retry loop, and the resulting exception is rethrown and not retried.
						    LoadData(GetChannel().CreateFromFolder_Long( folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, commEx, SessionInstance);
                    }
                    catch (SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketEx, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(
                            "VacuumToolType(ProxyBiz.Folder folder): Got exception!",
                            Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                txScope.Commit();
            }
        }
        
        /// <summary>Constructor for the VacuumToolType class
        /// This constructor only works when connecting to one SPI adapter.
        ///  Please use VacuumToolType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.</summary>
        /// <param name="strName">the name of the VacuumToolType Object</param>
        /// <param name="strUserText">the user text of the VacuumToolType Object</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
                  "Please use VacuumToolType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public VacuumToolType(string strName, string strUserText)
        {
            using (TransactionScope txScope = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
                    		long nOid = SessionInstance.GetTempFolder(ObjectServerType.VacuumToolType).OID_Long;
						    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long( nOid , strName,strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, commEx, SessionInstance);
                    }
                    catch (SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketEx, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(
                            "VacuumToolType(string strName,string strUserText): Got exception!",
                            Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                txScope.Commit();
            }
        }
        
        /// <summary>
        /// Constructor for the VacuumToolType class
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use VacuumToolType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
                  "Please use VacuumToolType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public VacuumToolType(Folder folder, string strName, string strUserText)
        {
            using (TransactionScope txScope = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
						    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long( folder.OID_Long, strName,strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, commEx, SessionInstance);
                    }
                    catch (SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketEx, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(
                            "VacuumToolType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!",
                            Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                txScope.Commit();
            }
        }
        
        /// <summary>
        /// Constructor for the VacuumToolType class
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use VacuumToolType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. " +
                  "Please use VacuumToolType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public VacuumToolType(Folder folder, string strName)
        {
            using (TransactionScope txScope = new TransactionScope(SessionInstance))
            {
                int nRetryCounter = 0;
                while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                        }
                        else
                        {
						    LoadData(GetChannel().CreateFromFolderWithName_Long( folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException commEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, commEx, SessionInstance);
                    }
                    catch (SocketException socketEx)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketEx, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(
                            "VacuumToolType(ProxyBiz.Folder folder,string strName): Got exception!",
                            Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                txScope.Commit();
            }
        }

        /// <summary>Constructor for the VacuumToolType class</summary>
        public VacuumToolType(Session session) : base(session)
        {
		    using (TransactionScope txScope = new TransactionScope(SessionInstance))
		    {
				int nRetryCounter = 0;
				while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
						}
						else
						{
                    		// With no folder given, the record is created in the session's
                    		// temporary folder for this type.
                    		long nOid = SessionInstance.GetTempFolder(ObjectServerType.VacuumToolType).OID_Long ;
						    LoadData(GetChannel().CreateFromFolder_Long(nOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, commEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketEx, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog(
							"VacuumToolType(ProxyArch.Session session): Got exception!",
							Logger.LogLevel.Error, e);
						throw;
					}
				}
				txScope.Commit();
		    }
        }
        
        /// <summary>Constructor for the VacuumToolType class</summary>
		/// <param name="folder">the folder object</param>
		/// <param name="session"> the session object</param>
        public VacuumToolType(Folder folder, Session session) : base(session)
        {
		    using (TransactionScope txScope = new TransactionScope(SessionInstance))
		    {
				int nRetryCounter = 0;
				while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
						}
						else
						{
						    LoadData(GetChannel().CreateFromFolder_Long( folder.OID_Long));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, commEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketEx, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog(
							"VacuumToolType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!",
							Logger.LogLevel.Error, e);
						throw;
					}
				}
				txScope.Commit();
		    }
        }

        /// <summary>Constructor for the VacuumToolType class</summary>
		/// <param name="strName">the name of the VacuumToolType Object</param>
		/// <param name="strUserText">the user text of the VacuumToolType Object</param>
		/// <param name="session"> the session object</param>
        public VacuumToolType(string strName, string strUserText, Session session) : base(session)
        {
		    using (TransactionScope txScope = new TransactionScope(SessionInstance))
		    {
				int nRetryCounter = 0;
				while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
						}
						else
						{
                    		long nOid = SessionInstance.GetTempFolder(ObjectServerType.VacuumToolType).OID_Long ;
						    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nOid , strName,strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, commEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketEx, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog(
							"VacuumToolType(string strName,string strUserText, ProxyArch.Session session): Got exception!",
							Logger.LogLevel.Error, e);
						throw;
					}
				}
				txScope.Commit();
		    }
        }
        
        /// <summary>Constructor for the VacuumToolType class</summary>
		/// <param name="folder">the folder object</param>
		/// <param name="strName">the name of the VacuumToolType Object</param>
		/// <param name="strUserText">the user text of the VacuumToolType Object</param>
		/// <param name="session"> the session object</param>
        public VacuumToolType(Folder folder, string strName, string strUserText, Session session) : base(session)
        {
		    using (TransactionScope txScope = new TransactionScope(SessionInstance))
		    {
				int nRetryCounter = 0;
				while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
						}
						else
						{
						    LoadData(GetChannel().CreateFromFolderWithNameUserText_Long( folder.OID_Long, strName,strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, commEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketEx, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog(
							"VacuumToolType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!",
							Logger.LogLevel.Error, e);
						throw;
					}
				}
				txScope.Commit();
		    }
        }
        
        /// <summary>Constructor for the VacuumToolType class</summary>
		/// <param name="folder">the folder object</param>
		/// <param name="strName">the name of the VacuumToolType Object</param>
		/// <param name="session"> the session object</param>
        public VacuumToolType(Folder folder, string strName, Session session) : base(session)
        {
		    using (TransactionScope txScope = new TransactionScope(SessionInstance))
		    {
				int nRetryCounter = 0;
				while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
						}
						else
						{
						    LoadData(GetChannel().CreateFromFolderWithName_Long( folder.OID_Long, strName));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, commEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketEx, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog(
							"VacuumToolType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!",
							Logger.LogLevel.Error, e);
						throw;
					}
				}
				txScope.Commit();
		    }
        }
        /// <summary>
        /// Constructor that accepts the necessary elements to effectively load the item with OID nOid without reloading data
		/// </summary>
		/// <param name="nOid">the OID</param>
		/// <param name="session">the session</param>
        internal VacuumToolType(long nOid, Session session) : base(session)
        {
			// The OID and path constructors load the existing record and open no transaction
			// scope, because they only read.
			Load(nOid);
        }
        /// <summary>
        /// Constructor that accepts the necessary elements to effectively load the item with path strPath without reloading data
        /// The name of the item is determined by the last element in strPath. The complete path is the full unique NI-path.</summary>
        /// <param name="strPath">Path to load</param>
        /// <param name="session">the session</param>
        internal VacuumToolType(string strPath, Session session) : base(session)
        {
			Load(strPath);
        }
        /// <summary>
        /// Constructor that accepts possible loaded data
        /// </summary>
        /// <param name="data">the VacuumToolType Object</param>
        /// <param name="session">the session</param>
        internal VacuumToolType(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType data, Session session) : base(session)
        {
			LoadData(data);
        }

        /// <summary>
        /// Constructor that accepts possible loaded data
        /// </summary>
        /// <param name="data">the Named Object</param>
        /// <param name="session">the session</param>
        internal VacuumToolType(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data,
            Session session) : base(session)
        {
			// The cast throws if the data is not a vacuum tool type record; it is not checked
			// first.
			LoadData( (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType) data);
        }

        /// <summary>
        /// Same retry pattern as the constructors but with no transaction scope. If the retries run
        /// out, the object stays unloaded and no exception is raised.
        /// </summary>
        private void  Load(long nOid)
        {
			int nRetryCounter = 0;
			while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
					}
					else
					{
						// The OID must belong to an existing record of this type.
						LoadData(GetChannel().LoadNi_Long( nOid));
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException commEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, commEx, SessionInstance);
				}
				catch (SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketEx, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog(
						"VacuumToolType.Load(int nOid): Got exception!",
						Logger.LogLevel.Error, e);
					throw;
				}
			}
        }

        private void  Load(string strPath)
        {
			int nRetryCounter = 0;
			while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
					}
					else
					{
						// The path is the full unique path; the last element is the name of the
						// item.
						LoadData(GetChannel().LoadNi(strPath));
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException commEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, commEx, SessionInstance);
				}
				catch (SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketEx, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog(
						"VacuumToolType.Load(string strPath): Got exception!",
						Logger.LogLevel.Error, e);
					throw;
				}
			}
        }
        
		/// <summary>
		/// Handles arguments: LoadData.
		/// And more as needed per the description given above.
		/// </summary>
        internal override void LoadDataFromBase(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type is ignored and does not raise an error.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType dataVacuumToolType = 
				data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType;
            if (dataVacuumToolType != null)
            {
				LoadData(dataVacuumToolType);
            }
		}

		/// <summary>
		/// Handles arguments: LoadData.
		/// And more as needed per the description given above.
		/// </summary>
        internal void LoadData(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType data)
		{
			// Loading is serialised on LockObject, so a notification-driven reload and a
			// user-driven load cannot interleave their collection updates.
			lock (LockObject)
			{
		    	Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading VacuumToolType with OID: {0}", data.OID_Long);
			    // A resource object that is already loaded is shared and is never overwritten by a
			    // later load; non-resource objects are refreshed every time.
			    if (IsLoaded && IsResourceObject)
			    {
			        return;
			    }
			    // The object counts as unloaded for the whole refresh and only becomes loaded
			    // again at the end, so a failure part-way leaves IsLoaded false.
			    IsLoaded = false;
                // A negative OID is a temporary one; if the session has already mapped it to a
                // server OID, the mapped value is used so that the cache and the collections key
                // on the real OID. For example, if -5 maps to 1200, the object is set up and
                // cached as 1200.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

			    // The OID has to be set before base.LoadData and the cache entry, because both use
			    // OID_Long.
			    SetOid(data.OID_Long);

				base.LoadData(data);
                // Caching
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);


            // ****
			// Next, set the fields directly (so we do not invoke any events)
			// ****
            _fieldSizeX =  data.SizeX ;
            _fieldSizeY =  data.SizeY ;
			// The first load builds the comment collection; later loads merge into the existing
			// instance, so that references callers already hold stay valid.
			if (_fieldComments == null)
			{
				List<bool> lstCollectionValueCanProxyItems = new List<bool>();
				lstCollectionValueCanProxyItems.Add(false);
				
				// Resource objects get a collection with no association id and no change handlers,
				// so edits on them are not sent to the server through this object.
				if (IsResourceObject)
				{//is a resource, so use AddStaticObject
					_fieldComments = new DictionaryProxy<int, String>(SessionInstance,this,
                        false, lstCollectionValueCanProxyItems);
				}
				else
				{//is not a resource, so use AddObject
					_fieldComments = new DictionaryProxy<int, String>(SessionInstance,this,
						AssociationId.VacuumToolType_m_spComments,
                        false, lstCollectionValueCanProxyItems);
					// These handlers forward every add, remove and clear made on the collection to
					// the server; the Internal methods used while loading skip them.
					_fieldComments.DictionaryAdding += OnCommentsAdding;
					_fieldComments.DictionaryRemoving += OnCommentsRemoving;
					_fieldComments.DictionaryClearing += OnCommentsClearing;
				}
				if ( data.Comments_CR_Long != null )
				{
					foreach (KeyValuePair<int, KeyValuePair<long, String>> pairValue in data.Comments_CR_Long)
					{
						int key = pairValue.Key;
						String value = pairValue.Value.Value;
						long nOID = pairValue.Value.Key;

						//If the object does not know it yet, just insert into the list
						_fieldComments.AddInternal(key, value, nOID);
					}
				}
			}
			else
			{
				if (data.Comments_CR_Long != null)
				{
					// Keys present locally but absent from the server data start out in this list;
					// anything still left after the loop below is dropped, so a key that is
					// re-added in the loop must be taken off this list.
					List<int> lstKeysToRemove = CollectionHelper.GetItemsToBeRemovedSimple<string,int,string,int>(ref _fieldComments, data.Comments_CR_Long);
					foreach (KeyValuePair<int, KeyValuePair<long, String>> pairValue in data.Comments_CR_Long)
					{
						int key = pairValue.Key;
						String value = pairValue.Value.Value;
						long nOID = pairValue.Value.Key;

						// A pair whose key and record OID both match is already current and is
						// left alone; only new or changed records are replaced.
						if (!_fieldComments.ContainsCollectionRecord(key, nOID))
						{
							// A key that exists with a different record OID is replaced rather
							// than added twice, because the dictionary holds one value per key.
							if (_fieldComments.ContainsKey(key))
							{
								_fieldComments.RemoveInternal(key);
								// The key is re-added just below, so it must not also be removed
								// in the cleanup loop that follows.
								lstKeysToRemove.Remove(key);
							}
							//If the object does not know it yet, just insert into the list
							_fieldComments.AddInternal(key, value, nOID);
						}
					}
					// This runs after the loop so that removals never touch a key that the loop
					// has just written.
					foreach (int key in lstKeysToRemove)
					{
						_fieldComments.RemoveInternal(key);
					}
				}
				else
				{
					// Null comment data from the server means the collection is empty, so the
					// local copy is cleared rather than left stale.
					_fieldComments.ClearInternal();
				}
			}
			// External links follow the same pattern: they are created on the first load and
			// synchronised into the same list instance on later loads.
			if (_fieldExternalLinks == null)
			{
				if( IsResourceObject )
				{//is a resource, so use AddStaticObject
					_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance,
                        this, false, false);
				}
				else
				{//is not a resource, so use AddObject
					_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance,
						this,
						AssociationId.VacuumToolType_m_spExternalLinks,
						false, false);
					// Swap and move are handled as well, because the order of the list is kept on
					// the server and reported by index.
					_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
					_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
					_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
					_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
					_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
				}
				if (data.ExternalLinks != null)
				{
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink curObject in data.ExternalLinks)
					{
						//check if we have an object with that oid in the ObjectMapper already
						ExternalLink youngProxy = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>
							(SessionInstance, curObject, _fieldExternalLinks, AssociationId.VacuumToolType_m_spExternalLinks, false);

						//If the collection does not know it yet, just insert into the list
						_fieldExternalLinks.AddInternal(youngProxy, -1);
					}
				}
			}
			else
			{
				if (data.ExternalLinks != null)
				{
                    // The map is keyed by position in the new server list and holds existing
                    // proxies that can be reused for that position, so they are updated in place
                    // rather than replaced.
                    Dictionary<long, ExternalLink> dictNewIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
					List<ExternalLink> lstExternalLinks = new List<ExternalLink>(data.ExternalLinks.Count);
					int nCounter = 0;
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink curObject in data.ExternalLinks)
					{
						ExternalLink objInstance = null;
						if (dictNewIndexesAndObjects.ContainsKey(nCounter))
						{//update loaded object with data
							objInstance = dictNewIndexesAndObjects[nCounter];
							// A reused proxy is refreshed with the server data at this position
							// before the list is synchronised.
							objInstance.LoadData(curObject);
						}
						else
						{//create new object or continue using previous object, 
							//the data will be loaded at the end of the loop
							objInstance = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>
							(SessionInstance, curObject, _fieldExternalLinks, AssociationId.VacuumToolType_m_spExternalLinks, false);
						}
						lstExternalLinks.Add(objInstance);
						nCounter++;
					}
                    // SyncInternal makes the local list match this order without raising the
                    // change handlers, so nothing is echoed back to the server.
                    _fieldExternalLinks.SyncInternal(lstExternalLinks);
				}
				else
				{
					_fieldExternalLinks.ClearInternal();
				}
			}

			// The object type and the completion hook are set only after both collections are
			// consistent, so code hooked into OnLoadDataComplete sees a fully loaded object.
			UpdateObjectType(ObjectType.VacuumToolType);
			OnLoadDataComplete(data);

			IsLoaded = true;			}
		}

		/// <summary>
		/// This reload has no retry loop; any fault is logged and passed on to the caller.
		/// </summary>
		internal override void ReloadInitialize()
		{
            try
			{
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType data = 
					GetChannel().LoadNi_Long(OID_Long);
				LoadData(data);
                SessionInstance.IsServiceAlive = true;
			}
			catch (Exception e)
			{
			    Logger.DoLog(
			        "VacuumToolType.ReloadInitialize(): Got exception!",
			        Logger.LogLevel.Error, e);
			    throw;
			}
		}

		///<summary> Reload all data from server </summary>
		public override void Reload()
		{
			// Reload uses the current OID_Long, so it only works after the object has been created
			// or loaded at least once.
			int nRetryCounter = 0;
			while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
					}
					else
					{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolType data = 
							GetChannel().LoadNi_Long(OID_Long);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException commEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, commEx, SessionInstance);
				}
				catch (SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketEx, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog(
						"VacuumToolType.Reload(): Got exception!",
						Logger.LogLevel.Error, e);
					throw;
				}
			}
		}



        //
        // Dictionary change event handler
        //
        long OnCommentsAdding( object sender, DictionaryChangeArgs args )
        {
            // -1 is returned when the server reply gives no count; here the add call's reply is
            // passed through.
            long itemsUpdated = -1;
           
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
                {
                   itemsUpdated = GetChannel().CommentsAdd2_Long(OID_Long,
						/*item*/  (int)args.Key, (String)args.Value);
                txScope.Commit();
            }

            return itemsUpdated;
        }
        
        long OnCommentsRemoving( object sender, DictionaryChangeArgs args )
        {
            // The remove handler always returns -1, because the server call's result is not used.
            long itemsUpdated = -1;
            
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
                {
                    GetChannel().CommentsRemove_Long(OID_Long,
						/*nOid*/ (int)args.Key);
                txScope.Commit();
            }

            return itemsUpdated;
        }
        
        long OnCommentsClearing( object sender, DictionaryChangeArgs args )
        {
            long itemsUpdated = -1;
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
                {
                    GetChannel().CommentsClear_Long(OID_Long);
                txScope.Commit();
            }

            return itemsUpdated;
        }
        //
        // List change event handler
        //
        long OnExternalLinksAdding( object sender, ListChangeArgs args )
        {
            long itemsUpdated = -1;
           
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
                {
		            // The link has to belong to this session, since only its OID is sent and the
		            // server resolves it.
		            ValidateObjectSessionInstances(args.Item);
                    // The link is sent by its OID, so the link object must already exist on the
                    // server.
                    GetChannel().ExternalLinksAdd_Long(OID_Long, new Nullable<long>(((ExternalLink)args.Item).OID_Long));
                txScope.Commit();
            }

            return itemsUpdated;
        }
        
        long OnExternalLinksRemoving( object sender, ListChangeArgs args )
        {
            long itemsUpdated = -1;
            
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
                {
                    // The server removes by position, so the index is read from the list before
                    // the item is taken out of it.
                    GetChannel().ExternalLinksRemove_Long(OID_Long,
						/*nIndex*/ ExternalLinks.IndexOf((ExternalLink)args.Item));
                txScope.Commit();
            }

            return itemsUpdated;
        }
        
        long OnExternalLinksClearing( object sender, ListChangeArgs args )
        {
            long itemsUpdated = -1;
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
                {
                    GetChannel().ExternalLinksClear_Long(OID_Long);
                txScope.Commit();
            }

            return itemsUpdated;
        }
        
        long OnExternalLinksSwapping( object sender, ListChangeArgs args )
        {
            long itemsUpdated = -1;
           
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
                {
                   // Value1 and Value2 are the two list positions; the server applies the same
                   // operation so that the order matches on both sides.
                   GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                txScope.Commit();
            }

            return itemsUpdated;
        }
        
        long OnExternalLinksMoving( object sender, ListChangeArgs args )
        {
            long itemsUpdated = -1;
           
			using (TransactionScope txScope = new TransactionScope(SessionInstance))
                {
                   // Value1 and Value2 are passed as the server expects them for a move; the local
                   // list is changed by the collection itself.
                   GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                txScope.Commit();
            }

            return itemsUpdated;
        }



        //
        // Property accessors
        //

		[DefaultValue( 250), RangeValue( 0, 9999), PropertyStereoType(PropertyType.Primitive ), Model( true)]
		[Documentation(@"Size in X")]
        public double SizeX
        {
            get
            {
                return  _fieldSizeX ;
            }
            set
            {
                // An unchanged value makes no server call and records no undo step. Equals is used
                // so that two NaN values count as equal.
                if (! _fieldSizeX .Equals(value))
                {
        			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			        {
						int nRetryCounter = 0;
						while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
								}
								else
								{
									// The server is updated first; the undo record and the local
									// field change only after the call returns, so a failed call
									// leaves both untouched and the loop can retry.
									GetChannel().set_SizeX_Long(OID_Long, (double) value);
				                    // The old value is recorded for rollback before the field is
				                    // overwritten; reversing these two lines would record the new
				                    // value as the value to restore.
				                    RollbackManager.Set(_fieldSizeX,  PropertyId.VacuumToolType_SizeX , this);
				                    _fieldSizeX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, commEx, SessionInstance);
							}
							catch (SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketEx, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog(
									"VacuumToolType:double SizeX: Got exception!",
									Logger.LogLevel.Error, e);
								throw;
							}
						}
                        // If every retry is used up without success, the loop ends and this commit
                        // still runs; the field keeps its previous value in that case.
                        txScope.Commit();
                    }
                }
            }
        }

		[DefaultValue( 100), RangeValue( 0, 9999), PropertyStereoType(PropertyType.Primitive ), Model( true)]
		[Documentation(@"Size in Y")]
        public double SizeY
        {
            get
            {
                return  _fieldSizeY ;
            }
            set
            {
                // An unchanged value skips the server call and the undo record.
                if (! _fieldSizeY .Equals(value))
                {
        			using (TransactionScope txScope = new TransactionScope(SessionInstance))
			        {
						int nRetryCounter = 0;
						while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
								}
								else
								{
									// Same order as SizeX: server first, then the undo record
									// holding the old value, then the local field.
									GetChannel().set_SizeY_Long(OID_Long, (double) value);
				                    RollbackManager.Set(_fieldSizeY,  PropertyId.VacuumToolType_SizeY , this);
				                    _fieldSizeY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, commEx, SessionInstance);
							}
							catch (SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, socketEx, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog(
									"VacuumToolType:double SizeY: Got exception!",
									Logger.LogLevel.Error, e);
								throw;
							}
						}
                        txScope.Commit();
                    }
                }
            }
        }

		[PropertyStereoType(PropertyType.Collection), Model( true)]
		[Documentation(@"Comments")]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<int, String> Comments
        {
            get
            {
                return _fieldComments;
            }
        }

		[PropertyStereoType(PropertyType.Collection), Model( true)]
		[Documentation(@"Collection which contains references to external documents.")]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        public ListProxy<ExternalLink> ExternalLinks
        {
            get
            {
                return _fieldExternalLinks;
            }
        }



        /// <summary>
        /// Returns the channel according to generics.
        /// But more is done specifically in GetChannel() for thisclass VacuumToolType.</summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVacuumToolType GetChannel()
		{
			// The service name must match the contract registered for this session, or no channel
			// is found.
			return SessionManager.GetChannel <Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVacuumToolType>(
                "IVacuumToolType",
                SessionInstance);
		}

        Object IProxy.GetProxy()
        {
            return GetChannel();
        }


		/// <summary> Processes the Notification objects for the Create message </summary>
		/// <param name="notificationCreate"> The notification object</param>
		internal override void ProcessCreateNotification(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// The association id in the notification tells which collection gets the new
			// sub-object; unknown ids go to the custom hook.
			switch ( (AssociationId) notificationCreate.AID_Int)
			{
				case AssociationId.VacuumToolType_m_spComments:
					_fieldComments.ProcessCreateNotification(notificationCreate);
					return;
				case AssociationId.VacuumToolType_m_spExternalLinks:
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					return;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					return;
			}
		}

		/// <summary> Processes the Notification objects for the Delete message </summary>
		/// <param name="nDeleteSubObjectOid"> the OID of the subobject</param>
		/// <returns> Return true if found </returns>
		internal override bool ProcessDeleteSubObjectNotification( Int64 nDeleteSubObjectOid)
		{
			// The collections are asked in turn, and the first one that owns the OID ends the
			// search.
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid);
		}

		/// <summary> Processes the Notification objects for the Update message </summary>
		/// <param name="notificationUpdate"> The notification object</param>
		internal override void ProcessUpdateNotification(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
		    // Each packet carries one property change and a version number. SetVersionAndUpdate
		    // receives the version together with the new value, and it writes the field directly,
		    // so incoming changes make no server call and record no undo step.
		    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in
		        notificationUpdate.Packets)
		    {
		        int nVersion = packet.Version;
				switch ( (PropertyId) packet.PropertyId_Int)
				{
					case PropertyId.VacuumToolType_SizeX:
						 // The new value is cast to Double; a packet carrying any other type
						 // throws here.
						 SetVersionAndUpdate(PropertyId.VacuumToolType_SizeX, nVersion, ref _fieldSizeX, (Double) packet.NewValue);
						break;
					case PropertyId.VacuumToolType_SizeY:
						 SetVersionAndUpdate(PropertyId.VacuumToolType_SizeY, nVersion, ref _fieldSizeY, (Double) packet.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
		    }
		}


        /// <summary>
        /// Tries to locate the object with specified OID in this or any child object.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>The found object</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overloads widen to long, so every positive int OID keeps its value.
            return FindObject ( (long ) nOid);
        }

        /// <summary>
        /// Tries to locate the object with specified OID in this or any child object.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>The found object</returns>
        public override IObject FindObject(long nOid)
        {
			IObject objFound = null;
            if ( Logger.IsDebugEnabled )
                Logger.DoLog( "Starting {1}:FindObject({0})", nOid, ToString() );
            try
            {
                objFound = InternalFindObject( nOid );
                return objFound;
			}
			catch (Exception e)
			{
			    Logger.DoLog(
					"VacuumToolType.FindObject(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
            finally
            {
                // The finally block logs for both a hit and a miss, and also after an exception,
                // in which case objFound is still null.
                if (objFound != null )
					Logger.DoLog( "{2}.FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, ToString() );
                else
					Logger.DoLog( "{1}.FindObject({0}) did not find Object", nOid, ToString() );
            }
        }


        /// <summary>
        /// Tries to locate the object with specified OID in this or any child object, just as FindObject(). 
        /// But it searches one step deeper and is able to find a child sub object.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>The found object</returns>
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Tries to locate the object with specified OID in this or any child object, just as FindObject(). 
        /// But it searches one step deeper and is able to find a child sub object.
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>The found object</returns>
        public override IObject FindObjectDeep(long nOid)
        {
			IObject objFound = null;
            if ( Logger.IsDebugEnabled )
                Logger.DoLog( "Starting {1}:FindObjectDeep({0})", nOid, ToString() );
            try
            {
                objFound = InternalFindObjectDeep( nOid );
                return objFound;
			}
			catch (Exception e)
			{
			    Logger.DoLog(
					"VacuumToolType.FindObjectDeep(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
            finally
            {
                if (objFound != null )
					Logger.DoLog( "{2}.FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, ToString() );
                else
					Logger.DoLog( "{1}.FindObjectDeep({0}) did not find Object", nOid, ToString() );
            }
        }


        /// <summary>
        /// Collects all server objects among the children of this object.
        /// </summary>
        public override void GetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before anything is logged, because the finally block
            // reads its Count.
            if ( dictServerObjects == null )
                throw new ArgumentNullException("dictServerObjects");
            if ( Logger.IsDebugEnabled )
                Logger.DoLog( "Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString() );
            try
            {
                InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			}
			catch (Exception e)
			{
			    Logger.DoLog(
					"VacuumToolType.GetChildServerObjects(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
            finally
            {
                // The count includes entries that were already in the dictionary before this call.
                Logger.DoLog( "{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count );
            }
        }

        /// <summary>
        /// Collects all child subObjects of this object.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if ( childObjects == null )
                throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects( childObjects );
			}
			catch (Exception e)
			{
			    Logger.DoLog(
					"VacuumToolType.GetChildSubObjects(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
        }


        /// <summary>
        /// Tries to locate the object with specified OID in any child object which is a server object.
        /// 
        /// </summary>
        /// <param name="nServerObjectId">OID to find</param>
        /// <returns>The found object</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Tries to locate the object with specified OID in any child object which is a server object.
        /// </summary>
        /// <param name="nServerObjectId">OID to find</param>
        /// <returns>The found object</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
			IObject objFound = null;
            if ( Logger.IsDebugEnabled )
                Logger.DoLog( "Starting {1}:FindServerObject({0})", nServerObjectId, ToString() );
            try
            {
                objFound = InternalFindServerObject( nServerObjectId );
                return objFound;
			}
			catch (Exception e)
			{
			    Logger.DoLog(
					"VacuumToolType.FindServerObject(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
            finally
            {
                if (objFound != null )
					Logger.DoLog( "{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, ToString() );
                else
					Logger.DoLog( "{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString() );
            }
        }


        /// <summary>
        /// Checks whether this object or any of it's child objects has the specified OID
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>True if found, false if not</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks whether this object or any of it's child objects has the specified OID
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>True if found, false if not</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bContained = false;
            if ( Logger.IsDebugEnabled )
                Logger.DoLog( "Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString() );
            try
            {
                bContained = InternalIsReferencedInHierarchy( nOid );
                return bContained;
			}
			catch (Exception e)
			{
			    Logger.DoLog(
					"VacuumToolType.IsReferencedInHierarchy(): Got exception!",
					Logger.LogLevel.Error, e);
				throw;
			}
            finally
            {
                    Logger.DoLog( "{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bContained, ToString() );
            }
        }



        /// <summary>
        /// Performs the Undo operation from one operation - during a transaction
        /// </summary>
        /// <param name="operation">the undo operation object</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is handled; each undo step here covers one
            // property.
            UndoProperty item = operation[0];
        
            PropertyId propertyId = item.Id;
            Object orgValue = item.Value;

            switch (propertyId)
            {
                case PropertyId.VacuumToolType_SizeX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" +
                                 OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + 
				                 _fieldSizeX  + "] Orig Value = [" +
                                 orgValue + "].", "Undo");	
					// The current value is saved before the field is restored, and it is written
					// back into the undo item, so applying the same item again reverses the undo.
					// For example, with a field of 300 and a stored value of 250, the field
					// becomes 250 and the item then holds 300.
					object fieldValue1 =  _fieldSizeX ;
                    _fieldSizeX = ((Double)orgValue);
					orgValue = fieldValue1;
                    break;
                case PropertyId.VacuumToolType_SizeY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" +
                                 OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + 
				                 _fieldSizeY  + "] Orig Value = [" +
                                 orgValue + "].", "Undo");	
					object fieldValue3 =  _fieldSizeY ;
                    _fieldSizeY = ((Double)orgValue);
					orgValue = fieldValue3;
                    break;
                default:
                    // Properties not listed here go to the custom hook, which returns the value to
                    // store back into the item.
                    orgValue = OnCustomUndo(propertyId, orgValue);
					break;
                        
            }
            // Writing the swapped value back is what makes undo and redo symmetric.
            item.Value = orgValue;
        }



        /// <summary>
        /// Searches the object instance with nOid in the instance including all subobjects 
        /// and child server object (not deep).
        ///	Multiple subobjects in a collection are also included in the search.
        /// If the object was not found, "null" is returned.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]        
        public override IObject InternalFindObject( int nOid )
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Searches the object instance with nOid in the instance including all subobjects 
        /// and child server object (not deep).
        ///	Multiple subobjects in a collection are also included in the search.
        /// If the object was not found, "null" is returned.
        /// </summary>
        public override IObject InternalFindObject( long nOid )
        {
            try
            {
                
                if ( OID_Long == nOid )
                    return this;
                
                // The shallow search stops at direct sub-objects and does not descend into child
                // server objects.
                return InternalFindSubObject(nOid);        
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "VacuumToolType.InternalFindObject(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }



        /// <summary>
        /// Searches the object instance with nOid in the instance including all subobjects 
        /// and child server object (also deep).
		///	Multiple subobjects in a collection are also included in the search.
        /// If the object was not found, "null" is returned.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]        
        public override IObject InternalFindObjectDeep( int nOid )
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches the object instance with nOid in the instance including all subobjects 
        /// and child server object (also deep).
		///	Multiple subobjects in a collection are also included in the search.
        /// If the object was not found, "null" is returned.
        /// </summary>
        public override IObject InternalFindObjectDeep( long nOid )
        {
            try
            {
				IObject objFound = null;
                
                if ( OID_Long == nOid )
                    return this;
                
                if ( _fieldComments != null )
				{
                    // A collection has an OID of its own, so it can itself be the match, not only
                    // its items.
                    if ( _fieldComments .OID_Long == nOid )
                        return _fieldComments ;

                    objFound = ((InternalIObject)_fieldComments).InternalFindObjectDeep( nOid );
                    if ( objFound != null )
                        return objFound;
				}
                
                if ( _fieldExternalLinks != null )
				{
                    if ( _fieldExternalLinks .OID_Long == nOid )
                        return _fieldExternalLinks ;

                    objFound = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep( nOid );
                    if ( objFound != null )
                        return objFound;
				}
                
                // The custom hook is asked last, only after this object and both collections have
                // no match.
                objFound = OnInternalFindObjectDeep( nOid );
                return objFound;
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "VacuumToolType.InternalFindObjectDeep(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>
        /// Searches the child object (any server objects among the childs)
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]        
        public override IObject InternalFindServerObject( int nServerObjectId )
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches the child object (any server objects among the childs)
        /// </summary>
        public override IObject InternalFindServerObject( long nServerObjectId )
        {
            try
            {
				IObject objFound = null;
                
                if ( OID_Long == nServerObjectId )
                    return this;
                
                if ( _fieldComments != null )
				{
                    objFound = ((InternalIObject)_fieldComments).InternalFindServerObject( nServerObjectId );
                    if ( objFound != null )
                        return objFound;
				}
                
                if ( _fieldExternalLinks != null )
				{
                    objFound = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject( nServerObjectId );
                    if ( objFound != null )
                        return objFound;
				}
                
                objFound = OnInternalFindServerObject( nServerObjectId );
                return objFound;
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "VacuumToolType.InternalFindServerObject(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Returns a list of all server objects in this object, both the loaded and the non loaded .
        /// </summary>
        public override void InternalGetChildServerObjects(
            bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
         {
             try
            {
                // The level is raised once for both collections, so both report their children at
                // the same depth.
                nHierarchyLevel++;
                
                // Resource collections are skipped, since they are shared and not owned by this
                // object.
                if (  _fieldComments != null && !_fieldComments.IsResourceObject)              
                {
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                if (  _fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)              
                {
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "VacuumToolType.InternalGetChildServerObjects(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Returns a list of all child subObjects in this object.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {                
                // Named and resource collections are left out, because they are not sub-objects of
                // this object.
                if ( _fieldComments != null && 
                     !_fieldComments.IsResourceObject && 
                     !_fieldComments.IsNamedObject )
                {    
                    ((InternalIObject)_fieldComments).InternalGetChildSubObjects( childObjects);
                }
                
                if ( _fieldExternalLinks != null && 
                     !_fieldExternalLinks.IsResourceObject && 
                     !_fieldExternalLinks.IsNamedObject )
                {    
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects( childObjects);
                }
                
                OnInternalGetChildSubObjects( childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "VacuumToolType.InternalGetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Checks whether this object or any of it's child objects has the specified OID
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>True if found, false if not</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]        
        public override bool InternalIsReferencedInHierarchy( int nOid )
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks whether this object or any of it's child objects has the specified OID
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>True if found, false if not</returns>
        public override bool InternalIsReferencedInHierarchy( long nOid )
        {
            try
            {
                
                // Checks run in order: this object, each collection and its contents, then the
                // custom hook.
                if ( OID_Long == nOid )
                    return true;
                
                if ( _fieldComments != null )
				{
                    if ( _fieldComments .OID_Long == nOid )
                        return true;

                    if( ((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy( nOid ) )
                        return true;
				}
                
                if ( _fieldExternalLinks != null )
				{
                    if ( _fieldExternalLinks .OID_Long == nOid )
                        return true;

                    if( ((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy( nOid ) )
                        return true;
				}
                return OnInternalIsReferencedInHierarchy( nOid );
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "VacuumToolType.InternalIsReferencedInHierarchy(): Got exception!",
                    Logger.LogLevel.Error, e);
                throw;
            }
        }

    }

}
