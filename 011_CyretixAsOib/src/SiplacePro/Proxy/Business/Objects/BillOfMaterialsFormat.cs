/*
 * Mirrors one bill-of-materials import format object that lives on a server. The proxy keeps local
 * copies of its delimiters, column indices, range indicators, folder paths and mapping-rule
 * reference, and sends every change through the channel from GetChannel. Constructors either
 * create the object on the server in a folder or load it by OID, path or data, and every path ends
 * in LoadData, which fills the fields and registers the proxy in the session cache. Setters call
 * the server first, then record the old value for rollback, then update the field, and Undo swaps
 * that value back. Server notifications update fields by property id, and the mapping rule is
 * resolved lazily from its coupler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ContractData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Defines a BillOfMaterialsFormat to import BOM(Bill of Material) files.
	/// </summary>
	[Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class BillOfMaterialsFormat : ProxyArch.BaseClasses.ServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
	{
		#region Fields

		/// <summary>
		/// Cached proxy of the referenced mapping rule. It stays null until a getter or a search
		/// resolves it from _fieldMappingRulesId, and LoadData sets it back to null on every load,
		/// so after a reload the next access resolves it again.
		/// </summary>
		private CadImportMappingRule _fieldMappingRules;
		/// <summary>
		/// These initial values match the DefaultValue attributes on the matching properties. They
		/// hold only until LoadData copies the server's values over them, which every constructor
		/// path does.
		/// </summary>
		private bool _fieldTreatConsecutiveDelimitersAsOne = false;
		/// <summary>
		/// Column indices start at 0 here. Neither this class nor its setters check a range or a
		/// sign, so any int the server returns or a caller assigns is kept as is.
		/// </summary>
		private int _fieldRefDesignatorColumnIndex = 0;
		private int _fieldComponentColumnIndex = 0;
		private int _fieldComponentShapeColumnIndex = 0;
		private int _fieldMappingColumnIndex = 0;
		/// <summary>
		/// String settings start as empty strings rather than null. This lets the setters call
		/// Equals on the field before the first load without a null reference.
		/// </summary>
		private string _fieldRefDesignatorRangeIndicator = "";
		private string _fieldComponentNameRangeIndicator = "";
		private string _fieldComponentSourceFolder = "";
		private string _fieldComponentTargetFolder = "";
		private string _fieldComponentShapeSourceFolder = "";
		private string _fieldComponentShapeTargetFolder = "";
		/// <summary>
		/// Holds the OID of the referenced mapping rule and is the lasting record of the reference;
		/// _fieldMappingRules is only a cache built from it. The field is readonly, so it is
		/// changed in place through SetOID. The setter and Undo write OID 0 into it when the
		/// reference is cleared.
		/// </summary>
		private readonly ProxyArch.Objects.Coupler _fieldMappingRulesId = new ProxyArch.Objects.Coupler();
		/// <summary>
		/// The field delimiter starts as a tab character and the list delimiter on the next line as
		/// a comma. Both match the DefaultValue attributes of FieldDelimiter and ListDelimiter.
		/// </summary>
		private string _fieldFieldDelimiter = "\t";
		private string _fieldListDelimiter = ",";

		#endregion Fields

		#region IDeserializationCallback

		/// <summary>
		/// Restores the session and the parent links after the object has been deserialized.
		/// </summary>
		/// <param name="sender"></param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session has to be set first, because _session is read right below and the object
			// cache is reached through it. A freshly deserialized object has no session of its own
			// until this call.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				// Only resource objects are registered here, as static cache entries keyed by OID,
				// so later lookups by that OID return this deserialized instance. Other objects
				// are registered by LoadData instead, as named objects.
				_session.ObjectCache.AddStaticObject(OID, this);
			}
			// Parent links are restored last, once the session and the cache entry exist.
			SetParentsAfterDeserialization();
		}

		#endregion IDeserializationCallback

        #region Constructors

		#region Default constructor

		/// <summary>
		/// Create a new Object of Type BillOfMaterialsFormat in the temp folder of the session.
		/// </summary>
		[Obsolete( "This constructor only works when connecting to one SPI adapter. Please use BillOfMaterialsFormat(ProxyArch.Session session) if you are connecting to more than one adapter." )]
		public BillOfMaterialsFormat() : base()
		{
			// The whole create runs inside one transaction scope, and the scope is committed only
			// after the retry loop ends. An exception rethrown from the general catch leaves the
			// using block without reaching Commit.
			using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
			{
				// The loop never increments nRetryAttempts itself. The counter is passed by ref to
				// ForceCheckAlive and HandleCommunicationError, so those helpers decide how fast
				// the loop reaches MaxNumberOfRetryAttempts.
				int nRetryAttempts = 0;
				while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
                        // When the service is marked as down and the session is not initializing,
                        // this pass only checks the connection and makes no create call. A later
                        // pass tries the create again once IsServiceAlive is back, or once the
                        // session is initializing.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
						    // With no folder given, the new object goes into the session's temp
						    // folder for this object type. The folder's OID is looked up again on
						    // every attempt.
						    int id = SessionInstance.GetTempFolder( ObjectServerType.BillOfMaterialsFormat ).OID;
						    // CreateFromFolder returns the server's data for the newly created
						    // object. LoadData copies that data into this proxy and registers it
						    // in the cache, so the proxy gets its OID only here.
						    LoadData( GetChannel().CreateFromFolder( id ) );
                            // A successful server call marks the service as alive, so the next
                            // server call made through this pattern skips the connection check.
                            SessionInstance.IsServiceAlive = true;
						    break;
                        }
					}
					catch( System.ServiceModel.CommunicationException ce )
					{
						// Communication and socket failures go to the helper together with the
						// counter, and the loop then starts another pass. These are the only
						// exception types that are retried.
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
					}
					catch( System.Net.Sockets.SocketException se )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
					}
					catch( Exception ex )
					{
						// Any other exception is logged and rethrown at once without another
						// attempt. The transaction scope is then disposed without a commit.
						Logger.DoLog( "BillOfMaterialsFormat(): Got exception!", Logger.LogLevel.Error, ex );
						throw;
					}
				}
				// Commit runs after any normal exit from the loop: either the break after a
				// successful load, or the counter reaching the limit.
				ts.Commit();
			}
		}

		#endregion Default constructor

		#region Folder constructor

		/// <summary>
		/// Create a new Object of Type BillOfMaterialsFormat in the given folder of the session.
		/// </summary>
		/// <param name="folder"></param>
		[Obsolete( "This constructor only works when connecting to one SPI adapter. Please use BillOfMaterialsFormatProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter." )]
		public BillOfMaterialsFormat( Folder folder ) : base()
		{
			// Same create-with-retry sequence as the parameterless constructor, except that the
			// object is created in the given folder instead of the temp folder.
			using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
			{
				int nRetryAttempts = 0;
				while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
						    // folder.OID is read on every attempt. A null folder raises
						    // NullReferenceException, which is not a communication error, so the
						    // general catch logs it and rethrows without retrying.
						    LoadData( GetChannel().CreateFromFolder( folder.OID ) );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
					}
					catch( System.ServiceModel.CommunicationException ce )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
					}
					catch( System.Net.Sockets.SocketException se )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
					}
					catch( Exception ex )
					{
						Logger.DoLog( "BillOfMaterialsFormat(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex );
						throw;
					}
				}
				ts.Commit();
			}
		}

		#endregion Folder constructor

		#region Default Parent constructor

		/// <summary>
		/// Create a new Object of Type BillOfMaterialsFormat in the temp folder of the session while specifying Name and UserText.
		/// </summary>
		[Obsolete( "This constructor only works when connecting to one SPI adapter. Please use BillOfMaterialsFormat(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter." )]
		public BillOfMaterialsFormat( string strName, string strUserText  ) : base()
		{
			// Creates the object in the temp folder and sends the name and user text in the same
			// server call. Both values are therefore set by the create itself rather than by later
			// setters, and only one round trip is retried.
			using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
			{
				int nRetryAttempts = 0;
				while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
						    int id = SessionInstance.GetTempFolder( ObjectServerType.BillOfMaterialsFormat ).OID;
						    // The server's response, not the arguments, is what LoadData stores,
						    // so any change the server makes to the name or text shows up in the
						    // loaded state.
						    LoadData( GetChannel().CreateFromFolderWithNameUserText( id, strName, strUserText) );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
					}
					catch( System.ServiceModel.CommunicationException ce )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
					}
					catch( System.Net.Sockets.SocketException se )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
					}
					catch( Exception ex )
					{
						Logger.DoLog( "BillOfMaterialsFormat(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex );
						throw;
					}
				}
				ts.Commit();
			}
		}

		#endregion Default Parent constructor

		#region Folder Parent constructor

		/// <summary>
		/// Create a new Object of Type BillOfMaterialsFormat  in the given Folder  while specifying Name and UserText.
		/// </summary>
		/// <param name="folder"></param>
		[Obsolete( "This constructor only works when connecting to one SPI adapter. Please use BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter." )]
		public BillOfMaterialsFormat( ProxyBiz.Folder folder ,string strName, string strUserText  ) : base()
		{
			// Combines the two variants above: the object is created in the given folder, and the
			// name and user text are sent with the create call.
			using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
			{
				int nRetryAttempts = 0;
				while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
						    // A null folder fails here in the same way as in the folder-only
						    // constructor: it is logged and rethrown and never retried.
						    LoadData( GetChannel().CreateFromFolderWithNameUserText( folder.OID, strName, strUserText) );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
					}
					catch( System.ServiceModel.CommunicationException ce )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
					}
					catch( System.Net.Sockets.SocketException se )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
					}
					catch( Exception ex )
					{
						Logger.DoLog( "BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex );
						throw;
					}
				}
				ts.Commit();
			}
		}

		#endregion Folder Parent constructor

		#region Folder Name constructor

		/// <summary>
		/// Create a new Object of Type BillOfMaterialsFormat  in the given Folder  while specifying Name.
		/// It creates default values for all other mandatory object properties ( like UserText == "String").
		/// </summary> 
		/// <param name="folder"></param>
		[Obsolete( "This constructor only works when connecting to one SPI adapter. Please use BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter." )]
		public BillOfMaterialsFormat( ProxyBiz.Folder folder ,string strName ) : base()
		{
			// Only the name is sent. Whatever user text and other mandatory values the object ends
			// up with come from the server's response, which LoadData loads.
			using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
			{
				int nRetryAttempts = 0;
				while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
						    LoadData( GetChannel().CreateFromFolderWithName( folder.OID, strName ) );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
					}
					catch( System.ServiceModel.CommunicationException ce )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
					}
					catch( System.Net.Sockets.SocketException se )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
					}
					catch( Exception ex )
					{
						Logger.DoLog( "BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex );
						throw;
					}
				}
				ts.Commit();
			}
		}


		#endregion Folder Name constructor

		#region constructor for Session

        /// <summary>
        /// Create a new Object of Type BillOfMaterialsFormat in the temp folder of the session.
        /// </summary>
        public BillOfMaterialsFormat(Architecture.Objects.Session session): base(session)
		{
			// This overload and the ones after it pass the session to the base constructor, so
			// SessionInstance is the given session. The obsolete overloads call the parameterless
			// base constructor instead.
			using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
			{
				int nRetryAttempts = 0;
				while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
						    // The temp folder is taken from the given session, so objects created
						    // for different sessions each land in their own session's temp folder.
						    int id = SessionInstance.GetTempFolder( ObjectServerType.BillOfMaterialsFormat ).OID;
						    LoadData( GetChannel().CreateFromFolder( id ) );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
					}
					catch( System.ServiceModel.CommunicationException ce )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
					}
					catch( System.Net.Sockets.SocketException se )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
					}
					catch( Exception ex )
					{
						Logger.DoLog( "BillOfMaterialsFormat(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
						throw;
					}
				}
				ts.Commit();
			}
		}

		#endregion constructor for Session

        #region constructor for Folder/Session

        /// <summary>
        /// Create a new Object of Type BillOfMaterialsFormat in the given folder.
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="session"></param>
        public BillOfMaterialsFormat(Folder folder, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Same sequence with an explicit folder and session. Only folder.OID is sent, and it
            // goes to the channel of the given session.
            using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            // On success the loop leaves with break, so Commit below runs right
                            // after the object is loaded.
                            LoadData(GetChannel().CreateFromFolder(folder.OID));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BillOfMaterialsFormat(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                ts.Commit();
            }
        }

        #endregion constructor for Forlder/Session

        #region constructor for Session/name/userText

        /// <summary>
        /// Create a new Object of Type BillOfMaterialsFormat in the temp folder of the session while specifying Name and UserText.
        /// </summary>
        public BillOfMaterialsFormat(string strName, string strUserText, Architecture.Objects.Session session): base(session)
		{
			// Session-aware version of the temp-folder create that also sets the name and user
			// text. The retry, logging and commit behave as in the other constructors.
			using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
			{
				int nRetryAttempts = 0;
				while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
						    // The temp folder is looked up from the session passed in, not from
						    // any session the base class might otherwise provide.
						    int id = SessionInstance.GetTempFolder( ObjectServerType.BillOfMaterialsFormat ).OID;
						    LoadData( GetChannel().CreateFromFolderWithNameUserText( id, strName, strUserText) );
						    SessionInstance.IsServiceAlive = true;
						    break;
                        }
					}
					catch( System.ServiceModel.CommunicationException ce )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
					}
					catch( System.Net.Sockets.SocketException se )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
					}
					catch( Exception ex )
					{
						Logger.DoLog( "BillOfMaterialsFormat(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
						throw;
					}
				}
				ts.Commit();
			}
		}

		#endregion constructor for Session/name/userText

        #region constructor for Folder/name/userText/Session

        /// <summary>
        /// Create a new Object of Type BillOfMaterialsFormat in the given folder while specifying Name and UserText.
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="strName"></param>
        /// <param name="strUserText"></param>
        /// <param name="session"></param>
        public BillOfMaterialsFormat(Folder folder, string strName, string strUserText, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Session-aware version of the folder create that also sets the name and user text.
            // Only the folder's OID travels to the server.
            using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithNameUserText(folder.OID, strName, strUserText));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                ts.Commit();
            }
        }

        #endregion constructor for Folder/name/userText/Session

        #region constructor for Folder/name/Session

        /// <summary>
        /// Create a new Object of Type BillOfMaterialsFormat in the given folder while specifying Name.
        /// It creates default values for all other mandatory object properties ( like UserText == "String").
        /// </summary>
        public BillOfMaterialsFormat(Folder folder, string strName, ProxyArch.Objects.Session session)
            : base(session)
        {
            // Session-aware version of the folder create with a name only. The remaining values
            // come back from the server and are loaded by LoadData.
            using (var ts = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int nRetryAttempts = 0;
                while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            LoadData(GetChannel().CreateFromFolderWithName(folder.OID, strName));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("BillOfMaterialsFormat(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                ts.Commit();
            }
        }

        #endregion constructor for Folder/name/Session

        #region old Load by OID

		/// <summary>
		/// Load with specified OID
		/// </summary>
		/// <param name="nOid"></param>
		/// <param name="session"></param>
        internal BillOfMaterialsFormat(int nOid, Architecture.Objects.Session session): base(session)
        {
            // Loads an existing object by OID. Nothing is created, so unlike the creating
            // constructors no transaction scope is opened.
            Load( nOid );
        }

		#endregion old Load by OID

		#region old Load by Path

		/// <summary>
		/// Load with specified path
		/// </summary>
		/// <param name="strPath"></param>
		/// <param name="session"></param>
        internal BillOfMaterialsFormat(string strPath, Architecture.Objects.Session session): base(session)
        {
            // Loads an existing object by its path through the string overload of Load.
            Load( strPath );
        }

		#endregion old Load by Path

		#region old Load by Data

		/// <summary>
		/// Load with specified data
		/// </summary>
		/// <param name="strPath"></param>
        internal BillOfMaterialsFormat(ContractData.Business.Objects.BillOfMaterialsFormat data, ProxyArch.Objects.Session session)
            : base(session)
		{
			// Uses data that was already fetched, so no server call is made and no retry loop is
			// needed.
			LoadData( data );
		}

		/// <summary>
		/// Internal constructor to create Object of type BillOfMaterialsFormat from data. This should only by called from other subclasses but never from outside of this assembly.
		/// </summary>
		/// <param name="data">The Data that ownds all the objects properties values.</param>
        internal BillOfMaterialsFormat(ContractData.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session)
            : base(session)
		{
			// The explicit cast throws InvalidCastException when data is another NamedObjectBase
			// subtype. LoadDataFromBase, by contrast, silently ignores data of the wrong type.
			LoadData( ( ContractData.Business.Objects.BillOfMaterialsFormat )data );
		}

		#endregion old Load by Data

		#endregion Constructors


		#region Load()

		/// <summary>
		/// Load with specified OID
		/// </summary>
		/// <param name="nOid"></param>
		private void Load( int nOid )
		{
			// Same retry pattern as the constructors, but return instead of break leaves the
			// method as soon as the data is loaded. No transaction scope is opened, because this
			// only reads.
			int nRetryAttempts = 0;
			while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else
                    {
                        // LoadNi returns the data for the OID, and LoadData does the field copy
                        // and the cache registration.
                        LoadData(GetChannel().LoadNi(nOid));
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
				}
				catch( System.ServiceModel.CommunicationException ce )
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
				}
				catch( System.Net.Sockets.SocketException se )
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
				}
				catch( Exception ex )
				{
					Logger.DoLog( "BillOfMaterialsFormat.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
		}

		/// <summary>
		/// Load with specified path
		/// </summary>
		/// <param name="strPath"></param>
		private void Load( string strPath )
		{
			// Path-based twin of the OID loader. The only difference is the LoadNi overload that
			// is called.
			int nRetryAttempts = 0;
			while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else
                    {
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
				}
				catch( System.ServiceModel.CommunicationException ce )
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
				}
				catch( System.Net.Sockets.SocketException se )
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
				}
				catch( Exception ex )
				{
					Logger.DoLog( "BillOfMaterialsFormat.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
		}

		#endregion Load()

		#region ObjectBase Functions

		/// <summary>
		/// Specialized LoadData for proper handling of data of type ContractData.Business.Objects.BillOfMaterialsFormat
		/// </summary>
		/// <param name="data"></param>
        internal override void LoadDataFromBase(ContractData.Architecture.BaseClasses.ObjectBase data)
		{
			// The as-cast yields null for any other data type, and such data is then ignored
			// without an error or a log entry.
			var dataSpecialized = data as ContractData.Business.Objects.BillOfMaterialsFormat;

			if ( dataSpecialized != null )
			{
				LoadData( dataSpecialized );
			}
		}

		/// <summary>
		/// Specialized LoadData for proper handling of data of type ContractData.Business.Objects.BillOfMaterialsFormat
		/// </summary>
		/// <param name="data"></param>
        internal void LoadData(ContractData.Business.Objects.BillOfMaterialsFormat data)
		{
			// LockObject serializes loads of this proxy, so two loads never interleave their field
			// copies. The property setters below do not take this lock.
			lock( LockObject )
			{
				// data.OID is read before anything else, so the data object must not be null.
				Logger.DoLog( "Loading BillOfMaterialsFormat with OID: {0}", data.OID );
				// A resource object that is already loaded is never refreshed. Reload and
				// ReloadInitialize both end here for such an object and keep the current values.
				if( IsLoaded == true && IsResourceObject == true )
				{
					return;
				}
				// IsLoaded is cleared before the copy and set again only at the very end. If
				// anything in between throws, the proxy stays marked as not loaded.
				IsLoaded = false;

                // A negative OID marks a temporary id. It is replaced by the mapped real OID when
                // the session knows one: for example, data.OID -5 with MapOids[-5] = 1234 becomes
                // 1234 before SetOid. A negative id with no mapping is kept as it is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                    //if server item which is created, after loading, and if IID_Float is stored somewhere as TempOID,
                    //it should be updated to real OID, this leads to "An item or folder with that name already exists" error.
                }
                // SetOid runs before base.LoadData and before the cache registration, so both see
                // the final OID and not the temporary one.
                SetOid(data.OID);
                base.LoadData(data);
                // The proxy is registered as a named object under its OID. This happens on every
                // load that gets past the early return, so the cache always points at this
                // instance.
                SessionInstance.ObjectCache.AddNamedObject(OID, this);

				// Every persisted setting is copied from the data. The four range-designator flags
				// near the end of the class have no fields and are read from the server on each
				// get, so nothing is copied for them.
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
				// Only the mapping rule's OID is taken from the data, into the coupler. The cached
				// proxy is dropped so that the next access resolves the rule again, and a proxy
				// for a previously referenced rule does not outlive a reload.
				_fieldMappingRulesId.SetOID(data.MappingRules, SessionInstance);
				_fieldMappingRules = null;

				// The type update and the completion hook run after all fields are set, so the
				// hook sees the loaded values. IsLoaded is still false while the hook runs.
				UpdateObjectType(ObjectType.BillOfMaterialsFormat);

				OnLoadDataComplete( data );

				IsLoaded = true;
			}
		}

		/// <summary>
		/// ReloadInitialize only reloads the data of this specific object. No sub objects are reloaded.
		/// </summary>
		internal override void ReloadInitialize()
		{
			// Makes a single attempt: there is no alive check and no retry loop. Any exception,
			// including communication failures, is logged and rethrown to the caller.
			try
			{
				ContractData.Business.Objects.BillOfMaterialsFormat data = GetChannel().LoadNi( OID );
				LoadData( data );
				SessionInstance.IsServiceAlive = true;
			}
			catch( Exception ex )
			{
				Logger.DoLog( "BillOfMaterialsFormat.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		/// <summary>
		/// Reload reloads the data of this specific object including the data of sub objects.
		/// </summary>
		public override void Reload()
		{
			// Retrying twin of ReloadInitialize. It refreshes only this object's fields through
			// LoadData. The mapping rule is not reloaded; its cached proxy is only cleared so it
			// is resolved again on next use.
			int nRetryAttempts = 0;
			while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
			{
				try
				{
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    }
                    else
                    {
                        // For an already loaded resource object, LoadData returns early, so this
                        // call changes nothing there.
                        ContractData.Business.Objects.BillOfMaterialsFormat data = GetChannel().LoadNi(OID);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
				}
				catch( System.ServiceModel.CommunicationException ce )
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
				}
				catch( System.Net.Sockets.SocketException se )
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
				}
				catch( Exception ex )
				{
					Logger.DoLog( "BillOfMaterialsFormat.Reload(): Got exception!", Logger.LogLevel.Error, ex );
					throw;
				}
			}
		}

		#endregion ObjectBase Functions


		#region Properties

		/// <summary>
		/// Treat consecutive delimiters as one.
		/// </summary>
		[PropertyStereoType( ProxyArch.Types.PropertyType.Primitive )]
		[Documentation("Treat consecutive delimiters as one.")]
		[DefaultValue( false )]
		[Model( true )]
		public bool TreatConsecutiveDelimitersAsOne
		{
			get
			{
				return _fieldTreatConsecutiveDelimitersAsOne;
			}
			set
			{
				// Assigning the current value returns before any transaction or server call, so no
				// rollback entry is written for a no-op assignment.
				if( _fieldTreatConsecutiveDelimitersAsOne.Equals( value ) )
					return;
				// Each setter opens its own transaction scope and commits it after the retry loop,
				// so one assignment forms one transaction unless the scope is nested in an outer
				// one.
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // The order matters. The server is updated first, and only after
                                // that succeeds is the old value handed to RollbackManager and the
                                // field overwritten. A failed call therefore leaves both the local
                                // value and the rollback record untouched.
                                GetChannel().set_TreatConsecutiveDelimitersAsOne(OID, value);
                                // RollbackManager receives the value from before the change,
                                // tagged with this property's id. That id is what Undo switches on
                                // to put the value back.
                                RollbackManager.Set(_fieldTreatConsecutiveDelimitersAsOne, PropertyId.BillOfMaterialsFormat_TreatConsecutiveDelimitersAsOne, this);
                                _fieldTreatConsecutiveDelimitersAsOne = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:bool TreatConsecutiveDelimitersAsOne: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Index of the column of the reference designator
		/// </summary>
		[PropertyStereoType( ProxyArch.Types.PropertyType.Primitive )]
		[Documentation("Index of the column of the reference designator")]
		[DefaultValue( 0 )]
		[Model( true )]
		public int RefDesignatorColumnIndex
		{
			get
			{
				return _fieldRefDesignatorColumnIndex;
			}
			set
			{
				// Same write order as TreatConsecutiveDelimitersAsOne. The proxy does not check
				// the index against any column count, and negative values are passed to the server
				// unchanged.
				if( _fieldRefDesignatorColumnIndex.Equals( value ) )
					return;
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // The server call is the only validation point. If the server
                                // rejects the index with an exception other than a communication
                                // error, it is logged and rethrown, and the field keeps its old
                                // value.
                                GetChannel().set_RefDesignatorColumnIndex(OID, value);
                                RollbackManager.Set(_fieldRefDesignatorColumnIndex, PropertyId.BillOfMaterialsFormat_RefDesignatorColumnIndex, this);
                                _fieldRefDesignatorColumnIndex = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:int RefDesignatorColumnIndex: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Index of the column, which contains the component name.
		/// </summary>
		[PropertyStereoType( ProxyArch.Types.PropertyType.Primitive )]
		[Documentation("Index of the column, which contains the component name.")]
		[DefaultValue( 0 )]
		[Model( true )]
		public int ComponentColumnIndex
		{
			get
			{
				return _fieldComponentColumnIndex;
			}
			set
			{
				// Same pattern, for the component column index. For example, setting it to 3 while
				// it is 3 returns immediately, and setting it to 4 makes one server call, one
				// rollback entry and one commit.
				if( _fieldComponentColumnIndex.Equals( value ) )
					return;
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_ComponentColumnIndex(OID, value);
                                RollbackManager.Set(_fieldComponentColumnIndex, PropertyId.BillOfMaterialsFormat_ComponentColumnIndex, this);
                                _fieldComponentColumnIndex = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:int ComponentColumnIndex: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Index of the column, which contains the component shape name.
		/// </summary>
		[PropertyStereoType( ProxyArch.Types.PropertyType.Primitive )]
		[Documentation("Index of the column, which contains the component shape name.")]
		[DefaultValue( 0 )]
		[Model( true )]
		public int ComponentShapeColumnIndex
		{
			get
			{
				return _fieldComponentShapeColumnIndex;
			}
			set
			{
				// Same pattern, for the component shape column index. Nothing here stops two
				// column indices from being equal; any such rule lives on the server.
				if( _fieldComponentShapeColumnIndex.Equals( value ) )
					return;
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_ComponentShapeColumnIndex(OID, value);
                                RollbackManager.Set(_fieldComponentShapeColumnIndex, PropertyId.BillOfMaterialsFormat_ComponentShapeColumnIndex, this);
                                _fieldComponentShapeColumnIndex = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:int ComponentShapeColumnIndex: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Index of the column, which contains the component shape mapping information.
		/// </summary>
		[PropertyStereoType( ProxyArch.Types.PropertyType.Primitive )]
		[Documentation("Index of the column, which contains the component shape mapping information.")]
		[DefaultValue( 0 )]
		[Model( true )]
		public int MappingColumnIndex
		{
			get
			{
				return _fieldMappingColumnIndex;
			}
			set
			{
				// Same pattern, for the mapping column index. After a successful call the local
				// field and the server agree until the next load or update notification.
				if( _fieldMappingColumnIndex.Equals( value ) )
					return;
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_MappingColumnIndex(OID, value);
                                RollbackManager.Set(_fieldMappingColumnIndex, PropertyId.BillOfMaterialsFormat_MappingColumnIndex, this);
                                _fieldMappingColumnIndex = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:int MappingColumnIndex: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Contains the string which is used as reference designator range indicator.
		/// </summary>
		[RangeValue( 50 )]
		[PropertyStereoType( ProxyArch.Types.PropertyType.Primitive )]
		[Documentation("Contains the string which is used as reference designator range indicator.")]
		[DefaultValue( "" )]
		[Model( true )]
		public string RefDesignatorRangeIndicator
		{
			get
			{
				return _fieldRefDesignatorRangeIndicator;
			}
			set
			{
				// string.Equals returns false for a null argument, so assigning null is not
				// treated as a no-op: it goes to the server and is recorded for rollback like any
				// other value.
				if( _fieldRefDesignatorRangeIndicator.Equals( value ) )
					return;
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // This setter checks neither the value's length nor the RangeValue
                                // limit; the string is sent to the server as given.
                                GetChannel().set_RefDesignatorRangeIndicator(OID, value);
                                RollbackManager.Set(_fieldRefDesignatorRangeIndicator, PropertyId.BillOfMaterialsFormat_RefDesignatorRangeIndicator, this);
                                _fieldRefDesignatorRangeIndicator = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:string RefDesignatorRangeIndicator: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Contains the string, which is used as component name range indicator.
		/// </summary>
		[RangeValue( 50 )]
		[PropertyStereoType( ProxyArch.Types.PropertyType.Primitive )]
		[Documentation("Contains the string, which is used as component name range indicator.")]
		[DefaultValue( "" )]
		[Model( true )]
		public string ComponentNameRangeIndicator
		{
			get
			{
				return _fieldComponentNameRangeIndicator;
			}
			set
			{
				// Same write pattern, for the component name range indicator, including the null
				// handling described for the reference designator indicator.
				if( _fieldComponentNameRangeIndicator.Equals( value ) )
					return;
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_ComponentNameRangeIndicator(OID, value);
                                RollbackManager.Set(_fieldComponentNameRangeIndicator, PropertyId.BillOfMaterialsFormat_ComponentNameRangeIndicator, this);
                                _fieldComponentNameRangeIndicator = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:string ComponentNameRangeIndicator: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// SIPLACE Pro folder, where the existing components for the mapping are located.
		/// </summary>
		[RangeValue( 1385 )]
		[PropertyStereoType( ProxyArch.Types.PropertyType.Primitive )]
		[Documentation("SIPLACE Pro folder, where the existing components for the mapping are located.")]
		[DefaultValue( "" )]
		[Model( true )]
		public string ComponentSourceFolder
		{
			get
			{
				return _fieldComponentSourceFolder;
			}
			set
			{
				// Folder paths are plain strings. The proxy does not resolve or check them, so a
				// path that names no folder is passed on as is.
				if( _fieldComponentSourceFolder.Equals( value ) )
					return;
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // The change becomes local only after the server accepts it, so
                                // reading ComponentSourceFolder during a failing retry still
                                // returns the old path.
                                GetChannel().set_ComponentSourceFolder(OID, value);
                                RollbackManager.Set(_fieldComponentSourceFolder, PropertyId.BillOfMaterialsFormat_ComponentSourceFolder, this);
                                _fieldComponentSourceFolder = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:string ComponentSourceFolder: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// SIPLACE Pro folder, where the created components should be written to.
		/// </summary>
		[RangeValue( 1385 )]
		[PropertyStereoType( ProxyArch.Types.PropertyType.Primitive )]
		[Documentation("SIPLACE Pro folder, where the created components should be written to.")]
		[DefaultValue( "" )]
		[Model( true )]
		public string ComponentTargetFolder
		{
			get
			{
				return _fieldComponentTargetFolder;
			}
			set
			{
				// Same pattern, for the folder that receives created components.
				if( _fieldComponentTargetFolder.Equals( value ) )
					return;
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_ComponentTargetFolder(OID, value);
                                RollbackManager.Set(_fieldComponentTargetFolder, PropertyId.BillOfMaterialsFormat_ComponentTargetFolder, this);
                                _fieldComponentTargetFolder = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:string ComponentTargetFolder: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// SIPLACE Pro folder, where the component shapes are located, which are used during import.
		/// </summary>
		[RangeValue( 1385 )]
		[PropertyStereoType( ProxyArch.Types.PropertyType.Primitive )]
		[Documentation("SIPLACE Pro folder, where the component shapes are located, which are used during import.")]
		[DefaultValue( "" )]
		[Model( true )]
		public string ComponentShapeSourceFolder
		{
			get
			{
				return _fieldComponentShapeSourceFolder;
			}
			set
			{
				// Same pattern, for the folder holding the shapes used during import.
				if( _fieldComponentShapeSourceFolder.Equals( value ) )
					return;
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_ComponentShapeSourceFolder(OID, value);
                                RollbackManager.Set(_fieldComponentShapeSourceFolder, PropertyId.BillOfMaterialsFormat_ComponentShapeSourceFolder, this);
                                _fieldComponentShapeSourceFolder = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:string ComponentShapeSourceFolder: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// SIPLACE Pro folder, where the created component shapes should be written to.
		/// </summary>
		[RangeValue( 1385 )]
		[PropertyStereoType( ProxyArch.Types.PropertyType.Primitive )]
		[Documentation("SIPLACE Pro folder, where the created component shapes should be written to.")]
		[DefaultValue( "" )]
		[Model( true )]
		public string ComponentShapeTargetFolder
		{
			get
			{
				return _fieldComponentShapeTargetFolder;
			}
			set
			{
				// Same pattern, for the folder that receives created shapes.
				if( _fieldComponentShapeTargetFolder.Equals( value ) )
					return;
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_ComponentShapeTargetFolder(OID, value);
                                RollbackManager.Set(_fieldComponentShapeTargetFolder, PropertyId.BillOfMaterialsFormat_ComponentShapeTargetFolder, this);
                                _fieldComponentShapeTargetFolder = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:string ComponentShapeTargetFolder: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Coupler to a CAD import mapping rules object, which describes how the CAD data is mapped to components and component shapes in SIPLACE Pro.
		/// </summary>
		[Documentation("Coupler to a CAD import mapping rules object, which describes how the CAD data is mapped to components and component shapes in SIPLACE Pro.")]
		[PropertyStereoType( ProxyArch.Types.PropertyType.Coupler )]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		[DefaultValue( null )]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[Model( true )]
		public ProxyBiz.CadImportMappingRule MappingRules
		{
			get
			{
                try
                {
                    // The rule is resolved lazily: only when no proxy is cached and the coupler
                    // holds a loaded OID is it fetched or created through ObjectInstanceHelper.
                    // With an unloaded coupler, the getter returns null without a server call.
                    if (_fieldMappingRules == null)
                    {
                        if (_fieldMappingRulesId.IsLoaded)
                        {
                            // The resolved proxy is kept, so later reads return the same instance
                            // until LoadData, the setter, Undo or an update notification changes
                            // the cache.
                            _fieldMappingRules = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);
                        }
                    }
                    return _fieldMappingRules;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("BillOfMaterialsFormat:ProxyBiz.CadImportMappingRule MappingRules: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
			}
			set
			{
                // The server is skipped when value is the cached proxy itself, or when an already
                // empty reference is cleared again. When a rule is referenced but not yet
                // resolved, the cache is null, so even assigning that same rule goes to the
                // server.
                if ((_fieldMappingRules != null && _fieldMappingRules.Equals(value)) || (_fieldMappingRulesId.IsLoaded == false && value == null))
                    return;
                // The assigned object is checked against this proxy's session before the
                // transaction opens.
                base.ValidateObjectSessionInstances(value);
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                if (value != null)
                                {
                                    // The server gets the new rule's OID, then the coupler takes
                                    // the same OID, then the previous cached proxy is recorded for
                                    // rollback. The cache is replaced last.
                                    GetChannel().set_MappingRulesRef(OID, value.OID);
                                    _fieldMappingRulesId.SetOID(value.OID, this.SessionInstance);
                                    RollbackManager.Set(_fieldMappingRules, PropertyId.BillOfMaterialsFormat_MappingRulesRef, this);
                                    _fieldMappingRules = value;
                                }
                                else
                                {
                                    // Clearing sends an empty int? to the server and sets the
                                    // coupler to OID 0. Both branches use the same property id for
                                    // rollback, so Undo handles them in one case.
                                    GetChannel().set_MappingRules(OID, default(int?));
                                    _fieldMappingRulesId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldMappingRules, PropertyId.BillOfMaterialsFormat_MappingRulesRef, this);
                                    _fieldMappingRules = null;
                                }
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:ProxyBiz.CadImportMappingRule MappingRules: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Delimiter of a field
		/// </summary>
		[RangeValue( 50 )]
		[PropertyStereoType( ProxyArch.Types.PropertyType.Primitive )]
		[Documentation("Delimiter of a field")]
		[DefaultValue( "\t" )]
		[Model( true )]
		public string FieldDelimiter
		{
			get
			{
				return _fieldFieldDelimiter;
			}
			set
			{
				// Same write pattern as the other strings. An empty delimiter and a delimiter of
				// several characters are both accepted here, because the only check is the
				// equality test.
				if( _fieldFieldDelimiter.Equals( value ) )
					return;
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                // After success, both this value and
                                // TreatConsecutiveDelimitersAsOne are stored locally, and the
                                // server keeps the copy used for importing.
                                GetChannel().set_FieldDelimiter(OID, value);
                                RollbackManager.Set(_fieldFieldDelimiter, PropertyId.BillOfMaterialsFormat_FieldDelimiter, this);
                                _fieldFieldDelimiter = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:string FieldDelimiter: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Delimiter of a list
		/// </summary>
		[RangeValue( 50 )]
		[PropertyStereoType( ProxyArch.Types.PropertyType.Primitive )]
		[Documentation("Delimiter of a list")]
		[DefaultValue( "," )]
		[Model( true )]
		public string ListDelimiter
		{
			get
			{
				return _fieldListDelimiter;
			}
			set
			{
				// Same pattern, for the list delimiter. No check keeps it different from
				// FieldDelimiter.
				if( _fieldListDelimiter.Equals( value ) )
					return;
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_ListDelimiter(OID, value);
                                RollbackManager.Set(_fieldListDelimiter, PropertyId.BillOfMaterialsFormat_ListDelimiter, this);
                                _fieldListDelimiter = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:string ListDelimiter: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// UseDashAsComponentNameRangeDesignator
		/// </summary>
		[Model( false )]
		public bool UseDashAsComponentNameRangeDesignator
		{
			get
			{
				// This flag has no field and is not cached: every get is a server round trip
				// inside the retry loop. _value starts as false and is still false if the loop
				// ends without a successful call.
				bool _value = false;
				int nRetryAttempts = 0;
				while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            // The result is returned as the server gives it; nothing in this class
                            // copies it into local state.
                            _value = GetChannel().get_UseDashAsComponentNameRangeDesignator(OID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
					}
					catch( System.ServiceModel.CommunicationException ce )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
					}
					catch( System.Net.Sockets.SocketException se )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
					}
					catch( Exception ex )
					{
                        Logger.DoLog("BillOfMaterialsFormat:bool UseDashAsComponentNameRangeDesignator: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return _value;
			}
			set
			{
				// This setter has no equality check and writes no rollback entry, so assigning the
				// same value still calls the server.
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_UseDashAsComponentNameRangeDesignator(OID, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:bool UseDashAsComponentNameRangeDesignator: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// UseTwoDotsAsComponentNameRangeDesignator
		/// </summary>
		[Model( false )]
		public bool UseTwoDotsAsComponentNameRangeDesignator
		{
			get
			{
				// Same uncached read as UseDashAsComponentNameRangeDesignator, for the two-dots
				// variant. A failed sequence of attempts also yields false here.
				bool _value = false;
				int nRetryAttempts = 0;
				while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            _value = GetChannel().get_UseTwoDotsAsComponentNameRangeDesignator(OID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
					}
					catch( System.ServiceModel.CommunicationException ce )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
					}
					catch( System.Net.Sockets.SocketException se )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
					}
					catch( Exception ex )
					{
                        Logger.DoLog("BillOfMaterialsFormat:bool UseTwoDotsAsComponentNameRangeDesignator: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return _value;
			}
			set
			{
				// Sends the flag directly without a local copy or rollback entry, inside its own
				// transaction scope.
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_UseTwoDotsAsComponentNameRangeDesignator(OID, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:bool UseTwoDotsAsComponentNameRangeDesignator: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// UseDashAsRefDesignatorRangeDesignator
		/// </summary>
		[Model( false )]
		public bool UseDashAsRefDesignatorRangeDesignator
		{
			get
			{
				// Uncached read of the dash flag for reference designators, with the same false
				// result when no attempt succeeds.
				bool _value = false;
				int nRetryAttempts = 0;
				while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            _value = GetChannel().get_UseDashAsRefDesignatorRangeDesignator(OID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
					}
					catch( System.ServiceModel.CommunicationException ce )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
					}
					catch( System.Net.Sockets.SocketException se )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
					}
					catch( Exception ex )
					{
                        Logger.DoLog("BillOfMaterialsFormat:bool UseDashAsRefDesignatorRangeDesignator: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return _value;
			}
			set
			{
				// Direct server write of the dash flag for reference designators, without equality
				// check or rollback entry.
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_UseDashAsRefDesignatorRangeDesignator(OID, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:bool UseDashAsRefDesignatorRangeDesignator: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// UseTwoDotsAsRefDesignatorRangeDesignator
		/// </summary>
		[Model( false )]
		public bool UseTwoDotsAsRefDesignatorRangeDesignator
		{
			get
			{
				// Uncached read of the two-dots flag for reference designators.
				bool _value = false;
				int nRetryAttempts = 0;
				while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
				{
					try
					{
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                        }
                        else
                        {
                            _value = GetChannel().get_UseTwoDotsAsRefDesignatorRangeDesignator(OID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
					}
					catch( System.ServiceModel.CommunicationException ce )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
					}
					catch( System.Net.Sockets.SocketException se )
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
					}
					catch( Exception ex )
					{
                        Logger.DoLog("BillOfMaterialsFormat:bool UseTwoDotsAsRefDesignatorRangeDesignator: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return _value;
			}
			set
			{
				// Direct server write of the two-dots flag for reference designators. Like the
				// other three flags, it is not covered by ProcessUpdateNotification or Undo.
				using( var ts = new ProxyArch.Objects.TransactionScope( SessionInstance ) )
				{
					int nRetryAttempts = 0;
					while( nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts )
					{
						try
						{
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                            }
                            else
                            {
                                GetChannel().set_UseTwoDotsAsRefDesignatorRangeDesignator(OID, value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
						}
						catch( System.ServiceModel.CommunicationException ce )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, ce, SessionInstance );
						}
						catch( System.Net.Sockets.SocketException se )
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError( ref nRetryAttempts, se, SessionInstance );
						}
						catch( Exception ex )
						{
                            Logger.DoLog("BillOfMaterialsFormat:bool UseTwoDotsAsRefDesignatorRangeDesignator: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}


		#endregion Properties

		#region Private Functions

		/// <summary>
		/// GetChannel returns the appropriate Channel to talk to the server for this object.
		/// </summary>
		/// <returns>The appropriate Channel to talk to the server for this object.</returns>
		private Contracts.Service.Business.Objects.IBillOfMaterialsFormat GetChannel()
		{
            // The channel is fetched from SessionManager on every call, by contract name and
            // session. Each server call therefore uses whatever channel is registered for this
            // proxy's session at that moment.
            return ProxyArch.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IBillOfMaterialsFormat>("IBillOfMaterialsFormat", this.SessionInstance);
		}

		/// <summary>
		/// GetProxy returns the appropriate Channel to talk to the server for this object.
		/// </summary>
		/// <returns>The appropriate Channel to talk to the server for this object.</returns>
		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			// Exposes the same typed channel through IProxy as a plain object.
			return GetChannel();
		}

		#endregion Private Functions

		#region Notification Functions

		/// <summary>
		/// Add subobject to sublist 
		/// </summary>
		/// <param name="notificationCreate"></param>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// None of this type's fields holds sub-objects, so create notifications go straight to
			// the custom hook.
			OnCustomProcessCreateNotification( notificationCreate );
		}

		/// <summary>
		/// Called when a  notification is received for deleting a sub object from this object.
		/// 
		/// This should take the necessary actions within this object to remove the deleted object
		/// such as deleting it from sets and clearing actual pointers.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">The object being deleted.</param>
		/// <returns>True if handled. False if not handled. If not handled then callers will need to process the delete themselves.</returns>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// Delegates entirely to the hook. Its return value decides whether callers must handle
			// the delete themselves.
			return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid );
		}

		/// <summary>
		/// ProcessUpdateNotification processes an update notification that is sent from the server.
		/// </summary>
		/// <param name="notificationUpdate"></param>
		internal override void ProcessUpdateNotification( Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate )
		{
			// Each packet names one property, and packets are processed in list order. The
			// packet's version travels with its value into SetVersionAndUpdate.
			foreach( Contracts.Data.Architecture.Notifications.NotificationUpdatePacket npacket in notificationUpdate.Packets )
			{
				int nVersion = npacket.Version;
                switch ((PropertyId)npacket.PropertyId_Int)
				{
                    case PropertyId.BillOfMaterialsFormat_TreatConsecutiveDelimitersAsOne:
                        // The field is passed by ref so the helper can overwrite it directly. The
                        // unboxing casts need NewValue to be exactly a boxed bool or int; any
                        // other boxed type throws InvalidCastException.
                        SetVersionAndUpdate<bool>(PropertyId.BillOfMaterialsFormat_TreatConsecutiveDelimitersAsOne, nVersion, ref _fieldTreatConsecutiveDelimitersAsOne, (bool)npacket.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_RefDesignatorColumnIndex:
                        SetVersionAndUpdate<int>(PropertyId.BillOfMaterialsFormat_RefDesignatorColumnIndex, nVersion, ref _fieldRefDesignatorColumnIndex, (int)npacket.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_ComponentColumnIndex:
                        SetVersionAndUpdate<int>(PropertyId.BillOfMaterialsFormat_ComponentColumnIndex, nVersion, ref _fieldComponentColumnIndex, (int)npacket.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_ComponentShapeColumnIndex:
                        SetVersionAndUpdate<int>(PropertyId.BillOfMaterialsFormat_ComponentShapeColumnIndex, nVersion, ref _fieldComponentShapeColumnIndex, (int)npacket.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_MappingColumnIndex:
                        SetVersionAndUpdate<int>(PropertyId.BillOfMaterialsFormat_MappingColumnIndex, nVersion, ref _fieldMappingColumnIndex, (int)npacket.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_RefDesignatorRangeIndicator:
                        // String packets use a reference cast, so a null NewValue passes through
                        // and can set the field to null.
                        SetVersionAndUpdate<string>(PropertyId.BillOfMaterialsFormat_RefDesignatorRangeIndicator, nVersion, ref _fieldRefDesignatorRangeIndicator, (string)npacket.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_ComponentNameRangeIndicator:
                        SetVersionAndUpdate<string>(PropertyId.BillOfMaterialsFormat_ComponentNameRangeIndicator, nVersion, ref _fieldComponentNameRangeIndicator, (string)npacket.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_ComponentSourceFolder:
                        SetVersionAndUpdate<string>(PropertyId.BillOfMaterialsFormat_ComponentSourceFolder, nVersion, ref _fieldComponentSourceFolder, (string)npacket.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_ComponentTargetFolder:
                        SetVersionAndUpdate<string>(PropertyId.BillOfMaterialsFormat_ComponentTargetFolder, nVersion, ref _fieldComponentTargetFolder, (string)npacket.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_ComponentShapeSourceFolder:
                        SetVersionAndUpdate<string>(PropertyId.BillOfMaterialsFormat_ComponentShapeSourceFolder, nVersion, ref _fieldComponentShapeSourceFolder, (string)npacket.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_ComponentShapeTargetFolder:
                        SetVersionAndUpdate<string>(PropertyId.BillOfMaterialsFormat_ComponentShapeTargetFolder, nVersion, ref _fieldComponentShapeTargetFolder, (string)npacket.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_MappingRulesRef:
                        // The reference packet carries the rule's OID as an int. The coupler and
                        // the cached proxy are passed together so the helper can update both.
                        SetVersionAndUpdateReference<ProxyBiz.CadImportMappingRule>(PropertyId.BillOfMaterialsFormat_MappingRulesRef, nVersion, ref _fieldMappingRules, _fieldMappingRulesId, (int)npacket.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_FieldDelimiter:
                        SetVersionAndUpdate<string>(PropertyId.BillOfMaterialsFormat_FieldDelimiter, nVersion, ref _fieldFieldDelimiter, (string)npacket.NewValue);
                        break;
                    case PropertyId.BillOfMaterialsFormat_ListDelimiter:
                        SetVersionAndUpdate<string>(PropertyId.BillOfMaterialsFormat_ListDelimiter, nVersion, ref _fieldListDelimiter, (string)npacket.NewValue);
                        break;
					default:
						// Property ids with no case here, including those of any subclass-specific
						// data, are handed to OnCustomProcessUpdateNotification.
						OnCustomProcessUpdateNotification( npacket );
						break;
				}
			}
		}

		#endregion Notification Functions


		#region IObject Methods (FindObject, GetChildSubObjects, GetChildServerObjects, IsReferencedInHierarchy)

		/// <summary>
		/// FindObject returns the object specified by Oid and logs the result.
		/// </summary>
		/// <param name="nOid"></param>
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			ProxyArch.Interfaces.IObject foundObject = null;
			// The start message is written only when debug logging is on, but the result message
			// in the finally block is always written.
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting {1}:FindObject({0})", nOid, ToString() );
			}
			try
			{
				// The search itself is InternalFindObject. This method adds only logging and
				// rethrows any exception.
				foundObject = InternalFindObject( nOid );
			}
			catch( Exception ex )
			{
				Logger.DoLog( "BillOfMaterialsFormat.FindObject(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
				// The finally block also runs when the search throws. foundObject is still null
				// then, so the message about finding nothing is logged before the exception
				// propagates.
				if ( foundObject != null )
				{
					Logger.DoLog( "{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString() );
				}
				else
				{
					Logger.DoLog( "{1}.FindObject({0}) did not find Object", nOid, ToString() );
				}
			}
			return foundObject;
		}

		/// <summary>
		/// FindObjectDeep recursively searches the object specified by Oid and logs the result.
		/// </summary>
		/// <param name="nOid"></param>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			ProxyArch.Interfaces.IObject foundObject = null;
			// Logging wrapper around InternalFindObjectDeep, with the same debug-only start
			// message and the same finally behaviour.
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting {1}:FindObjectDeep({0})", nOid, ToString() );
			}
			try
			{
				foundObject = InternalFindObjectDeep( nOid );
			}
			catch( Exception ex )
			{
				Logger.DoLog( "BillOfMaterialsFormat.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
				if ( foundObject != null )
				{
					Logger.DoLog( "{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString() );
				}
				else
				{
					Logger.DoLog( "{1}.FindObjectDeep({0}) did not find Object", nOid, ToString() );
				}
			}
			return foundObject;
		}

		/// <summary>
		/// Collects all server objects below this object and logs the number of collected objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">If set to true it only checks server objects that have been loaded.</param>
		/// <param name="nHierarchyLevel">The hierarchy level of this object.</param>
		/// <param name="dictServerObjects">The dictionary the results are added to.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes before the try, because the finally block reads
			// dictServerObjects.Count and would fail on null.
			if ( dictServerObjects == null )
				throw new ArgumentNullException( "dictServerObjects" );
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString() );
			}
			try
			{
				// The caller's hierarchy level is passed through unchanged;
				// InternalGetChildServerObjects raises it for the objects it records.
				InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			}
			catch( Exception ex )
			{
				Logger.DoLog( "BillOfMaterialsFormat.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
				// Count is the dictionary's total size, including entries the caller added before
				// this call, not just the objects added here.
				Logger.DoLog( "{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count );
			}
		}

		/// <summary>
		/// Collects all subobjects of this object.
		/// </summary>
		/// <param name="childObjects"></param>
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// Null is rejected up front, so the hook never receives a null list.
			if ( childObjects == null )
				throw new ArgumentNullException( "childObjects" );
			try
			{
				InternalGetChildSubObjects( childObjects );
			}
			catch( Exception ex )
			{
				Logger.DoLog( "BillOfMaterialsFormat.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		/// <summary>
		/// FindServerObject searches the server object specified by OID and logs the result.
		/// </summary>
		/// <param name="nServerObjectId"></param>
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			// Logging wrapper around InternalFindServerObject, using the same start, result and
			// failure messages as FindObject.
			ProxyArch.Interfaces.IObject foundObject = null;
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting {1}:FindServerObject({0})", nServerObjectId, ToString() );
			}
			try
			{
				foundObject = InternalFindServerObject( nServerObjectId );
			}
			catch( Exception ex )
			{
				Logger.DoLog( "BillOfMaterialsFormat.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
				if ( foundObject != null )
				{
					Logger.DoLog( "{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, ToString() );
				}
				else
				{
					Logger.DoLog( "{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString() );
				}
			}
			return foundObject;
		}

		/// <summary>
		/// Checks whether the given oid is referenced within the hierarchy of this object and logs the result.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns>True if the oid is referenced. False if it is not.</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// bReferenced stays false if the internal check throws, and that false is what the
			// finally block logs before the exception propagates.
			bool bReferenced = false;
			if ( Logger.IsDebugEnabled )
			{
				Logger.DoLog( "Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString() );
			}
			try
			{
				bReferenced = InternalIsReferencedInHierarchy( nOid );
			}
			catch( Exception ex )
			{
				Logger.DoLog( "BillOfMaterialsFormat.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
			finally
			{
				Logger.DoLog( "{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, ToString() );
			}
			return bReferenced;
		}

		/// <summary>
		/// InternalFindObject returns the object specified by Oid. This does not search AllObjectsWithId. It does not recursively search.
		/// </summary>
		/// <returns>The object of null.</returns>
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
				// Checks this object and then its sub-objects only. The mapping rule is not
				// treated as a sub-object and is not searched here.
				if ( OID == nOid )
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch( Exception ex )
			{
				Logger.DoLog( "BillOfMaterialsFormat.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		/// <summary>
		/// InternalFindObjectDeep recursively searches to find the object specified by OID.
		/// </summary>
		/// <param name="nOid"></param>
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject returnObject = null;

				if ( OID == nOid )
				{
					return this;
				}

                // The deep search resolves the rule from its coupler when it is not cached, so
                // calling it can create the rule's proxy as a side effect.
                if (_fieldMappingRules == null && _fieldMappingRulesId.IsLoaded)
                {
                    _fieldMappingRules = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);
                }
				if( _fieldMappingRules != null )
				{
					// The rule's own hierarchy is searched first, then its OID is compared
					// directly. Only if both miss is the custom hook asked.
					returnObject = _fieldMappingRules.InternalFindObjectDeep( nOid );
					if ( returnObject != null )
					{
						return returnObject;
					}
					if ( _fieldMappingRules.OID == nOid )
					{
						return _fieldMappingRules;
					}
				}

				returnObject = OnInternalFindObjectDeep( nOid );
				return returnObject;
			}
			catch( Exception ex )
			{
				Logger.DoLog( "BillOfMaterialsFormat.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		/// <summary>
		/// InternalFindServerObject recursively searches to find the object specified by OID. This searches only server objects.
		/// </summary>
		/// <param name="nServerObjectId"></param>
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				ProxyArch.Interfaces.IObject returnObject = null;

				if ( OID == nServerObjectId )
				{
					return this;
				}

                // Compares with the coupler's OID, so the rule is matched without resolving it; it
                // is fetched only when it is the object being sought. Only this direct reference
                // is checked, not objects beneath the rule.
                if (_fieldMappingRulesId.IsLoaded && _fieldMappingRulesId.OID == nServerObjectId)
                {
                    if (_fieldMappingRules == null)
                    {
                        _fieldMappingRules = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);
                    }

                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldMappingRules.ObjectType);
                    return _fieldMappingRules;
                }

				returnObject = OnInternalFindServerObject( nServerObjectId );
				return returnObject;
			}
			catch( Exception ex )
			{
				Logger.DoLog( "BillOfMaterialsFormat.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		/// <summary>
		/// Recursively collects a list of all ServerObjects. Including the object specified in dictServerObjects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">If set to true it only checks server objects that have been loaded.</param>
		/// <param name="nHierarchyLevel">The hierarchy level of this object.</param>
		/// <param name="dictServerObjects">The dictionary the results are added to.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before anything is recorded, so children sit one level below
				// the caller. Called with 0, the mapping rule is stored at level 1 and passes 1
				// on, so its own children land at level 2.
				nHierarchyLevel++;

                // With bOnlyIncludeLoaded false, the rule is resolved from its coupler first. With
                // true, a rule that has not been resolved yet is skipped along with everything
                // beneath it.
                if (!bOnlyIncludeLoaded)
                {
                    if (_fieldMappingRules == null && _fieldMappingRulesId.IsLoaded)
                    {
                        _fieldMappingRules = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<CadImportMappingRule>(SessionInstance, _fieldMappingRulesId);
                    }
                }
				if( _fieldMappingRules != null && _fieldMappingRules.IsServerObject == true )
				{
					// ContainsKey keeps Add from throwing on a duplicate key. The level recorded
					// first for an object is kept, and the recursion into that object still runs.
					if ( dictServerObjects.ContainsKey( _fieldMappingRules ) == false )
					{
						dictServerObjects.Add( _fieldMappingRules, nHierarchyLevel );
					}
					_fieldMappingRules.InternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
				}

				// The hook receives the level already raised, the same level the mapping rule got.
				OnInternalGetChildServerObjects( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
			}
			catch( Exception ex )
			{
				Logger.DoLog( "BillOfMaterialsFormat.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		/// <summary>
		/// Recursively collects a list of all subobjects. Including this object.
		/// </summary>
		/// <param name="childObjects"></param>
		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try
			{
				// Collection is left entirely to the hook.
				OnInternalGetChildSubObjects( childObjects );
			}
			catch( Exception ex )
			{
				Logger.DoLog( "BillOfMaterialsFormat.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		/// <summary>
		/// Recursively checks to see if the given oid is referenced within the hierarchy of this object.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns>True if the oid is referenced. False if it is not.</returns>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if ( OID == nOid )
				{
					return true;
				}

				// Only the cached rule is checked. A rule that is referenced through the coupler
				// but not resolved yet is not inspected, so the result can depend on whether the
				// rule was accessed earlier.
				if( _fieldMappingRules != null )
				{
					if ( _fieldMappingRules.InternalIsReferencedInHierarchy( nOid ) )
					{
						return true;
					}
					if ( _fieldMappingRules.OID == nOid )
					{
						return true;
					}
				}
				// If neither this object nor the cached rule matches, the hook gives the final
				// answer.
				return OnInternalIsReferencedInHierarchy( nOid );
			}
			catch( Exception ex )
			{
				Logger.DoLog( "BillOfMaterialsFormat.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
				throw;
			}
		}

		#endregion IObject Methods (FindObject, GetChildSubObjects, GetChildServerObjects, IsReferencedInHierarchy)

		#region IUndo

		/// <summary>
		/// Restores the value stored in the undo operation and keeps the replaced value in it.
		/// </summary>
		/// <param name="operation"></param>
		void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			// Only the first UndoProperty of the operation is read, and it is the one written back
			// at the end.
			ProxyArch.Rollback.UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			object value = undoProperty.Value;
			object previousValue;
			// Each case swaps: the stored value becomes the field, and the field's current value
			// goes back into the operation, so applying the operation again reverses the undo.
			// Example: RefDesignatorColumnIndex is 5 and the operation holds 2; after Undo the
			// field is 2 and the operation holds 5.
			switch( propertyId )
			{
				case PropertyId.BillOfMaterialsFormat_TreatConsecutiveDelimitersAsOne:
					// Undo changes only the local field and makes no server call; the message logs
					// the current and the restored value before the swap.
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTreatConsecutiveDelimitersAsOne.ToString() + "] Orig Value = [" + value + "].", new object[] { "Undo" } );
					previousValue = _fieldTreatConsecutiveDelimitersAsOne;
					// The unboxing cast needs value to be a boxed bool, matching what the setter
					// passed to RollbackManager.
					_fieldTreatConsecutiveDelimitersAsOne = (bool)value;
					value = previousValue;
					break;
				case PropertyId.BillOfMaterialsFormat_RefDesignatorColumnIndex:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRefDesignatorColumnIndex + "] Orig Value = [" + value + "].", new object[] { "Undo" } );
					previousValue = _fieldRefDesignatorColumnIndex;
					_fieldRefDesignatorColumnIndex = (int)value;
					value = previousValue;
					break;
				case PropertyId.BillOfMaterialsFormat_ComponentColumnIndex:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentColumnIndex + "] Orig Value = [" + value + "].", new object[] { "Undo" } );
					previousValue = _fieldComponentColumnIndex;
					_fieldComponentColumnIndex = (int)value;
					value = previousValue;
					break;
				case PropertyId.BillOfMaterialsFormat_ComponentShapeColumnIndex:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentShapeColumnIndex + "] Orig Value = [" + value + "].", new object[] { "Undo" } );
					previousValue = _fieldComponentShapeColumnIndex;
					_fieldComponentShapeColumnIndex = (int)value;
					value = previousValue;
					break;
				case PropertyId.BillOfMaterialsFormat_MappingColumnIndex:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMappingColumnIndex + "] Orig Value = [" + value + "].", new object[] { "Undo" } );
					previousValue = _fieldMappingColumnIndex;
					_fieldMappingColumnIndex = (int)value;
					value = previousValue;
					break;
				case PropertyId.BillOfMaterialsFormat_RefDesignatorRangeIndicator:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRefDesignatorRangeIndicator + "] Orig Value = [" + value + "].", new object[] { "Undo" } );
					previousValue = _fieldRefDesignatorRangeIndicator;
					// For strings the cast is a reference cast, so a null stored value is restored
					// as null.
					_fieldRefDesignatorRangeIndicator = (string)value;
					value = previousValue;
					break;
				case PropertyId.BillOfMaterialsFormat_ComponentNameRangeIndicator:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentNameRangeIndicator + "] Orig Value = [" + value + "].", new object[] { "Undo" } );
					previousValue = _fieldComponentNameRangeIndicator;
					_fieldComponentNameRangeIndicator = (string)value;
					value = previousValue;
					break;
				case PropertyId.BillOfMaterialsFormat_ComponentSourceFolder:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentSourceFolder + "] Orig Value = [" + value + "].", new object[] { "Undo" } );
					previousValue = _fieldComponentSourceFolder;
					_fieldComponentSourceFolder = (string)value;
					value = previousValue;
					break;
				case PropertyId.BillOfMaterialsFormat_ComponentTargetFolder:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentTargetFolder + "] Orig Value = [" + value + "].", new object[] { "Undo" } );
					previousValue = _fieldComponentTargetFolder;
					_fieldComponentTargetFolder = (string)value;
					value = previousValue;
					break;
				case PropertyId.BillOfMaterialsFormat_ComponentShapeSourceFolder:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentShapeSourceFolder + "] Orig Value = [" + value + "].", new object[] { "Undo" } );
					previousValue = _fieldComponentShapeSourceFolder;
					_fieldComponentShapeSourceFolder = (string)value;
					value = previousValue;
					break;
				case PropertyId.BillOfMaterialsFormat_ComponentShapeTargetFolder:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldComponentShapeTargetFolder + "] Orig Value = [" + value + "].", new object[] { "Undo" } );
					previousValue = _fieldComponentShapeTargetFolder;
					_fieldComponentShapeTargetFolder = (string)value;
					value = previousValue;
					break;
				case PropertyId.BillOfMaterialsFormat_MappingRulesRef:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMappingRules + "] Orig Value = [" + value + "].", new object[] { "Undo" } );
					previousValue = _fieldMappingRules;
					// The cached proxy and the coupler are restored together. A null value sets
					// the coupler to OID 0, the same way the setter clears the reference.
					_fieldMappingRules = (CadImportMappingRule)value;
					if ( _fieldMappingRules != null )
					{
						_fieldMappingRulesId.SetOID( _fieldMappingRules.OID, SessionInstance );
					}
					else
					{
						_fieldMappingRulesId.SetOID( 0, SessionInstance );
					}
					value = previousValue;
					break;
				case PropertyId.BillOfMaterialsFormat_FieldDelimiter:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFieldDelimiter + "] Orig Value = [" + value + "].", new object[] { "Undo" } );
					previousValue = _fieldFieldDelimiter;
					_fieldFieldDelimiter = (string)value;
					value = previousValue;
					break;
				case PropertyId.BillOfMaterialsFormat_ListDelimiter:
					Logger.DoLog( "Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldListDelimiter + "] Orig Value = [" + value + "].", new object[] { "Undo" } );
					previousValue = _fieldListDelimiter;
					_fieldListDelimiter = (string)value;
					value = previousValue;
					break;
				default:
					// Property ids without a case here go to OnCustomUndo. Its return value is
					// stored back into the operation like the swapped values above.
					value = OnCustomUndo( propertyId, value );
					break;
			}
			// Writing back is what makes the swap reversible; without it, a second Undo would
			// apply the same old value again.
			undoProperty.Value = value;
		}

		#endregion IUndo
	}
}
