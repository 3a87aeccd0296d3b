/*
 * Keeps a local mirror of one remote inspection-system server object and sends every change to it
 * through a service channel that is looked up for the proxy's session. Constructors and the Load
 * methods create or fetch the remote record and pass it to LoadData, which fills the scalar
 * fields, synchronises the Comments dictionary proxy and the ExternalLinks list proxy, and stores
 * the type reference as an OID in a coupler that is resolved only when needed. Property setters
 * and collection event handlers call the server inside a TransactionScope and record the old value
 * with RollbackManager so IUndo.Undo can swap it back; only then do they change the local field.
 * Server notifications update the same fields through version-checked helpers, and the find and
 * hierarchy methods walk this object, Comments, ExternalLinks and the type, in that order. Nearly
 * every remote call uses one retry loop, driven by the session's alive flag and its attempt limit.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using System.ComponentModel;
	using System.Net.Sockets;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

	using Cyretix.As.Oib.Common.Proxy.Logging;

	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

    /// <summary>
    /// A InspectionSystem is a Server Object in the SiplacePro software.
    /// <p>All Siemens SiplacePro servers must have a name up to 100 characters including spaces.
    /// <p>The InspectionSystem is used to configure optical inspection systems connected to the SiplacePro system. The properties of the inspection system define the location of the machine and its software version. For traceability systems the license has to activated here, so that the TraceData is created.
	/// </summary>
	[Serializable, SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor","Siemens.SiplacePro.Framework")]
	public sealed class InspectionSystem : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
	    #region Fields

        /// <summary>
        /// Backing field for the property IPAddress.
        /// </summary>
		int _fieldIPAddress = 0;
        /// <summary>
        /// Backing field for the property IPName.
        /// </summary>
		string _fieldIPName = "";
        /// <summary>
        /// Backing field for the property TraceabilitySystem.
        /// </summary>
		bool _fieldTraceabilitySystem = false;
        /// <summary>
        /// Backing field for the property SoftwareVersion.
        /// </summary>
		string _fieldSoftwareVersion = "";
        /// <summary>
        /// Backing field for the property Comments.
        /// </summary>
		DictionaryProxy<int, string> _fieldComments;
        /// <summary>
        /// Backing field for the property ExternalLinks.
        /// </summary>
		ListProxy<ExternalLink> _fieldExternalLinks;

		/// <summary>
		/// Holds only the OID of the associated type; _fieldType below is the object resolved from
		/// it on demand. LoadData sets this OID and clears _fieldType, so the next Type read
		/// resolves the object again from the new OID. The Type setter and Undo keep the two in
		/// step by updating both together.
		/// </summary>
		private readonly Coupler _fieldTypeId = new Coupler();
        /// <summary>
        /// Backing field for the property Type.
        /// </summary>
		InspectionSystemType _fieldType;
		#endregion Fields

        #region Members

        /*****************************************************************************
        * Name: OnPutIPAddressStringBusinessRuleCheck
        *
        * Description:  Internal method which runs the 'Sets the IP address from a string' business rule, if any.
        *
        ****************************************************************************/
        void OnPutIPAddressStringBusinessRuleCheck(string newVal)
        {
            // newVal is not read here. The only step is the base class's BusinessRuleReload call.
            // It runs after PutIPAddressString has committed the new address on the server.
            BusinessRuleReload();
		}


        /*****************************************************************************
        * Name: System.Runtime.Serialization.IDeserializationCallback.OnDeserialization
        *
        * Description:  Interface implementation.  Called when the object has been completely deserialized.
        *
        ****************************************************************************/
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session is attached before anything else, because the cache registration below
            // reads _session and is skipped while it is null.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // If this is a static Resource, add it to the cache
            if (_session != null && IsResourceObject == true)
            {
		        // Only resource objects are added to the session's object cache at this point, as
		        // static entries keyed by their OID. Non-resource objects are not registered here.
		        _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // Parent links are set last, after the session and the cache steps above are complete.
            SetParentsAfterDeserialization();
        }
        #endregion Members

        #region Obsolete Constructors
        /*****************************************************************************
        * Name: InspectionSystem Constructor
        *
        * Description:  Primary consructor for SiplacePro specified Resource Types.
        *
        ****************************************************************************/

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystem(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public InspectionSystem(ProxyBizTypes.ResourceIDs resourceId)
        {
            // There is no base(session) call here, so SessionInstance is whatever the
            // parameterless base constructor provides, and every step below reads it. The whole
            // creation runs inside one TransactionScope, which commits after the retry loop ends.
            using (TransactionScope scoper = new TransactionScope(SessionInstance))
            {
                int attemptCount = 0;
                // This retry loop is shared by nearly every remote call in the class. attemptCount
                // changes only through the ref arguments of ForceCheckAlive and
                // HandleCommunicationError. The loop therefore ends either at the break after a
                // successful call, or once those helpers have raised attemptCount to
                // MaxNumberOfRetryAttempts. Exceptions of any other type are logged and rethrown
                // at once, without a retry.
                while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the session is marked not alive and is not initializing, the remote
                        // call is skipped and the alive check runs instead. continue then re-tests
                        // the loop condition with the attemptCount the helper may have changed.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
                            continue;
                        }
                        // With no folder argument, the object is created in the session's
                        // temporary folder for inspection systems. The OID of that folder is what
                        // the server receives.
                        long folderOid = SessionInstance.GetTempFolder(ObjectServerType.InspectionSystem).OID_Long;
                        // The server creates the object from the resource id and returns its data.
                        // LoadData then copies that data into this proxy, including its OID,
                        // scalar values, collections and type reference.
                        LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, folderOid));
                        // A successful call marks the service alive, so later loops go straight to
                        // the remote call instead of the alive check.
                        SessionInstance.IsServiceAlive = true;
                        // if we get here the command completed successfully
                        break; // Get out of the 'while' loop !!!!
                    }
                    catch (CommunicationException ce)
                    {
                        // Communication and socket failures go to the shared helper together with
                        // the attempt counter, and the loop tries again for as long as the counter
                        // allows.
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
                    }
                    catch (Exception expt)
                    {
                        // Any other exception ends construction. It is logged with the constructor
                        // signature and rethrown, so the TransactionScope is disposed without
                        // Commit.
                        Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId): Got exception!", Logger.LogLevel.Error, expt);
                        throw;
                    }
                }
                // Commit runs once the loop has ended, whether through the break or by reaching
                // the attempt limit.
                scoper.Commit();
            }
        }
        /*****************************************************************************
        * Name: InspectionSystem Constructor
        *
        * Description:  Constructor for SiplacePro specified Resource Types.
        *
        ****************************************************************************/
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystemProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public InspectionSystem(ProxyBizTypes.ResourceIDs resourceId, Folder folder)
        {
            // This uses the same transaction and retry pattern as the constructor above, but
            // creates the object in the given folder. folder must not be null: its OID_Long is
            // read inside the loop, and a NullReferenceException is not one of the retried
            // exception types, so it would be logged and rethrown.
            using (TransactionScope scoper = new TransactionScope(SessionInstance))
            {
                int attemptCount = 0;
                while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));
                        SessionInstance.IsServiceAlive = true;
                        // if we get here the command completed successfully
                        break; // Get out of the 'while' loop !!!!
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
                    }
                    catch (Exception expt)
                    {
                        Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, expt);
                        throw;
                    }
                }
                scoper.Commit();
            }
        }
        /*****************************************************************************
        * Name: InspectionSystem Constructor
        *
        * Description:  Constructor for SiplacePro specified Resource Types.
        *
        ****************************************************************************/
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public InspectionSystem(ProxyBizTypes.ResourceIDs resourceId, string strName, string strUserText)
        {
            // This creates the object in the temporary inspection-system folder and passes the
            // name and user text to the server with the resource id, in a single creation request.
            using (TransactionScope scoper = new TransactionScope(SessionInstance))
            {
                int attemptCount = 0;
                while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
                            continue;
                        }
                        long folderOid = SessionInstance.GetTempFolder(ObjectServerType.InspectionSystem).OID_Long;
                        // The folder OID is looked up again on every attempt, because the lookup
                        // sits inside the loop.
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folderOid, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        // if we get here the command completed successfully
                        break; // Get out of the 'while' loop !!!!
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
                    }
                    catch (Exception expt)
                    {
                        Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, expt);
                        throw;
                    }
                }
                scoper.Commit();
            }
        }
        /*****************************************************************************
        * Name: InspectionSystem Constructor
        *
        * Description:  Constructor for SiplacePro specified Resource Types.
        *
        ****************************************************************************/
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public InspectionSystem(ProxyBizTypes.ResourceIDs resourceId, Folder folder, string strName, string strUserText)
        {
            // The given folder, name and user text all go to the server in one creation call. The
            // returned data then fills this proxy through LoadData.
            using (TransactionScope scoper = new TransactionScope(SessionInstance))
            {
                int attemptCount = 0;
                while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        // if we get here the command completed successfully
                        break; // Get out of the 'while' loop !!!!
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
                    }
                    catch (Exception expt)
                    {
                        Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, expt);
                        throw;
                    }
                }
                scoper.Commit();
            }
        }
        /*****************************************************************************
        * Name: InspectionSystem Constructor
        *
        * Description:  Constructor for SiplacePro specified Resource Types.
        *
        ****************************************************************************/
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public InspectionSystem(ProxyBizTypes.ResourceIDs resourceId, Folder folder, string strName)
        {
            // This variant takes a given folder and a name with no user text, and uses the
            // name-only creation call on the channel.
            using (TransactionScope scoper = new TransactionScope(SessionInstance))
            {
                int attemptCount = 0;
                while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));
                        SessionInstance.IsServiceAlive = true;
                        // if we get here the command completed successfully
                        break; // Get out of the 'while' loop !!!!
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
                    }
                    catch (Exception expt)
                    {
                        Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, expt);
                        throw;
                    }
                }
                scoper.Commit();
            }
        }
        #endregion Obsolete Constructors

        #region Multi-Session Constructors
        /*****************************************************************************
        * Name: InspectionSystem Constructor
        *
        * Description:  Primary consructor for SiplacePro specified Resource Types.
        *
        ****************************************************************************/
        public InspectionSystem( ProxyBizTypes.ResourceIDs resourceId,  Session session) : base(session)
        {
            // base(session) attaches the caller's session before the TransactionScope is opened.
            // The scope, the retry limit, the alive flag and the channel lookup therefore all use
            // that session.
            using (TransactionScope scoper = new TransactionScope(SessionInstance))
            {
                int attemptCount = 0;
                while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
                            continue;
                        }
                        // Without a folder argument, the session's temporary inspection-system
                        // folder is used, and it is looked up again on each attempt.
                        long folderOid = SessionInstance.GetTempFolder(ObjectServerType.InspectionSystem).OID_Long;
                        LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, folderOid));
                        SessionInstance.IsServiceAlive = true;
                        // if we get here the command completed successfully
                        break; // Get out of the 'while' loop !!!!
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
                    }
                    catch (Exception expt)
                    {
                        Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, expt);
                        throw;
                    }
                }
                scoper.Commit();
            }
        }
        /*****************************************************************************
        * Name: InspectionSystem Constructor
        *
        * Description:  Constructor for SiplacePro specified Resource Types.
        *
        ****************************************************************************/
        public InspectionSystem( ProxyBizTypes.ResourceIDs resourceId,  Folder folder,  Session session) : base(session)
        {
            // This creates the object in the given folder under the supplied session. A null
            // folder fails inside the loop with an exception that is logged and rethrown rather
            // than retried.
            using (TransactionScope scoper = new TransactionScope(SessionInstance))
            {
                int attemptCount = 0;
                while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));
                        SessionInstance.IsServiceAlive = true;
                        // if we get here the command completed successfully
                        break; // Get out of the 'while' loop !!!!
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
                    }
                    catch (Exception expt)
                    {
                        Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, expt);
                        throw;
                    }
                }
                scoper.Commit();
            }
        }
        /*****************************************************************************
        * Name: InspectionSystem Constructor
        *
        * Description:  Constructor for SiplacePro specified Resource Types.
        *
        ****************************************************************************/
        public InspectionSystem( ProxyBizTypes.ResourceIDs resourceId,  string strName,  string strUserText,  Session session) : base(session)
        {
            // This creates the object in the session's temporary folder with both a name and user
            // text, using the same retry loop and single commit.
            using (TransactionScope scoper = new TransactionScope(SessionInstance))
            {
                int attemptCount = 0;
                while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
                            continue;
                        }
                        long folderOid = SessionInstance.GetTempFolder(ObjectServerType.InspectionSystem).OID_Long;
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folderOid, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        // if we get here the command completed successfully
                        break; // Get out of the 'while' loop !!!!
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
                    }
                    catch (Exception expt)
                    {
                        Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, expt);
                        throw;
                    }
                }
                scoper.Commit();
            }
        }
        /*****************************************************************************
        * Name: InspectionSystem Constructor
        *
        * Description:  Constructor for SiplacePro specified Resource Types.
        *
        ****************************************************************************/
        public InspectionSystem( ProxyBizTypes.ResourceIDs resourceId,  Folder folder,  string strName,  string strUserText,  Session session) : base(session)
        {
            // The folder, name and user text are all sent in one creation request, using the
            // session passed to the base constructor.
            using (TransactionScope scoper = new TransactionScope(SessionInstance))
            {
                int attemptCount = 0;
                while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));
                        SessionInstance.IsServiceAlive = true;
                        // if we get here the command completed successfully
                        break; // Get out of the 'while' loop !!!!
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
                    }
                    catch (Exception expt)
                    {
                        Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, expt);
                        throw;
                    }
                }
                scoper.Commit();
            }
        }
        /*****************************************************************************
        * Name: InspectionSystem Constructor
        *
        * Description:  Constructor for SiplacePro specified Resource Types.
        *
        ****************************************************************************/
        public InspectionSystem( ProxyBizTypes.ResourceIDs resourceId,  Folder folder,  string strName,  Session session) : base(session)
        {
            // The folder-and-name variant uses the name-only creation call, so no user text is
            // sent to the server.
            using (TransactionScope scoper = new TransactionScope(SessionInstance))
            {
                int attemptCount = 0;
                while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
                            continue;
                        }
                        LoadData(GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));
                        SessionInstance.IsServiceAlive = true;
                        // if we get here the command completed successfully
                        break; // Get out of the 'while' loop !!!!
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
                    }
                    catch (Exception expt)
                    {
                        Logger.DoLog("InspectionSystem(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, expt);
                        throw;
                    }
                }
                scoper.Commit();
            }
        }
        #endregion Multi-Session Constructors

        #region Object-Based Constructors

        #region Framework

        /*****************************************************************************
        * Name: InspectionSystem Constructor
        *
        * Description:  Framework used to create an InspectionSystem from an OID
        *
        ****************************************************************************/
        internal InspectionSystem(long nOid, Session session) : base(session)
		{
			// This fetches existing server data by OID through the retry loop in Load(long). No
			// TransactionScope is opened for this read.
			Load(nOid);
		}
		/*****************************************************************************
		* Name: InspectionSystem Constructor
		*
		* Description:  Framework used to create a InspectionSystem from a path
		*
		****************************************************************************/
		internal InspectionSystem( String strPath, Session session) :base(session)
		{
			// This fetches existing server data by path through Load(string), with the same retry
			// behaviour.
			Load(strPath);
        }
        /*****************************************************************************
		* Name: InspectionSystem Constructor
		*
		* Description:  Framework used to create a InspectionSystem from serialized data
        *
        ****************************************************************************/
        internal InspectionSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem data, Session session) : base(session)
		{
			// This wraps data already received from the server, so no remote call is made here.
			LoadData(data);
		}
        /*****************************************************************************
		* Name: InspectionSystem Constructor
		*
		* Description:  Framework used to create a InspectionSystem from serialized data
		*
		****************************************************************************/
		internal InspectionSystem(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            // The cast throws InvalidCastException if data is a named object of another type.
            // LoadDataFromBase, by contrast, ignores such data.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem) data);
		}
		#endregion

		#region Loader Methods

        /*****************************************************************************
		* Name: Load
		*
		* Description:  Loads a InspectionSystem from a OID
		*
		****************************************************************************/
		private void Load( long nOid)
		{
			// This is the same retry loop as in the constructors, without a TransactionScope. The
			// server data for nOid comes from LoadNi_Long and is copied in by LoadData.
			int attemptCount = 0;
			while(attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
						continue;
					}
					LoadData(GetChannel().LoadNi_Long(nOid));
					SessionInstance.IsServiceAlive = true;
					// if we get here the command completed successfully
					break; // Get out of the 'while' loop !!!!
				}
				catch(CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
				}
				catch(SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
				}
				catch(Exception expt)
				{
					Logger.DoLog("InspectionSystem.Load(int nOid): Got exception!", Logger.LogLevel.Error, expt);
					throw;
				}
			}
		}

        /*****************************************************************************
        * Name: Load
        *
        * Description:  Load a InspectionSystem from a path
        *
        ****************************************************************************/
		private void Load( String strPath)
		{
			// This path-based fetch uses the identical loop, with LoadNi taking the path string
			// instead of an OID.
			int attemptCount = 0;
			while(attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
						continue;
					}
					LoadData(GetChannel().LoadNi(strPath));
					SessionInstance.IsServiceAlive = true;
					// if we get here the command completed successfully
					break; // Get out of the 'while' loop !!!!
				}
				catch(CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
				}
				catch(SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
				}
				catch(Exception expt)
				{
					Logger.DoLog("InspectionSystem.Load(string strPath): Got exception!", Logger.LogLevel.Error, expt);
					throw;
				}
			}
		}
		/*****************************************************************************
		* Name: LoadDataFromBase
		*
		* Description:  Loads a InspectionSystem from ObjectBase Data
		*
		*****************************************************************************/
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// The as-cast yields null for data that is not inspection-system data, and that data
			// is then ignored without an error, so callers may pass any ObjectBase.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem data1 = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem;
			if(data1 != null)
			{
				LoadData(data1);
			}
		}
		/*****************************************************************************
		* Name: LoadData
		*
		* Description:  Loads a InspectionSystem from InspectionSystem Data
		*
		*****************************************************************************/
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem data)
		{
			// The whole load runs under LockObject. Two loads on the same proxy therefore cannot
			// interleave their field, collection and cache updates.
			lock(LockObject)
			{
			Logger.DoLog("Loading InspectionSystem with OID: {0}", data.OID_Long);
			// If already loaded and we are a resource, nothing to do since our settings will never change.
			if(IsLoaded && IsResourceObject)
			{
				// Returning here leaves IsLoaded true and changes no field, collection or cache
				// entry. A Reload of an already loaded resource object ends here after fetching
				// its data.
				return;
			}

			// IsLoaded stays false for the rest of the load and is set true only at the very end.
			// An exception part way through leaves the object marked as not loaded.
			IsLoaded = false;

            // did we already load this object? we could be a proxy
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
                // A negative OID in the data is replaced by the session's mapped OID when a
                // mapping exists. For example, data.OID_Long -5 with MapOids[-5] = 1234 makes this
                // proxy take OID 1234. Positive OIDs, and negative ones with no mapping, are used
                // as given.
                data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            }
            // The OID must be set before base.LoadData and before the cache registration below,
            // which is keyed by OID_Long.
            SetOid(data.OID_Long);
			base.LoadData(data);
			// The proxy is registered as a named object in the session cache on every load that is
			// not skipped above.
			SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

			// Scalar values are copied straight from the data, bypassing the setters. No server
			// call is made and no rollback entry is recorded.
			_fieldIPName = data.IPName;
			_fieldIPAddress = data.IPAddress;
			_fieldTraceabilitySystem = data.TraceabilitySystem;
			_fieldSoftwareVersion = data.SoftwareVersion;
			// sync the Comments collection
			if (_fieldComments == null)
			{
				// readOnly holds a single false flag, which is passed to the dictionary proxy.
				List<bool> readOnly = new List<bool>();
				readOnly.Add(false);
				if(IsResourceObject)
				{
					// A resource object gets a dictionary with no association id and no handlers
					// attached, so this class sends no edits to it to the server.
					_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, readOnly);
				}else
				{
					// A non-resource object binds the dictionary to the Comments association and
					// hooks add, remove and clear, so that client edits reach the server through
					// the handlers further down.
					_fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, (AssociationId)AssociationId.InspectionSystem_m_spComments,false, readOnly);
					_fieldComments.DictionaryAdding += OnCommentsAdding;
					_fieldComments.DictionaryRemoving += OnCommentsRemoving;
					_fieldComments.DictionaryClearing += OnCommentsClearing;
				};
				// Each incoming entry carries a key plus a pair of sub-object OID and text.
				// AddInternal stores all three, and the OID is what ContainsCollectionRecord
				// compares on later loads.
				if(data.Comments_CR_Long != null)
				{
					foreach(KeyValuePair<int,KeyValuePair<long, string>> pair in data.Comments_CR_Long)
					{
						int key = pair.Key;
						long valueOid = pair.Value.Key;
						string valueCR = pair.Value.Value;
						string valueDC = valueCR;
						_fieldComments.AddInternal( key, valueDC, valueOid);
					}
				}
			}
			else
			{
				if (data.Comments_CR_Long != null)
				{
					// On a reload, the existing dictionary is diffed against the data instead of
					// being replaced, so callers holding the Comments proxy keep the same
					// instance. The helper supplies the list of keys that the final pass will
					// remove.
					List<int> valuesToRemove = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
					// add or modify an existing value
					foreach(KeyValuePair<int,KeyValuePair<long, string>> pair in data.Comments_CR_Long)
					{
						int key = pair.Key;
						long valueOid = pair.Value.Key;
						
						string valueCR = pair.Value.Value;
						string valueDC = valueCR;
						// An entry is changed only when its key/OID record is not already present.
						// For example, with local {1 -> OID 10} and data {1 -> (10, "a"), 2 ->
						// (12, "b")}, key 1 is left as it is and key 2 is added with OID 12.
						if(!_fieldComments.ContainsCollectionRecord (key, valueOid))
						{
							if(_fieldComments.ContainsKey(key))
							{
								// A key that is present with a different OID is removed and added
								// again. The key is also dropped from valuesToRemove, so the
								// removal pass below cannot delete the entry that was just added.
								_fieldComments.RemoveInternal(key);
								valuesToRemove.Remove(key);
							}
							_fieldComments.AddInternal(key, valueDC, valueOid);
						}
					}
					// Any keys still listed were not added again by the loop above, and are
					// removed from the dictionary.
					foreach (int remove in valuesToRemove)
					{
						_fieldComments.RemoveInternal(remove);
					}
				}
				else
				{
					// Null comment data on a reload empties the dictionary; on a first load, the
					// new dictionary simply stays empty.
					_fieldComments.ClearInternal();
				}
			}

			// sync the ExternalLinks collection
			if (_fieldExternalLinks == null)
			{
				if(IsResourceObject)
				{
					// As with Comments, a resource object's list has no association id and no
					// change handlers.
					_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
				}else
				{
					// Non-resource lists forward add, remove, clear, swap and move to the server
					// through the handlers further down.
					_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, (AssociationId)AssociationId.InspectionSystem_m_spExternalLinks, false, false);
					_fieldExternalLinks.ListAdding += OnExternalLinksAdding;
					_fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
					_fieldExternalLinks.ListClearing += OnExternalLinksClearing;
					_fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
					_fieldExternalLinks.ListMoving += OnExternalLinksMoving;
				};
				if(data.ExternalLinks != null)
				{
					foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink externalLinkData in data.ExternalLinks)
					{
						// Each element's data becomes an ExternalLink proxy through the instance
						// helper, tied to this list and association, and is appended in the order
						// of the data.
						ExternalLink item= ObjectInstanceHelper.GetOrCreateNonserver< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, externalLinkData, _fieldExternalLinks, AssociationId.InspectionSystem_m_spExternalLinks, false);
						_fieldExternalLinks.AddInternal( item);
					}
				}
			}
			else
			{
				if (data.ExternalLinks != null)
				{
					// capture new indexes and objects
					Dictionary<long, ExternalLink> newIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
					// valuesFound is built in the same order as data.ExternalLinks, so the list's
					// final order matches the order in the data.
					List<ExternalLink> valuesFound = new List<ExternalLink>(data.ExternalLinks.Count);
					int index = 0;
					foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink externalLinkData in data.ExternalLinks)
					{
						ExternalLink item = null;
						if (newIndexesAndObjects.ContainsKey(index))
						{
							// use item (don't reload already updated by this transaction)
							item = newIndexesAndObjects[index];
							// The reused item is refreshed in place from the element data at the
							// same position.
							item.LoadData(externalLinkData);
						}
						else
						{
						 item= ObjectInstanceHelper.GetOrCreateNonserver< Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, externalLinkData, _fieldExternalLinks, AssociationId.InspectionSystem_m_spExternalLinks, false);
						}
						
						valuesFound.Add( item);
						// index counts positions in data.ExternalLinks, and it is the key looked
						// up in newIndexesAndObjects on each pass.
						index++;
					}
					// SyncInternal receives the complete ordered list and brings the proxy list in
					// line with it in one step.
					_fieldExternalLinks.SyncInternal(valuesFound);
				}
				else
				{
					// Null link data on a reload empties the list.
					_fieldExternalLinks.ClearInternal();
				}
			}

			// The type reference is kept only as an OID. Clearing _fieldType makes the next Type
			// read resolve it from this OID, so a changed type OID is never hidden behind the
			// previous object.
			_fieldTypeId.SetOID(data.Type_Long, SessionInstance);
			_fieldType = null;


			// UpdateObjectType records the concrete object type. OnLoadDataComplete then lets
			// custom logic see the same data while IsLoaded is still false.
			UpdateObjectType(ObjectType.InspectionSystem);

			// Call custom Logic
			OnLoadDataComplete(data);

			IsLoaded = true;
			}
		}

	    /*****************************************************************************
        * Name: ReloadInitialize
        *
        * Description:  Framework used to reload data for a InspectionSystem
        *
        ****************************************************************************/
		internal override void ReloadInitialize()
		{
			// This makes a single attempt, with no retry loop and no alive check. Any exception,
			// communication errors included, is logged and rethrown to the caller. Only a
			// successful reload marks the service alive.
			try
			{
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem data = GetChannel().LoadNi_Long(OID_Long);
				// now sync our local data with what was returned
				LoadData(data);
				SessionInstance.IsServiceAlive = true;
			}
			catch(Exception expt)
			{
				Logger.DoLog("InspectionSystem.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, expt);
				throw;
			}
		}

        /*****************************************************************************
        * Name: Reload
        *
        * Description:  Public method used to reload data for a InspectionSystem
        *
        ****************************************************************************/
		public override void Reload()
		{
			// This is the public reload, using the usual retry loop. The data for the current OID
			// is fetched and merged through LoadData, which leaves an already loaded resource
			// object unchanged.
			int attemptCount = 0;
			while(attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
						continue;
					}
					// get the data from the server.
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem data = GetChannel().LoadNi_Long(OID_Long);
					// now sync our local data with what was returned
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					// if we get here the command completed successfully
					break; // Get out of the 'while' loop !!!!
				}
				catch(CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
				}
				catch(SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
				}
				catch(Exception expt)
				{
					Logger.DoLog("InspectionSystem.Reload(): Got exception!", Logger.LogLevel.Error, expt);
					throw;
				}
			}
		}
		#endregion
		#region Collection Proxy Events and Member Methods

		/*****************************************************************************
        * Name: OnCommentsAdding
        *
        * Description:  Local instance event for when a client is Adding to the collection of Comments.
        *
        ****************************************************************************/
		long OnCommentsAdding(object sender, DictionaryChangeArgs args)
		{
			// The dictionary proxy expects a long back from each handler. This one returns the OID
			// the server reports for the new comment entry.
			long retOid = -1;

			// Key and value are cast from the event args. A key that is not a boxed int, or a
			// non-null value that is not a string, throws InvalidCastException before the server
			// is called. Each edit commits its own TransactionScope.
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{

				retOid = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);

				scope.Commit();
			}
			return retOid;
		}

		/*****************************************************************************
        * Name: OnCommentsRemoving
        *
        * Description:  Local instance event for when a client is removing from the collection of Comments.
        *
        ****************************************************************************/
		long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
		{
			// Removal is identified by key alone. The handler returns -1 because the server call
			// yields no OID.
			long retOid = -1;

			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{

				GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);

				scope.Commit();
			}
			return retOid;
		}

		/*****************************************************************************
        * Name: OnCommentsClearing
        *
        * Description:  Local instance event for when a client is clearing the collection of Comments.
        *
        ****************************************************************************/
		long OnCommentsClearing(object sender, DictionaryChangeArgs args)
		{
			// Clearing sends only this object's OID and returns -1.
			long retOid = -1;

			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{

				GetChannel().CommentsClear_Long(OID_Long);

				scope.Commit();
			}
			return retOid;
		}

		/*****************************************************************************
        * Name: OnExternalLinksAdding
        *
        * Description:  Local instance event for when a client is Adding to the collection of ExternalLinks.
        *
        ****************************************************************************/
		long OnExternalLinksAdding(object sender, ListChangeArgs args)
		{
			// The added item must belong to this proxy's session, which is checked before the
			// server is asked to add it by its OID. The handler returns -1.
			long retOid = -1;

			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Item);

				GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);

				scope.Commit();
			}
			return retOid;
		}

		/*****************************************************************************
        * Name: OnExternalLinksRemoving
        *
        * Description:  Local instance event for when a client is removing from the collection of ExternalLinks.
        *
        ****************************************************************************/
		long OnExternalLinksRemoving(object sender, ListChangeArgs args)
		{
			// The server removes by position, so the index is read from ExternalLinks at the
			// moment the event fires, before the server call.
			long retOid = -1;

			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{

				GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));

				scope.Commit();
			}
			return retOid;
		}

		/*****************************************************************************
        * Name: OnExternalLinksClearing
        *
        * Description:  Local instance event for when a client is clearing the collection of ExternalLinks.
        *
        ****************************************************************************/
		long OnExternalLinksClearing(object sender, ListChangeArgs args)
		{
			// Clearing the links needs only this object's OID, and the handler returns -1.
			long retOid = -1;

			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{

				GetChannel().ExternalLinksClear_Long(OID_Long);

				scope.Commit();
			}
			return retOid;
		}

		/*****************************************************************************
        * Name: OnExternalLinksSwapping
        *
        * Description:  Local instance event for when a client is swapping the collection of ExternalLinks.
        *
        ****************************************************************************/
		long OnExternalLinksSwapping(object sender, ListChangeArgs args)
		{
			// Value1 and Value2 must arrive as boxed long values, since unboxing to long throws
			// InvalidCastException for any other boxed type. They are passed to the server
			// unchanged.
			long retOid = -1;

			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{

                GetChannel().ExternalLinksSwap_Long(OID_Long, (long)args.Value1, (long)args.Value2);

				scope.Commit();
			}
			return retOid;
		}

		/*****************************************************************************
        * Name: OnExternalLinksMoving
        *
        * Description:  Local instance event for when a client is moving the collection of ExternalLinks.
        *
        ****************************************************************************/
		long OnExternalLinksMoving(object sender, ListChangeArgs args)
		{
			// Move passes the two values from the args in the same way and has the same boxed-long
			// requirement. It returns -1.
			long retOid = -1;

			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{

				GetChannel().ExternalLinksMove_Long(OID_Long, (long)args.Value1, (long)args.Value2);

				scope.Commit();
			}
			return retOid;
		}
		#endregion
		#region Properties

		#region IPName
		/*****************************************************************************
		* Name: IPName Property
		*
		* Description:  The DNS or hostname of the computer where the optical inspection system is installed. Since SP 21.07.
		*
		****************************************************************************/
		[RangeValue(50)]
		[DefaultValue("")]
		[Documentation("Printer computer or 'Host' name.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public string IPName
		{
			get
			{
				return _fieldIPName;
			}
			set
			{
				// Assigning the current value returns before any server call or rollback entry.
				// The comparison is string.Equals on the stored value, so it is ordinal and
				// case-sensitive.
				if (_fieldIPName.Equals(value))
				{
					return;
				}

				// The order inside the loop matters: the server is updated first, then the old
				// value is recorded for rollback, then the field is changed. If the server call
				// throws, neither the rollback record nor the local value changes.
				using(TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int attemptCount = 0;
					while(attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
								continue;
							}
							GetChannel().set_IPName_Long(OID_Long, value);

							// Save the old value for a possible rollback
							RollbackManager.Set( _fieldIPName, PropertyId.InspectionSystem_IPName, this);
							//for properties this is the right place, because insignificant property changes do not need to unplace or replace

							_fieldIPName = value;
							SessionInstance.IsServiceAlive = true;
							// if we get here the command completed successfully
							break; // Get out of the 'while' loop !!!!
						}
						catch(CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
						}
						catch(SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
						}
						catch(Exception expt)
						{
							Logger.DoLog("InspectionSystem:string IPName: Got exception!", Logger.LogLevel.Error, expt);
							throw;
						}
					}
					// The transaction commits after the loop, once the server has accepted the
					// value or the attempt limit has been reached.
					scope.Commit();
				}
			}
		}
		#endregion

		#region IPAddress
		/*****************************************************************************
		* Name: IPAddress Property
		*
		* Description:  Internal property which contains the IP address of the optical inspection system. Please note that this is deprecated. Use property IPName.
		*
		****************************************************************************/
		[DefaultValue(0)]
		[Documentation("For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a printer computer's IP address.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int IPAddress
		{
			get
			{
				return _fieldIPAddress;
			}
			set
			{
				// This uses the same setter pattern as IPName for the integer address, and
				// assigning the same number is a no-op. IPAddressString and PutIPAddressString
				// write to the server without touching this field.
				if (_fieldIPAddress.Equals(value))
				{
					return;
				}

				using(TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int attemptCount = 0;
					while(attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
								continue;
							}
							// As in the other setters, the server is updated before the rollback
							// record and the field change.
							GetChannel().set_IPAddress_Long(OID_Long, value);

							// Save the old value for a possible rollback
							RollbackManager.Set( _fieldIPAddress, PropertyId.InspectionSystem_IPAddress, this);
							//for properties this is the right place, because insignificant property changes do not need to unplace or replace

							_fieldIPAddress = value;
							SessionInstance.IsServiceAlive = true;
							// if we get here the command completed successfully
							break; // Get out of the 'while' loop !!!!
						}
						catch(CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
						}
						catch(SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
						}
						catch(Exception expt)
						{
							Logger.DoLog("InspectionSystem:int IPAddress: Got exception!", Logger.LogLevel.Error, expt);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}
		#endregion

		#region Comments
		/*****************************************************************************
        * Name: Comments Property
        *
        * Description:  Object-oriented wrapper for Comments Data
        *
        ****************************************************************************/
		/// <summary>
        /// Object-oriented wrapper for Comments Data
        /// </summary>
        [Documentation("Comments")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
		[CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[PropertyStereoType( PropertyType.Collection)]
		public DictionaryProxy<int, string> Comments
		{
			get
			{
				return _fieldComments;
			}
		}
		#endregion

		#region ExternalLinks
		/*****************************************************************************
		* Name: ExternalLinks Property
		*
		* Description:  This collection contains boundly to this resource external links, which are for example metrology results. Since SP 21.12
		*
		****************************************************************************/
		/// <summary>
        /// Object-oriented wrapper for ExternalLinks Data
        /// </summary>
        [Documentation("Collection which contains references to external documents.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
		[CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[PropertyStereoType( PropertyType.Collection)]
		public ListProxy<ExternalLink> ExternalLinks
		{
			get
			{
				return _fieldExternalLinks;
			}
		}
		#endregion

		#region TraceabilitySystem
		/*****************************************************************************
		* Name: TraceabilitySystem Property
		*
		* Description:  Defines whether the InspectionSystem supports traceability. Must be licensed at SiplaceManager (if you are using a traceability software on another computer).
		*
		****************************************************************************/
		[DefaultValue(false)]
		[Documentation("Determines if tracedata will be generated from the inspection system. Used in conjunction with the trace data activation in the recipe. Is licensed.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool TraceabilitySystem
		{
			get
			{
				return _fieldTraceabilitySystem;
			}
			set
			{
				// This follows the same pattern: an equal value is a no-op; otherwise the server
				// is updated, the rollback entry recorded and the local flag changed, in that
				// order.
				if (_fieldTraceabilitySystem.Equals(value))
				{
					return;
				}

				using(TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int attemptCount = 0;
					while(attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
								continue;
							}
							GetChannel().set_TraceabilitySystem_Long(OID_Long, value);

							// Save the old value for a possible rollback
							RollbackManager.Set( _fieldTraceabilitySystem, PropertyId.InspectionSystem_TraceabilitySystem, this);
							//for properties this is the right place, because insignificant property changes do not need to unplace or replace

							_fieldTraceabilitySystem = value;
							SessionInstance.IsServiceAlive = true;
							// if we get here the command completed successfully
							break; // Get out of the 'while' loop !!!!
						}
						catch(CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
						}
						catch(SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
						}
						catch(Exception expt)
						{
							Logger.DoLog("InspectionSystem:bool TraceabilitySystem: Got exception!", Logger.LogLevel.Error, expt);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}
		#endregion

		#region IPAddressString
		/*****************************************************************************
		* Name: IPAddressString Property
		*
		* Description:  Property to get / set the IPAddress as a String (has been stored as integer {be to le problem })
		*  new in Cyretix SiplacePro Proxy release v2.1 build 036
		*
		****************************************************************************/
		[RangeValue(15)]
		[DefaultValue("255.255.255.255")]
		[Documentation("Specify the IP Address string")]
		[Model(false)]
		public string IPAddressString
		{
			get
			{
				// Nothing is cached: every read asks the server through the retry loop. retVal
				// stays null if the loop ends without a successful call.
				string retVal = null;

				int attemptCount = 0;
				while(attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
							continue;
						}
						retVal=GetChannel().get_IPAddressString_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						// if we get here the command completed successfully
						break; // Get out of the 'while' loop !!!!
					}
					catch(CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
					}
					catch(SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
					}
					catch(Exception expt)
					{
						Logger.DoLog("InspectionSystem:string IPAddressString: Got exception!", Logger.LogLevel.Error, expt);
						throw;
					}
				}
				return retVal;
			}
			set
			{
				// This writes through to the server in a transaction. Unlike the other setters, it
				// does not skip unchanged values, records no rollback value and keeps no local
				// copy, and the stored IPAddress integer is not changed here.
				using(TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int attemptCount = 0;
					while(attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
								continue;
							}
							GetChannel().set_IPAddressString_Long(OID_Long, value);
							SessionInstance.IsServiceAlive = true;
							// if we get here the command completed successfully
							break; // Get out of the 'while' loop !!!!
						}
						catch(CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
						}
						catch(SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
						}
						catch(Exception expt)
						{
							Logger.DoLog("InspectionSystem:string IPAddressString: Got exception!", Logger.LogLevel.Error, expt);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}
		#endregion

		#region SoftwareVersions
		/*****************************************************************************
		* Name: SoftwareVersions Property
		*
		* Description:  Property to get the available Software Versions
		*
		****************************************************************************/
		[Documentation("Returns a string Array of the available Software Versions for this Inspection System (Type)")]
		[Model(false)]
		public ArrayList SoftwareVersions
		{
			get
			{
				// This property is read-only and uncached: each get fetches the list from the
				// server through the retry loop, and returns null if no attempt succeeds.
				System.Collections.ArrayList retVal = null;

				int attemptCount = 0;
				while(attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
							continue;
						}
						retVal=GetChannel().get_SoftwareVersions_Long(OID_Long);
						SessionInstance.IsServiceAlive = true;
						// if we get here the command completed successfully
						break; // Get out of the 'while' loop !!!!
					}
					catch(CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
					}
					catch(SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
					}
					catch(Exception expt)
					{
						Logger.DoLog("InspectionSystem:System.Collections.ArrayList SoftwareVersions: Got exception!", Logger.LogLevel.Error, expt);
						throw;
					}
				}
				return retVal;
			}
		}
		#endregion

		#region SoftwareVersion
		/*****************************************************************************
        * Name: SoftwareVersion Property
        *
        * Description:  The software version of the optical inspection system.
        *
        ****************************************************************************/
		[RangeValue(50)]
		[DefaultValue("")]
		[Documentation("Software version which is installed on the inspection system.")]
		[Model(true)]
		public string SoftwareVersion
		{
			get
			{
				return _fieldSoftwareVersion;
			}
			set
			{
				// This is the same setter pattern as IPName. The value is stored exactly as given
				// and is not checked against SoftwareVersions.
				if (_fieldSoftwareVersion.Equals(value))
				{
					return;
				}

				using(TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int attemptCount = 0;
					while(attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
								continue;
							}
							GetChannel().set_SoftwareVersion_Long(OID_Long, value);

							// Save the old value for a possible rollback
							RollbackManager.Set( _fieldSoftwareVersion, PropertyId.InspectionSystem_SoftwareVersion, this);
							//for properties this is the right place, because insignificant property changes do not need to unplace or replace

							_fieldSoftwareVersion = value;
							SessionInstance.IsServiceAlive = true;
							// if we get here the command completed successfully
							break; // Get out of the 'while' loop !!!!
						}
						catch(CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
						}
						catch(SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
						}
						catch(Exception expt)
						{
							Logger.DoLog("InspectionSystem:string SoftwareVersion: Got exception!", Logger.LogLevel.Error, expt);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}
		#endregion

		#region Type
		/*****************************************************************************
		* Name: Type Property
		*
		* Description:  Object-oriented wrapper for Type Data
		*
		****************************************************************************/
		[Documentation("Coupler containing the current InspectionSystemType object")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor","Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public InspectionSystemType Type
		{
			get
			{
				try
				{
						// The type is resolved lazily from the coupler's OID on the first read
						// after a load, then reused until LoadData clears it. When the coupler is
						// not loaded, null is returned.
						if (_fieldType == null && _fieldTypeId.IsLoaded)
					{
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<InspectionSystemType>( SessionInstance, _fieldTypeId);
					}
					return _fieldType;
				}
				catch(Exception expt)
				{
				Logger.DoLog("InspectionSystem:ProxyBiz.InspectionSystemType Type: Got exception!", Logger.LogLevel.Error, expt);
				throw;
				}
			}
			set
			{
				// Nothing happens when the value equals the resolved type, or when no type OID is
				// loaded and null is assigned.
				if(((_fieldType!=null  && _fieldType.Equals(value)) || (_fieldTypeId.IsLoaded == false && value == null)))
				{
					return;
				}

				//	Will need to check if value was already set and throw an exception first since
				// this is read write
				this.ValidateObjectSessionInstances(value);

				// Reading Type here may resolve the coupler first. Any existing type makes the
				// assignment throw, so a type can only be set while none is present.
				if(this.Type != null)
				{
					throw new ArgumentException("Attempting to re-initialize object type [InspectionSystem] error. This type of object can only be initialized once.");
				}
				using(TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int attemptCount = 0;
					while(attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
								continue;
							}
							if (value != null)
							{
                                // The server is updated first, then the coupler takes the new OID,
                                // then the previous object is recorded for rollback, and finally
                                // the field is replaced.
                                GetChannel().set_TypeRef_Long(OID_Long, ((Business.Objects.InspectionSystemType)value).OID_Long);
							   _fieldTypeId.SetOID(((Business.Objects.InspectionSystemType)value).OID_Long, SessionInstance);

							   // Save the old value for a possible rollback
							   RollbackManager.Set( _fieldType, PropertyId.InspectionSystem_TypeRef, this);
							   //for properties this is the right place, because insignificant property changes do not need to unplace or replace
							   _fieldType = (InspectionSystemType)value;	
							}
							else
							{
							   // Clearing uses a separate server call with null, and sets the
							   // coupler's OID to 0.
							   GetChannel().set_Type_Long(OID_Long, null);
							   _fieldTypeId.SetOID(0, SessionInstance);

							   // Save the old value for a possible rollback
							   RollbackManager.Set( _fieldType, PropertyId.InspectionSystem_TypeRef, this);
							   //for properties this is the right place, because insignificant property changes do not need to unplace or replace
							   _fieldType = null;
							}
							SessionInstance.IsServiceAlive = true;
							// if we get here the command completed successfully
							break; // Get out of the 'while' loop !!!!
						}
						catch(CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
						}
						catch(SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
						}
						catch(Exception expt)
						{
				Logger.DoLog("InspectionSystem:ProxyBiz.InspectionSystemType Type: Got exception!", Logger.LogLevel.Error, expt);
				throw;
						}
					}
					scope.Commit();
				}
			}
		}
		#endregion

		#endregion Properties
        #endregion Constructors

        #region Methods

        /*****************************************************************************
        * Name: GetIPAddressString
        *
        * Description:  
        *    
        *  Get string which represents the whole IPAdress
        *   Helper method new in Cyretix SiplacePro Opertor Proxy release v2.1 build 036
        *
        ****************************************************************************/
        public string GetIPAddressString( )
        {
            // Unlike the property getters, only communication and socket errors are caught inside
            // the loop. Any other exception reaches the outer catch, which logs and rethrows it.
            // null is returned if no attempt succeeds.
            try
            {
                string retVal = null;

                int attemptCount = 0;
                while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
                            continue;
                        }
                        retVal = GetChannel().GetIPAddressString_Long(OID_Long);
                        SessionInstance.IsServiceAlive = true;
                        // if we get here the command completed successfully
                        break; // Get out of the 'while' loop !!!!
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
                    }
                }
                return retVal;
            }
            catch (Exception expt)
            {
                Logger.DoLog("InspectionSystem.GetIPAddressString(): Got exception!", Logger.LogLevel.Error, expt);
                throw;
            }
        }
        /*****************************************************************************
        * Name: PutIPAddressString
        *
        * Description:  
        *   Set string which represents IP and are parsed into an int value. Each IPv4 is seperated by a ".".
        *          
        *
        *  Helper method new in Cyretix SiplacePro Operator Proxy release v2.1 build 036
        *
        ****************************************************************************/
        public void PutIPAddressString(string newVal)
        {
            try
            {	
			    string theVal = newVal;			
            
                // The string goes to the server exactly as given, with no parsing in this class.
                // Neither IPAddress nor any rollback entry is updated here.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int attemptCount = 0;
                    while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref attemptCount);
                                continue;
                            }
                            GetChannel().PutIPAddressString_Long(OID_Long, theVal);
                            SessionInstance.IsServiceAlive = true;
                            // if we get here the command completed successfully
                            break; // Get out of the 'while' loop !!!!
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attemptCount, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attemptCount, se, SessionInstance);
                        }
                    }
                    scope.Commit();
                }
                // This runs after the transaction has committed, outside it. An exception from it
                // is logged by the outer catch like any other.
                OnPutIPAddressStringBusinessRuleCheck(newVal);
            }
            catch (Exception expt)
            {
                Logger.DoLog("InspectionSystem.PutIPAddressString(): Got exception!", Logger.LogLevel.Error, expt);
                throw;
            }
        }
        /*****************************************************************************
                * Name: GetChannel
                *
                * Description:  
                *   Get Source object
                *
                ****************************************************************************/
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInspectionSystem GetChannel()
        {
            // The channel is looked up from the session manager by contract name and session on
            // every call. Each remote call therefore goes through the channel belonging to this
            // proxy's session.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IInspectionSystem>("IInspectionSystem", SessionInstance);
        }
        /*****************************************************************************
        * Name: GetProxy
        *
        * Description:  
        *   Internal method used to get proxy for data transaction cache
        *
        ****************************************************************************/
        object IProxy.GetProxy()
        {
            // This hands the framework the same channel this object uses for its own calls.
            return GetChannel();
        }
        /*****************************************************************************
        * Name: ProcessCreateNotification
        *
        * Description:  Update the data when a sub-object has been added from the server
        *
        ****************************************************************************/
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The notification's association id chooses which collection proxy takes in the new
            // sub-object. Any other id is passed to the custom hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                 case AssociationId.InspectionSystem_m_spComments:
                    // This relies on LoadData having created _fieldComments and
                    // _fieldExternalLinks before notifications arrive.
                    _fieldComments.ProcessCreateNotification(notificationCreate);
                    break;
                 case AssociationId.InspectionSystem_m_spExternalLinks:
                    _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                    break;

                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        /*****************************************************************************
        * Name: ProcessDeleteSubObjectNotification
        *
        * Description:  Update the data when a sub-object is deleted from the server
        *
        ****************************************************************************/
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
			// Each collection is asked in turn, and the first that recognises the OID ends the
			// search with true. The custom hook is consulted only if neither collection claims it.
			if(_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true)
			{
				return true;
			}
			if(_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true)
			{
				return true;
			}
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /*****************************************************************************
        * Name: ProcessUpdateNotification
        *
        * Description:  Update the data when a property changes from the server
        *
        ****************************************************************************/
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // One notification may carry several packets, and each is applied separately with its
            // own version. NewValue is cast to the field's type, so each packet's value must match
            // that type.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int packetVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                     case PropertyId.InspectionSystem_IPName:
						// SetVersionAndUpdate receives the property id, the packet version and the
						// field by reference. Unlike the setters, it makes no server call and
						// records no rollback entry.
						SetVersionAndUpdate(PropertyId.InspectionSystem_IPName, packetVersion, ref _fieldIPName, (string)packet.NewValue);
                        break;
                     case PropertyId.InspectionSystem_IPAddress:
						SetVersionAndUpdate(PropertyId.InspectionSystem_IPAddress, packetVersion, ref _fieldIPAddress, (int)packet.NewValue);
                        break;
                     case PropertyId.InspectionSystem_TraceabilitySystem:
						SetVersionAndUpdate(PropertyId.InspectionSystem_TraceabilitySystem, packetVersion, ref _fieldTraceabilitySystem, (bool)packet.NewValue);
                        break;
                     case PropertyId.InspectionSystem_SoftwareVersion:
						SetVersionAndUpdate(PropertyId.InspectionSystem_SoftwareVersion, packetVersion, ref _fieldSoftwareVersion, (string)packet.NewValue);
                        break;
                     case PropertyId.InspectionSystem_TypeRef:

                        // The type reference arrives as a boxed long OID. It goes to the reference
                        // variant, which receives both the object field and the coupler so they
                        // can be updated together.
                        SetVersionAndUpdateReference(PropertyId.InspectionSystem_TypeRef, packetVersion, ref _fieldType, _fieldTypeId, (long)packet.NewValue);
                        break;

                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #region FindObject
        /*****************************************************************************
       * Name: FindObject
       *
       * Description:  Determines if this object has the given OID
       *
       ****************************************************************************/
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int OID is widened to long. Every int fits, so the result equals that of the
            // long overload.
            return FindObject((long)nOid);
        }
        /*****************************************************************************
        * Name: FindObject
        *
        * Description:  Determines if this object has the given OID
        *
        ****************************************************************************/
        public override IObject FindObject(long nOid)
        {
            IObject foundObject = null;
			// The start message is built only when debug logging is on. The result is logged in
			// finally on every path, including after an exception, when foundObject is still null
			// and "did not find" is written after the error entry.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
			}
            try
            {
                // InternalFindObject checks this object's own OID first and then its sub-objects.
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception expt)
            {
                Logger.DoLog("InspectionSystem.FindObject(): Got exception!", Logger.LogLevel.Error, expt);
                throw;
            }
            finally
            {
                if(foundObject != null)
                {
				    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
        }
        #endregion
        #region FindObjectDeep
        /*****************************************************************************
       * Name: FindObjectDeep
       *
       * Description:  Determines if this object or it's child objects have the given OID
       *
       ****************************************************************************/
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // The int OID is widened and passed to the long overload.
            return FindObjectDeep((long)nOid);
        }

        /*****************************************************************************
        * Name: FindObjectDeep
        *
        * Description:  Determines if this object or it's child objects have the given OID
        *
        ****************************************************************************/
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
			}
            try
            {
                // InternalFindObjectDeep also searches the collections' contents and the type
                // object. It may create the type object while doing so.
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception expt)
            {
                Logger.DoLog("InspectionSystem.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, expt);
                throw;
            }
            finally
            {
                if(foundObject != null)
                {
				    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
        }
        #endregion
        #region GetChildServerObjects
        /*****************************************************************************
       * Name: GetChildServerObjects
       *
       * Description:  Gets the Child Server objects for this object.  Used for OID or Identity Replacement
       *
       ****************************************************************************/
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try block, so this ArgumentNullException is neither
            // logged nor followed by the count log in finally.
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
			}

            try
            {
                // The hierarchy level is passed through as received; InternalGetChildServerObjects
                // increments it for the children.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception expt)
            {
                Logger.DoLog("InspectionSystem.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, expt);
                throw;
            }
            finally
            {
				// The logged count is the dictionary's total size, which includes any entries the
				// caller added before this call.
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
            return;
        }
        /// <summary>
        /// This performs the same argument check as GetChildServerObjects, but writes no start or
        /// result log.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception expt)
            {
                Logger.DoLog("InspectionSystem.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, expt);
                throw;
            }
        }
        #endregion


        /*****************************************************************************
		* Name: FindServerObject
		*
		* Description:  Finds a server object based on the OID
		*
		****************************************************************************/

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
            // The int id is widened and passed to the long overload.
            return FindServerObject((long)nServerObjectId);
        }
        /*****************************************************************************
        * Name: FindServerObject
        *
        * Description:  Finds a server object based on the OID
        *
        ****************************************************************************/
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}

            try
            {
                // InternalFindServerObject matches the type by its coupler OID, so it creates the
                // type object only when that object is the one being sought.
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception expt)
            {
                Logger.DoLog("InspectionSystem.FindServerObject(): Got exception!", Logger.LogLevel.Error, expt);
                throw;
            }
            finally
            {
                if(foundObject !=  null)
                {
				    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
        }

		#region Replacement Methods

		#region IsReferencedInHeirarchy
		/*****************************************************************************
		* Name: IsReferencedInHeirarchy
		*
		* Description:  checks if this object is referenced in the object tree having self as root
		*
		****************************************************************************/
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
            // The int OID is widened and passed to the long overload.
            return IsReferencedInHierarchy((long)nOid);
        }
        /*****************************************************************************
        * Name: IsReferencedInHeirarchy
        *
        * Description:  checks if this object is referenced in the object tree having self as root
        *
        ****************************************************************************/
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool referencedInHierarchy = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
			}

            try
            {
                // The result is logged in finally on every path, and is still false if an
                // exception was thrown.
                referencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
                return referencedInHierarchy;
            }
            catch (Exception expt)
            {
                Logger.DoLog("InspectionSystem.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, expt);
                throw;
            }
            finally
            {
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, referencedInHierarchy, ToString());
            }
        }
        #endregion Replacement Methods
        #region Rollback Methods
		/*****************************************************************************
		* Name: Undo
		*
		* Description:  ENGINE USE ONLY!  Used for undoing changes upon error.
		*
		****************************************************************************/
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first recorded property of the operation is handled, and only local fields
			// change; no server call is made. The stored value is swapped with the current one and
			// written back into rollback.Value at the end. For example, with IPName changed from
			// "A" to "B", Undo sets the field to "A" and stores "B", and a second Undo restores
			// "B".
			UndoProperty rollback = operation[0];
			PropertyId    propertyId = rollback.Id;
            object origValue = rollback.Value;

			switch(propertyId)
			{
				
				case PropertyId.InspectionSystem_IPName:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIPName + "] Orig Value = [" + origValue + "].", "Undo");
                string _fieldIPNameSwap = _fieldIPName;
                _fieldIPName = (string)origValue;
                origValue = _fieldIPNameSwap;
                    break;
				
				case PropertyId.InspectionSystem_IPAddress:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldIPAddress + "] Orig Value = [" + origValue + "].", "Undo");
                // IPAddress and TraceabilitySystem swap through a boxed object, so the current
                // value can be stored back into origValue.
                object _fieldIPAddressSwap = _fieldIPAddress;
                _fieldIPAddress = (int)origValue;
                origValue = _fieldIPAddressSwap;
                    break;
				
				case PropertyId.InspectionSystem_TraceabilitySystem:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTraceabilitySystem.ToString() + "] Orig Value = [" + origValue + "].", "Undo");
                object _fieldTraceabilitySystemSwap = _fieldTraceabilitySystem;
                _fieldTraceabilitySystem = (bool)origValue;
                origValue = _fieldTraceabilitySystemSwap;
                    break;
				case PropertyId.InspectionSystem_SoftwareVersion:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSoftwareVersion + "] Orig Value = [" + origValue + "].", "Undo");
                string _fieldSoftwareVersionSwap = _fieldSoftwareVersion;
                _fieldSoftwareVersion = (string)origValue;
                origValue = _fieldSoftwareVersionSwap;
                    break;
				
				case PropertyId.InspectionSystem_TypeRef:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldType + "] Orig Value = [" + origValue + "].", "Undo");
                InspectionSystemType _fieldTypeSwap = _fieldType;
                _fieldType = (InspectionSystemType)origValue;
                // Undoing the type also keeps the coupler in step: its OID follows the restored
                // object, or becomes 0 when the restored value is null.
                if (_fieldType != null)
                {
                    _fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
                }
                else
                {
                  _fieldTypeId.SetOID(0, SessionInstance);
                }

                origValue = _fieldTypeSwap;
                     break;


				default:
					// Properties not handled here go to the custom hook. Its return value becomes
					// the value stored back into the rollback record.
					origValue = OnCustomUndo(propertyId, origValue);
					break;
			}
			rollback.Value = origValue;
		}

		#endregion
		#region Homegrown Methods
		/*****************************************************************************
		* Name: InternalGetChildServerObjects
		*
		* Description:  Internal recursive method used to add children to ServerObjVec
		*
		****************************************************************************/

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once before recursing, so both collections and the hook see
				// this object's level plus one. For example, a call with 0 reports the children at
				// level 1.
				nHierarchyLevel++;
				// Resource collections are not descended into, and the type reference is never
				// added by this method.
				if(_fieldComments != null && _fieldComments.IsResourceObject == false)
				{
                    ((InternalIObject)_fieldComments).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if(_fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject == false)
				{
                    ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The hook runs after both collections with the same raised level and the same
				// dictionary.
				OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception expt)
			{
				Logger.DoLog("InspectionSystem.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, expt);
				throw;
			}
		}
		/*****************************************************************************
		* Name: InternalGetChildSubObjects
		*
		* Description:  Internal recursive method used to add children to objects
		*
		****************************************************************************/
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// Collections that are resource objects or named objects are skipped. The type
				// reference is never included among the sub-objects.
				if(_fieldComments!=null && _fieldComments.IsResourceObject==false && _fieldComments.IsNamedObject==false)
				{
					((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				if(_fieldExternalLinks!=null && _fieldExternalLinks.IsResourceObject==false && _fieldExternalLinks.IsNamedObject==false)
				{
					((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}
				// The custom hook adds its sub-objects after those of the collections, to the same
				// list.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception expt)
			{
				Logger.DoLog("InspectionSystem.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, expt);
				throw;
			}
		}

        /*****************************************************************************
        * Name: InternalFindObject
        *
        * Description:  Internal recursive method used to find objects
        *
        ****************************************************************************/
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject( int nOid)
        {
            // The int OID is widened and passed to the long overload.
            return InternalFindObject((long)nOid);
        }
        /*****************************************************************************
        * Name: InternalFindObject
        *
        * Description:  Internal recursive method used to find objects
        *
        ****************************************************************************/
        public override IObject InternalFindObject( long nOid)
        {
            try
            {
                // A match on this object's own OID returns it at once. Otherwise the search is
                // handed to InternalFindSubObject.
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (Exception expt)
            {
                Logger.DoLog("InspectionSystem.InternalFindObject(): Got exception!", Logger.LogLevel.Error, expt);
                throw;
            }
        }
        /*****************************************************************************
        * Name: InternalFindObjectDeep
        *
        * Description:  Internal recursive method used to search for an object on
        
        ****************************************************************************/
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep( int nOid)
        {
            // The int OID is widened and passed to the long overload.
            return InternalFindObjectDeep((long)nOid);
        }
        /*****************************************************************************
        * Name: InternalFindObjectDeep
        *
        * Description:  Internal recursive method used to search for an object on
        
        ****************************************************************************/
        public override IObject InternalFindObjectDeep( long nOid)
        {
            try
            {
                IObject foundObject = null;
                // The search order is this object, the Comments proxy and its contents, the
                // ExternalLinks proxy and its contents, the type object, and then the custom hook.
                // The first match wins.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
				if(_fieldComments != null)
				{
				if (_fieldComments.OID_Long == nOid)
				{
					return _fieldComments;
				}
				foundObject =((InternalIObject)_fieldComments).InternalFindObjectDeep( nOid);
				if (foundObject != null)
				{
					return foundObject;
				}
				}
				if(_fieldExternalLinks != null)
				{
				if (_fieldExternalLinks.OID_Long == nOid)
				{
					return _fieldExternalLinks;
				}
				foundObject =((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep( nOid);
				if (foundObject != null)
				{
					return foundObject;
				}
				}
				// If the type has not yet been resolved, it is resolved from its coupler here. A
				// deep search can therefore create the type object and leave it cached in
				// _fieldType.
				if(_fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<InspectionSystemType>( SessionInstance, _fieldTypeId);
				}
				if(_fieldType != null)
				{
				if (_fieldType.OID_Long == nOid)
				{
					return _fieldType;
				}
				foundObject =((InternalIObject)_fieldType).InternalFindObjectDeep( nOid);
				if (foundObject != null)
				{
					return foundObject;
				}
				}

                // The custom hook is reached only when nothing above matched, and its result,
                // possibly null, is returned unchanged.
                foundObject = OnInternalFindObjectDeep(nOid);
				
                return foundObject;
            }
            catch(Exception expt)
            {
                Logger.DoLog("InspectionSystem.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, expt);
                throw;
            }
        }
        /*****************************************************************************
        * Name: InternalFindServerObject
        *
        * Description:  Internal recursive method used to search for a server object
        *
        ****************************************************************************/
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject( int nServerObjectId)
        {
            // The int id is widened and passed to the long overload.
            return InternalFindServerObject((long)nServerObjectId);
        }
        /*****************************************************************************
        * Name: InternalFindServerObject
        *
        * Description:  Internal recursive method used to search for a server object
        *
        ****************************************************************************/
        public override IObject InternalFindServerObject( long nServerObjectId)
        {
            try
            {
				IObject foundObject = null;
				// The collection proxies are searched here but not compared by their own OIDs,
				// unlike in the deep search.
				if (this.OID_Long == nServerObjectId)
				{
					return this;
				}
				if(_fieldComments != null)
				{
				foundObject = ((InternalIObject)_fieldComments).InternalFindServerObject( nServerObjectId);
				if (foundObject != null)
				{
					return foundObject;
				}
				}
				if(_fieldExternalLinks != null)
				{
				foundObject = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject( nServerObjectId);
				if (foundObject != null)
				{
					return foundObject;
				}
				}
				// The type is matched by the coupler's OID, so it is resolved only when it is the
				// object being sought; the match is logged with the type's object type.
				if(_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
				{
					if(_fieldType == null)
					{
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<InspectionSystemType>( SessionInstance, _fieldTypeId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
					return _fieldType;
				}
                foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;
            }
            catch (Exception expt)
            {
                Logger.DoLog("InspectionSystem.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, expt);
                throw;
            }
        }
        /*****************************************************************************
        * Name: InternalIsReferencedInHierarchy
        *
        * Description:  Internal recursive method used to search for a server object
        *
        ****************************************************************************/
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // The int OID is widened and passed to the long overload.
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /*****************************************************************************
        * Name: InternalIsReferencedInHierarchy
        *
        * Description:  Internal recursive method used to search for a server object
        *
        ****************************************************************************/
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // This checks in the same order as the deep search and returns true on the first
                // match.
                if (this.OID_Long == nOid)
                {
                    return true;
                }
				if(_fieldComments != null)
				{
				if(_fieldComments.OID_Long == nOid)
				{
					return true;
				}
				if(((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid) == true)
				{
					return true;
				}
				}
				if(_fieldExternalLinks != null)
				{
				if(_fieldExternalLinks.OID_Long == nOid)
				{
					return true;
				}
				if(((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid) == true)
				{
					return true;
				}
				}
				// Unlike the deep search, the type is checked only if _fieldType has already been
				// resolved; an unresolved coupler is not consulted.
				if(_fieldType != null)
				{
				if(_fieldType.OID_Long == nOid)
				{
					return true;
				}
				if(((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid) == true)
				{
					return true;
				}
				}
                // When nothing above matches, the custom hook decides the result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception expt)
            {
                Logger.DoLog("InspectionSystem.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, expt);
                throw;
            }
        }
		#endregion
        #endregion
        #endregion Methods
    }
}
