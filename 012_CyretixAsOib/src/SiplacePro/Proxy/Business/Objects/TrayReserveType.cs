/*
 * Acts as the client-side proxy for a tray reserve type object that lives on a remote server. Each
 * public constructor asks the server channel to create a new object, either in the session's
 * temporary folder for this object type or in a given folder, optionally with a name and user
 * text, and loads the returned data contract into this instance. The internal constructors instead
 * wrap an existing server object, loading it by OID or path or taking data that was already
 * fetched. Every server call runs in a retry loop that checks the session's service liveness and
 * lets ReliableChannelHelper advance the attempt counter on communication failures. OnLoadData
 * builds or refreshes the feeder speed profile dictionary proxy, and that proxy's add, remove and
 * clear events are sent back to the server channel. The session is the shared state behind all of
 * this: it supplies the channel, retry limit, temp folders, object cache and rollback tracking.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Bcmp = Cyretix.As.Oib.Common.Proxy.Logging;
using System.ServiceModel;
using System.Net.Sockets;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region SIPLACE Base using directives

	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;


	#endregion
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	[Serializable]
	public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType, IReserveType, IObject, IDeserializationCallback, IProxy, IUndo
	{
		//Fields
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, int> _fieldFeederSpeedProfiles;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies _fieldSpecies;
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial> _fieldFiducials;
		private ReceptacleMatrix _fieldReceptacleMatrix = null;
		/// <summary>
		/// Defaults to true until server data sets it.
		/// </summary>
		private bool _fieldConsiderComponentHeight = true;
		/// <summary>
		/// Defaults to PickUpPlaceX.Normal until server data sets it.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX _fieldPickUpPlaceX = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX.Normal;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY _fieldPickUpPlaceY;
		/// <summary>
		/// A dictionary proxy whose keys are pairs of an OperatorPickUpPlaceY and a double, each
		/// mapped to a double.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<OperatorPickUpPlaceY, double>, double> _fieldPickUpPlaceYRules;
		/// <summary>
		/// Both first-receptacle indexes start at 1, not 0, until server data sets them.
		/// </summary>
		private int _fieldNIndexFirstReceptacle = 1;
		private int _fieldMIndexFirstReceptacle = 1;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.UsersFirstReceptacle _fieldUsersFirstReceptacle;
		private int _fieldCycleTime;
		private int _fieldHeadWaitTime;
		private double _fieldFirstReceptacleLocationX;
		/// <summary>
		/// OnSetSizeBusinessRuleCheck writes this field together with _fieldSizeY and then
		/// registers the object for reload on rollback.
		/// </summary>
		private double _fieldSizeX;
		private double _fieldFirstReceptacleLocationY;
		private double _fieldSizeY;
		/// <summary>
		/// OnSetOffsetZeroPointBusinessRuleCheck writes this field as a pair with
		/// _fieldOffsetZeroPointY.
		/// </summary>
		private double _fieldOffsetZeroPointX;
		private double _fieldOffsetZeroPointY;
		private System.Drawing.Color _fieldColor;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.MarginX _fieldAsymmetricDefaultMarginX;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.MarginY _fieldAsymmetricDefaultMarginY;
		private int _fieldDefaultFeederSpeedProfile;
		private bool _fieldAsymmetricMargins;
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, string> _fieldComments;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs _fieldBaseTypeID;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType _fieldDefaultFeederType;
		/// <summary>
		/// Maps each assigned feeder type to its TrayFeederAssignment.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<IFeederType, TrayFeederAssignment> _fieldAssignedTrayFeederTypes;
		private bool _fieldIncompleteTrayDescription;
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
		private double _fieldOverallHeight;

		/// <summary>
		/// Constructor for creating and wrapping new objects on the server.
		/// Connects to the adapter.
		/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayReserveType()
		{
            // The transaction scope wraps the whole retry loop, and Commit is called once, after
            // the loop has been left without an exception.
            using (TransactionScope tsToRetry = new TransactionScope(SessionInstance))
                {
                    // The for header never increments the counter. Only ForceCheckAlive and
                    // HandleCommunicationError receive i by reference, so the loop ends on a
                    // successful break, when those helpers move i up to MaxNumberOfRetryAttempts,
                    // or when an exception escapes.
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // While the session marks the service as down, no server call is tried
                            // unless the session is still initializing. The helper gets the
                            // session and the counter, and continue re-tests the loop condition
                            // with whatever state the helper left.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // Without a folder argument, the new object goes into the session's
                            // temporary folder for this object type. The folder is looked up again
                            // on each attempt, inside the try block.
                            long nOidFolderInTemp = SessionInstance.GetTempFolder(ObjectServerType.TrayReserveType).OID_Long;
                            // The channel returns the created object's data contract, which
                            // LoadData applies to this proxy.
                            this.LoadData(GetChannel().CreateFromFolder_Long(nOidFolderInTemp));
                            // A call that got through marks the service alive, so later calls on
                            // this session skip the liveness branch.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            // CommunicationException and SocketException go to the helper together
                            // with the counter, and the loop goes on to the next attempt instead
                            // of failing.
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged at error level and rethrown. This
                            // leaves the transaction scope before Commit is reached.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }

                    }
                   tsToRetry.Commit();
                }
		}

		/// <summary>
		/// Constructor for creating and wrapping new objects on the server with a predefined folder.
		/// Connects to the adapter.
		/// </summary>
		/// <param name="folder">ProxyBiz.Folder.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveTypeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayReserveType(Folder folder)
		{
            // Uses the same retry pattern as the parameterless constructor, but creates the object
            // in the given folder. The folder must not be null: its OID_Long is read inside the
            // try, and a NullReferenceException there falls to the general catch, where it is
            // logged and rethrown.
            using (TransactionScope tsToRetry = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // The folder's OID is read again on each attempt, so the same folder
                            // is used for every retry.
                            this.LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    tsToRetry.Commit();
                }
		}

		/// <summary>
		/// Constructor for creating and wrapping new objects on the server.
		/// </summary>
		/// <param name="strName">Name.</param>
		/// <param name="strUserText">UserText.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayReserveType(string strName, string strUserText)
            : base()
        {
            // Creates the object in the session's temporary folder and sends the name and user
            // text in the same server call. The retry loop and commit match the parameterless
            // constructor.
            using (TransactionScope tsToRetry = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            long nOidFolderInTemp = SessionInstance.GetTempFolder(ObjectServerType.TrayReserveType).OID_Long;
                            this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nOidFolderInTemp, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType(string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    tsToRetry.Commit();
                }
        }

		/// <summary>
		/// Constructor for creating and wrapping new objects on the server with a predefined folder.
		/// </summary>
		/// <param name="folder">ProxyBiz.Folder.</param>
		/// <param name="strName">Name.</param>
		/// <param name="strUserText">UserText.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayReserveType(Folder folder, string strName, string strUserText)
            : base()
        {
            // Combines an explicit folder with name and user text, so no temp folder lookup
            // happens.
            using (TransactionScope tsToRetry = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            // A single channel call creates the object in the folder and sets its
                            // name and user text together.
                            this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    tsToRetry.Commit();
                }
        }

		/// <summary>
		/// Constructor for creating and wrapping new objects on the server with a predefined folder.
		/// </summary>
		/// <param name="folder">ProxyBiz.Folder.</param>
		/// <param name="strName">Name.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrayReserveType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrayReserveType(Folder folder, string strName)
		{
            // Takes a folder and a name only; the server call sends no user text.
            using (TransactionScope tsToRetry = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            this.LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder,string strName): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    tsToRetry.Commit();
                }
		}

        /// <summary>
        /// Constructor for creating and wrapping new objects on the server.
        /// </summary>
        /// <param name="session">The session instance to use. Must not be null!</param>
        public TrayReserveType(ProxyArch.Session session)
            : base(session)
        {
            // Hands the session to the base constructor before the retry loop reads
            // SessionInstance. The creation steps are the same as in the parameterless
            // constructor.
            using (TransactionScope tsToRetry = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            long nOidFolderInTemp = SessionInstance.GetTempFolder(ObjectServerType.TrayReserveType).OID_Long;
                            this.LoadData(GetChannel().CreateFromFolder_Long(nOidFolderInTemp));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    tsToRetry.Commit();
                }
        }

		/// <summary>
		/// Constructor for creating and wrapping new objects on the server with a predefined folder.
		/// </summary>
        /// <param name="folder">ProxyBiz.Folder.</param>
        /// <param name="session">The session instance to use. Must not be null!</param>
        public TrayReserveType(Folder folder, ProxyArch.Session session)
            : base(session)
        {
            // Session-aware counterpart of the folder-only constructor. A null folder fails inside
            // the try and is logged and rethrown.
            using (TransactionScope tsToRetry = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            this.LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    tsToRetry.Commit();
                }
        }

		/// <summary>
		/// Constructor for creating and wrapping new objects on the server.
		/// </summary>
        /// <param name="strName">Name.</param>
        /// <param name="strUserText">UserText.</param>
        /// <param name="session">The session instance to use. Must not be null!</param>
        public TrayReserveType(string strName, string strUserText, ProxyArch.Session session)
            : base(session)
        {
            // Session-aware counterpart of the name and user text constructor. The temp folder
            // lookup and the creation both happen inside each attempt.
            using (TransactionScope tsToRetry = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            long nOidFolderInTemp = SessionInstance.GetTempFolder(ObjectServerType.TrayReserveType).OID_Long;
                            this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(nOidFolderInTemp, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType(string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    tsToRetry.Commit();
                }
        }

		/// <summary>
		/// Constructor for creating and wrapping new objects on the server with a predefined folder.
		/// </summary>
        /// <param name="folder">ProxyBiz.Folder.</param>
        /// <param name="strName">Name.</param>
        /// <param name="strUserText">UserText.</param>
        /// <param name="session">The session instance to use. Must not be null!</param>
        public TrayReserveType(Folder folder, string strName, string strUserText, ProxyArch.Session session)
            : base(session)
        {
            // Session-aware form of creation with a folder, name and user text.
            using (TransactionScope tsToRetry = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            this.LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    tsToRetry.Commit();
                }
        }

		/// <summary>
		/// Constructor for creating and wrapping new objects on the server with a predefined folder.
		/// </summary>
        /// <param name="folder">ProxyBiz.Folder.</param>
        /// <param name="strName">Name.</param>
        /// <param name="session">The session instance to use. Must not be null!</param>
        public TrayReserveType(Folder folder, string strName, ProxyArch.Session session)
            : base(session)
        {
            // Session-aware form of creation with a folder and name, sending no user text.
            using (TransactionScope tsToRetry = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }
                            this.LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    tsToRetry.Commit();
                }
        }

		/// <summary>
		/// Loads an existing server object by OID. It uses the same liveness check and retry rules
		/// as the constructors but opens no TransactionScope of its own, so nothing is committed
		/// here. Communication errors are retried; any other exception is logged and rethrown.
		/// </summary>
		private void Load(long nOid)
		{
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }
                    // LoadNi_Long fetches the object's data contract by its long OID, and LoadData
                    // applies it to this proxy.
                    this.LoadData(GetChannel().LoadNi_Long(nOid));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("TrayReserveType.Load(int nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
		}
		

		/// <summary>
		/// Wraps an existing server object identified by OID. The session goes to the base
		/// constructor first because Load reads SessionInstance for its channel and retry limit.
		/// </summary>
		internal TrayReserveType(long nOid, ProxyArch.Session session)
			: base(session)
		{
			this.Load(nOid);
		}

		/// <summary>
		/// Wraps an existing object located by path, passing it to the overload of Load that takes
		/// a string.
		/// </summary>
		internal TrayReserveType(string strPath, ProxyArch.Session session)
			: base(session)
		{
			this.Load(strPath);
		}

		/// <summary>
		/// Wraps data already fetched from the server, so no channel call and no retry loop are
		/// made here.
		/// </summary>
		internal TrayReserveType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType data, ProxyArch.Session session)
			: base(session)
		{
			this.LoadData(data);
		}

		/// <summary>
		/// Accepts the general named-object contract and casts it to the tray reserve type
		/// contract. Passing any other concrete contract type throws InvalidCastException before
		/// any data is applied.
		/// </summary>
		internal TrayReserveType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Session session)
			: base(session)
		{
			this.LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)data);
		}

		//Properties
		private void OnSetSizeBusinessRuleCheck(double dX, double dY)
		{
			// Stores both dimensions locally in one step and then registers this object with the
			// session's RequiresReloadOnRollback, the same two-step pattern the offset setter
			// below uses for its own pair.
			_fieldSizeX = dX;
			_fieldSizeY = dY;
			SessionInstance.RequiresReloadOnRollback(this);
		}

		private void OnSetOffsetZeroPointBusinessRuleCheck(double dX, double dY)
		{
			// Writes the offset pair before the registration that follows.
			_fieldOffsetZeroPointX = dX;
			_fieldOffsetZeroPointY = dY;
			//Register for reload on rollback because this value
			//is changed when the zero point is onloaded from somewhere else.
			SessionInstance.RequiresReloadOnRollback(this);
		}

		/// <summary>
		///		Available feeder speed profiles/ wait times for this reserve type.
		/// </summary>
		/// <value>List of feeder speed profiles/ wait times</value>
		[Documentation("Available feeder speed profiles/ wait times for this reserve type.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
		public DictionaryProxy<int, int> FeederSpeedProfiles
		{
			// Returns the proxy that the first OnLoadData call creates, so it is null before any
			// data has been loaded. Later loads refresh this same instance rather than replacing
			// it, so callers holding the reference see the updates.
			get
			{
				return _fieldFeederSpeedProfiles;
			}
		}

		/// <summary>
		/// Returns the DefaultFeederType property rather than building a new feeder type from this
		/// reserve type's own fields.
		/// </summary>
		public IFeederType ToFeederType()
		{
			return this.DefaultFeederType;
		}


		/// <summary>
		/// Runs after binary deserialization. The session must be attached first, because the cache
		/// registration below reads _session. Resource objects are then added to the session's
		/// object cache as static entries keyed by OID, and parent links are restored last.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if ((_session != null) && this.IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Casts the base contract to the tray reserve type contract and, in the code here, syncs
		/// only the feeder speed profiles. The first load creates and wires the proxy; later loads
		/// merge into the existing one.
		/// </summary>
		protected override void OnLoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
		{
			var data = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)dataObjectBase;


			#region FeederSpeedProfiles
			// On the first load, the dictionary proxy is built with its association id and a
			// read-only info list holding a single false entry. The three change events are then
			// hooked so that edits made through the proxy are forwarded to the server channel.
			if (_fieldFeederSpeedProfiles == null)
			{
				List<bool> readOnlyInfo = new List<bool>();
				readOnlyInfo.Add(false);
				_fieldFeederSpeedProfiles = new DictionaryProxy<int, int>(SessionInstance, this, AssociationId.TrayReserveType_m_spFeederSpeedProfiles, false, readOnlyInfo);
				_fieldFeederSpeedProfiles.DictionaryAdding += new DictionaryChangeEvent(OnFeederSpeedProfilesAdding);
				_fieldFeederSpeedProfiles.DictionaryRemoving += new DictionaryChangeEvent(OnFeederSpeedProfilesRemoving);
				_fieldFeederSpeedProfiles.DictionaryClearing += new DictionaryChangeEvent(OnFeederSpeedProfilesClearing);

				// Each data entry maps a key to a pair: the pair's Value becomes the dictionary
				// value, and the pair's Key is passed as the third argument to AddInternal. For an
				// entry 5 -> (Key 900, Value 40) the call is AddInternal(5, 40, 900). A null
				// collection leaves the new proxy empty.
				if (data.FeederSpeedProfiles_CR_Long != null)
					foreach (var item in data.FeederSpeedProfiles_CR_Long)
					{
						var key = item.Key;
						var value1 = item.Value.Value;
						{
							var value2 = item.Value.Key;
							{
								var value = value1;
								_fieldFeederSpeedProfiles.AddInternal(key, value, value2);
							}
						}
					}//del data foreach loop
			}
			else
			{
				// On later loads, the keys to drop are worked out from the current proxy and the
				// incoming data before anything is added. Missing keys are then added, and the
				// gathered keys are removed.
				if (data.FeederSpeedProfiles_CR_Long != null)
				{
					var keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<int, int, int, int>(ref _fieldFeederSpeedProfiles, data.FeederSpeedProfiles_CR_Long);


					foreach (var item in data.FeederSpeedProfiles_CR_Long)
					{
						var key = item.Key;
						var value1 = item.Value.Value;
						{
							var value2 = item.Value.Key;
							{
								var value = value1;
								// Only keys not already present are added. A key present in both
								// the proxy and the data keeps its current value and
								// third-argument entry, even if the server now sends a different
								// value.
								if (!_fieldFeederSpeedProfiles.ContainsKey(key))
									_fieldFeederSpeedProfiles.AddInternal(key, value, value2);
							}
						}
					}//del data foreach loop
					// Removal runs after the add pass and uses the key list gathered before it.
					foreach (var key in keysToBeRemoved)
					{
						_fieldFeederSpeedProfiles.RemoveInternal(key);
					}
				}
				else
				{
					// A null collection from the server empties the existing proxy instead of
					// leaving its old entries.
					_fieldFeederSpeedProfiles.ClearInternal();
				}
			}

			#endregion
		}


		/// <summary>
		/// Forwards an add made through the proxy to the server, passing this object's OID and the
		/// event's key and value cast to int. The long the channel returns is handed back to the
		/// proxy. The call commits in its own transaction scope, and an exception from the channel
		/// leaves before Commit.
		/// </summary>
		[Obsolete]
		private long OnFeederSpeedProfilesAdding(object sender, DictionaryChangeArgs args)
		{
			long retVal = -1;
			using (TransactionScope tsLocal = new TransactionScope(SessionInstance))
			{
				retVal = GetChannel().FeederSpeedProfilesAdd2_Long(this.OID_Long, (int)args.Key, (int)args.Value);
				tsLocal.Commit();
			}
			return retVal;
		}

		/// <summary>
		/// Removes the event's key for this object's OID on the server inside a local transaction
		/// scope. It returns -1 in every case.
		/// </summary>
		[Obsolete]
		private long OnFeederSpeedProfilesRemoving(object sender, DictionaryChangeArgs args)
		{
			long retVal = -1;
			using (TransactionScope tsLocal = new TransactionScope(SessionInstance))
			{
				GetChannel().FeederSpeedProfilesRemove_Long(this.OID_Long, (int)args.Key);
				tsLocal.Commit();
			}
			return retVal;
		}

		/// <summary>
		/// Clears all feeder speed profile entries for this object's OID on the server inside a
		/// local transaction scope. It returns -1 in every case.
		/// </summary>
		[Obsolete]
		private long OnFeederSpeedProfilesClearing(object sender, DictionaryChangeArgs args)
		{
			long retVal = -1;
			using (TransactionScope tsLocal = new TransactionScope(SessionInstance))
			{
				GetChannel().FeederSpeedProfilesClear_Long(this.OID_Long);
				tsLocal.Commit();
			}
			return retVal;
		}
	}
}
