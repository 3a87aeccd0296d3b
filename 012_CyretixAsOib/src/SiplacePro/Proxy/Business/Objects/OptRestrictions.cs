/*
 * Client-side proxy for a server-held restrictions object that owns three collections: an ordered
 * list of rule objects, an int-keyed dictionary of comment strings and an ordered list of external
 * links. Constructors, Load and Reload fetch a data record over a per-session channel inside a
 * retry loop. LoadData then copies that record under a lock, settles the OID, registers the
 * instance in the session's object cache and builds or resynchronises the three collection
 * proxies. Once built, non-resource collections raise change events, and their handlers forward
 * each add, remove, clear, swap or move to the server inside a transaction scope. Server
 * notifications and the find and traversal methods walk the same three collections in a fixed
 * order (rules, comments, links), with On... hooks taking whatever is left over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.Serialization;
using System.Transactions;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using AttributeBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchCollections = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using ProxyArchConverters = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Converters;
using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchInternal = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Internal;
using ProxyArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchPropertyDescriptors = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.PropertyDescriptors;
using ProxyArchRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyArchUtilities = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using DataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Log = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using Log4Net = Cyretix.As.Oib.Common.Proxy.Logging;

///*****************************************************************
/// ! N O T E !
///    Generated source file for OptRestrictions
///
/// Date and Time: 20/10/2015 14:57:02
///
/// ! N O T E !
///*****************************************************************
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable so that instances can be rebuilt by the formatter and finished off in
	/// OnDeserialization. The SPIEditor attribute names an editor type only as a string, so this
	/// assembly holds no compile-time reference to it.
	/// </summary>
	[Serializable()]
	[ProxyArch.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
	public sealed class OptRestrictions:ProxyArch.BaseClasses.ServerObjectBase, ProxyBizInterfaces.IReferableNamedObject, ProxyArchInterfaces.IObject, IDeserializationCallback, ProxyArchInterfaces.IProxy, ProxyArchInterfaces.IUndo
	{
		#region Fields

		/// <summary>
		/// Rule list. It is null until the first LoadData creates it. After that, later loads
		/// resynchronise this same instance instead of replacing it, so a reference obtained from
		/// OptRestrictionRules keeps pointing at the live list.
		/// </summary>
		private ProxyArchCollections.ListProxy<OptRestrictionRule> _fieldOptRestrictionRules = null;
		/// <summary>
		/// Comment dictionary keyed by int. Besides its text, each entry carries a long record id
		/// from the data contract, and resynchronisation compares that id to tell a changed entry
		/// from an unchanged one.
		/// </summary>
		private ProxyArchCollections.DictionaryProxy<int, string> _fieldComments = null;
		/// <summary>
		/// External link list. It follows the same lifecycle as the rule list: it is created on the
		/// first LoadData and only synchronised on later loads.
		/// </summary>
		private ProxyArchCollections.ListProxy<ExternalLink> _fieldExternalLinks = null;

		#endregion

		#region Properties

		/// <summary>
		/// This property is private (not browsable) to fool property grid.
		/// Since this type defines an ExpandableObjectConverter it doesn't need
		/// information about the base class. Otherwise Object's properties would
		/// be shown in property grid.
		/// </summary>
		[AttributeBase.Model(false)]
		public ProxyArch.BaseClasses.NamedObjectBase AsNamedObjectBase
		{
			// Returns this same instance typed as NamedObjectBase, so callers reach the base
			// members without a cast.
			get { return this; }
		}
		#endregion

		#region IDeserializationCallback

		/// <summary>
		/// Runs after the formatter has rebuilt the object graph. The session is set first because
		/// the cache step that follows reads _session, and parent links are restored only after
		/// that.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// Uses the session instance reserved for deserialization, not one passed in, since the
			// formatter supplies no session of its own.
			SetSessionInstance(ProxyArchObjects.Session.InitializingSessionForDeserialization);
			if ((_session != null) && (IsResourceObject))
			{
				// Only resource objects are registered here, as static cache entries under their
				// long OID; other deserialized instances are not added to the cache by this
				// method.
				_session.ObjectCache.AddStaticObject(this.OID_Long, this);
			}
			// Parent references are restored last, once the session and any cache entry are in
			// place.
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Parameterless form: the base default constructor supplies SessionInstance, and the body
		/// creates a new, empty object on the server in the session's temporary folder for this
		/// object type.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictions(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public OptRestrictions()
		{
			// Create an object...
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				// The parentless folder is the temp folder - call the base constructor for that one...
				int nRetries = 0;
				// Retry loop used by every server call in this class. nRetries is passed by ref to
				// ForceCheckAlive and HandleCommunicationError, and they are the only code that
				// can change it, so only they can bring it up to MaxNumberOfRetryAttempts and end
				// the loop. Only the success branch breaks out early.
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the service is flagged as down, no creation is attempted: the
						// alive check runs and the loop comes round again. During session
						// initialisation the call is tried whatever the alive flag says.
						if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
						{
							ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							// With no folder given, the object is created in the temporary folder
							// that the session keeps for OptRestrictions objects, looked up by its
							// long OID.
							long nFolderOid = this.SessionInstance.GetTempFolder(Proxy.Types.ObjectServerType.OptRestrictions).OID_Long;
							// The channel returns the new object's data record. LoadData copies
							// that record into this proxy, including its OID and collections.
							LoadData(this.GetChannel().CreateFromFolder_Long(nFolderOid));
							// A successful reply shows that the service is reachable, so the flag
							// is set for the calls that follow.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ceEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ceEx, SessionInstance); }
					catch (SocketException skEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, skEx, SessionInstance); }
					catch (Exception e)
					{
						// Exceptions other than communication and socket errors are logged and
						// rethrown. That leaves the using block before Commit, so the scope is
						// disposed uncommitted.
						Log.DoLog("OptRestrictions(): Got exception!", Log.LogLevel.Error, e);
						throw;
					}
				}

                // Reached only when the loop ends normally, either through the break after a
                // successful load or when the retry counter reaches its limit.
                tsExternalScope.Commit();
			}
		}

		/// <summary>
		/// Creates the object inside the given folder rather than the temporary one.
		/// folder.OID_Long is read inside the try, so a null folder raises NullReferenceException,
		/// which is logged and rethrown.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictionsProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public OptRestrictions(ProxyBiz.Folder folder)
		{
			// OptRestrictions is in the folder and will be deleted upon folder delete - manage it
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				// Same retry counter scheme as the other creation paths.
				int nRetries = 0;
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
						{
							ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							// The folder's long OID names the parent on the server, and the
							// returned record is loaded into this proxy.
							LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ceEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ceEx, SessionInstance); }
					catch (SocketException skEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, skEx, SessionInstance); }
					catch (Exception e)
					{
						Log.DoLog("OptRestrictions(ProxyBiz.Folder folder): Got exception!", Log.LogLevel.Error, e);
						throw;
					}
				}

                tsExternalScope.Commit();
			}
		}

		/// <summary>
		/// Same flow as the parameterless form, but the create call also carries a name and user
		/// text for the new object in the temporary folder.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictions(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public OptRestrictions(string strName,string strUserText)
		{
			// Call base constructor to create a scope
			// Create an object...
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				// The parentless folder is the temp folder - call the base constructor for that one...
				int nRetries = 0;
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
						{
							ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							long nFolderOid = this.SessionInstance.GetTempFolder(Proxy.Types.ObjectServerType.OptRestrictions).OID_Long;
							// Name and user text are sent in the same call that creates the
							// object, so no separate update follows.
							LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(nFolderOid, strName,strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ceEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ceEx, SessionInstance); }
					catch (SocketException skEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, skEx, SessionInstance); }
					catch (Exception e)
					{
						Log.DoLog("OptRestrictions(string strName,string strUserText): Got exception!", Log.LogLevel.Error, e);
						throw;
					}
				}

                tsExternalScope.Commit();
			}
		}

		/// <summary>
		/// Folder, name and user text are all passed in one create call. A null folder fails inside
		/// the try, as in the folder-only form.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText)
		{
			// OptRestrictions is in the folder and will be deleted upon folder delete - manage it
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				int nRetries = 0;
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
						{
							ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							// Uses the folder's OID together with both strings.
							LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName,strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ceEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ceEx, SessionInstance); }
					catch (SocketException skEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, skEx, SessionInstance); }
					catch (Exception e)
					{
						Log.DoLog("OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Log.LogLevel.Error, e);
						throw;
					}
				}

                tsExternalScope.Commit();
			}
		}

		/// <summary>
		/// Folder plus name only. It uses the name-only create call, so no user text is sent.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptRestrictions(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public OptRestrictions(ProxyBiz.Folder folder,string strName)
		{
			// OptRestrictions is in the folder and will be deleted upon folder delete - manage it
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				int nRetries = 0;
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
						{
							ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							// Name-only creation inside the given folder.
							LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ceEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ceEx, SessionInstance); }
					catch (SocketException skEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, skEx, SessionInstance); }
					catch (Exception e)
					{
						Log.DoLog("OptRestrictions(ProxyBiz.Folder folder,string strName): Got exception!", Log.LogLevel.Error, e);
						throw;
					}
				}

                tsExternalScope.Commit();
			}
		}

		/// <summary>
		/// Session-taking form for use with several connections. The session goes to the base
		/// constructor before this body runs, so SessionInstance, the transaction scope and the
		/// channel all belong to that session.
		/// </summary>
		public OptRestrictions(ProxyArch.Objects.Session session) : base (session)
		{
			// Create an object...
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				// The parentless folder is the temp folder - call the base constructor for that one...
				int nRetries = 0;
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
						{
							ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							// Temporary folder of the supplied session, not of a default one.
							long nFolderOid = this.SessionInstance.GetTempFolder(Proxy.Types.ObjectServerType.OptRestrictions).OID_Long;
							LoadData(this.GetChannel().CreateFromFolder_Long(nFolderOid));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ceEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ceEx, SessionInstance); }
					catch (SocketException skEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, skEx, SessionInstance); }
					catch (Exception e)
					{
						Log.DoLog("OptRestrictions(ProxyArch.Session session): Got exception!", Log.LogLevel.Error, e);
						throw;
					}
				}

                tsExternalScope.Commit();
			}
		}

		/// <summary>
		/// Folder plus explicit session: creates the object in the folder through the channel of
		/// that session.
		/// </summary>
		public OptRestrictions(ProxyBiz.Folder folder, ProxyArch.Objects.Session session) : base (session)
		{
			// OptRestrictions is in the folder and will be deleted upon folder delete - manage it
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				int nRetries = 0;
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
						{
							ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							LoadData(this.GetChannel().CreateFromFolder_Long(folder.OID_Long));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ceEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ceEx, SessionInstance); }
					catch (SocketException skEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, skEx, SessionInstance); }
					catch (Exception e)
					{
						Log.DoLog("OptRestrictions(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Log.LogLevel.Error, e);
						throw;
					}
				}

                tsExternalScope.Commit();
			}
		}

		/// <summary>
		/// Name and user text plus explicit session; the object is created in that session's
		/// temporary folder.
		/// </summary>
		public OptRestrictions(string strName,string strUserText, ProxyArch.Objects.Session session) : base (session)
		{
			// Call base constructor to create a scope
			// Create an object...
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				// The parentless folder is the temp folder - call the base constructor for that one...
				int nRetries = 0;
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
						{
							ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							long nFolderOid = this.SessionInstance.GetTempFolder(Proxy.Types.ObjectServerType.OptRestrictions).OID_Long;
							LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(nFolderOid, strName,strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ceEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ceEx, SessionInstance); }
					catch (SocketException skEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, skEx, SessionInstance); }
					catch (Exception e)
					{
						Log.DoLog("OptRestrictions(string strName,string strUserText, ProxyArch.Session session): Got exception!", Log.LogLevel.Error, e);
						throw;
					}
				}

                tsExternalScope.Commit();
			}
		}

		/// <summary>
		/// Folder, name, user text and explicit session, combining the folder and naming variants.
		/// </summary>
		public OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Objects.Session session) : base (session)
		{
			// OptRestrictions is in the folder and will be deleted upon folder delete - manage it
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				int nRetries = 0;
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
						{
							ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName,strUserText));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ceEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ceEx, SessionInstance); }
					catch (SocketException skEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, skEx, SessionInstance); }
					catch (Exception e)
					{
						Log.DoLog("OptRestrictions(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Log.LogLevel.Error, e);
						throw;
					}
				}

                tsExternalScope.Commit();
			}
		}

		/// <summary>
		/// Folder, name and explicit session; no user text is sent.
		/// </summary>
		public OptRestrictions(ProxyBiz.Folder folder,string strName, ProxyArch.Objects.Session session) : base (session)
		{
			// OptRestrictions is in the folder and will be deleted upon folder delete - manage it
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				int nRetries = 0;
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
						{
							ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							LoadData(this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long,strName));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ceEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ceEx, SessionInstance); }
					catch (SocketException skEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, skEx, SessionInstance); }
					catch (Exception e)
					{
						Log.DoLog("OptRestrictions(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Log.LogLevel.Error, e);
						throw;
					}
				}

                tsExternalScope.Commit();
			}
		}

		// Warning: This is an internal constructor! Do not use!
		internal OptRestrictions(long nOid, ProxyArch.Objects.Session session) : base (session)
		{
			// Loads an existing object by OID instead of creating one; nothing is written to the
			// server.
			Load(nOid);
		}

		// Warning: This is an internal constructor! Do not use!
		internal OptRestrictions(string strPath, ProxyArch.Objects.Session session) : base (session)
		{
			// Loads an existing object located by a path string.
			Load(strPath);
		}

		// Warning: This is an internal constructor! Do not use!
		internal OptRestrictions(DataBiz.OptRestrictions data, ProxyArch.Objects.Session session) : base (session)
		{
			// Wraps a data record that has already been received, with no server round trip.
			LoadData(data);
		}

        internal OptRestrictions(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session) :
            base(session)
        {
            // The explicit cast throws InvalidCastException when data is some other
            // NamedObjectBase subtype, and a null data reaches LoadData as null.
            LoadData((DataBiz.OptRestrictions)data);
        }

		/// <summary>
		/// Fetches the record for nOid through LoadNi_Long with the same retry loop as the
		/// constructors, but without a transaction scope, unlike the create paths.
		/// </summary>
		private void Load(long nOid)
		{
			int nRetries = 0;
			while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
					{
						ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
					}
					else
					{
						// The returned record is handed straight to LoadData, which sets the OID
						// and builds the collections.
						LoadData(this.GetChannel().LoadNi_Long(nOid));
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ceEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ceEx, SessionInstance); }
				catch (SocketException skEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, skEx, SessionInstance); }
				catch (Exception e)
				{
					Log.DoLog("OptRestrictions.Load(int nOid): Got exception!", Log.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// Path-based counterpart of Load(long), using LoadNi with the string path.
		/// </summary>
		private void Load(string strPath)
		{
			int nRetries = 0;
			while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
					{
						ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
					}
					else
					{
						// The object is located by path on the server, and its OID comes from the
						// returned record.
						LoadData(this.GetChannel().LoadNi(strPath));
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ceEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ceEx, SessionInstance); }
				catch (SocketException skEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, skEx, SessionInstance); }
				catch (Exception e)
				{
					Log.DoLog("OptRestrictions.Load(string strPath): Got exception!", Log.LogLevel.Error, e);
					throw;
				}
			}
		}

		#endregion

		#region LoadData
		// Warning: This is an internal method! Do not use!
		internal override void LoadDataFromBase(ObjectBase data)
		{
			// Update from DataBiz.OptRestrictions
			DataBiz.OptRestrictions dataOptRestrictions = data as DataBiz.OptRestrictions;
			// Data of any other type is ignored without error, since the as-cast yields null and
			// nothing is loaded.
			if (dataOptRestrictions != null)
			{
				LoadData(dataOptRestrictions);
			}
		}

		// Warning: This is an internal method! Do not use!
		internal void LoadData(DataBiz.OptRestrictions data)
		{
			// Just to protect against concurrent access, before resource-access/single-instanced-data/etc.
			lock (this.LockObject)
			{
				// Common debug logging
				Log.DoLog("Loading OptRestrictions with OID: {0}", data.OID_Long);

				// Resource objects are loaded once and then reused as cached, so a second load of
				// one returns at once. Non-resource objects are refreshed on every call. The lock
				// on LockObject above serialises concurrent loads of the same instance.
				if (this.IsLoaded && this.IsResourceObject)
				{
					// Cached resource / or single instanced data
					return;
				}

                // Cleared for the length of the load, so IsLoaded turns true only after every
                // collection below has been rebuilt. If an exception escapes midway, it stays
                // false.
                IsLoaded = false;

				// Negative OIDs found in the session's MapOids are replaced by their mapped value,
				// and the incoming record itself is rewritten. Example: with data.OID_Long = -5
				// and MapOids[-5] = 1042, both the record and this proxy end up with 1042.
				// Negative ids that are not in the map are kept unchanged.
				if ((data.OID_Long < 0) && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];

				// The OID is fixed before base.LoadData and before the cache entry, so both see
				// the final id.
				SetOid(data.OID_Long);

				// Base-class fields are copied after the OID is set and before the cache entry is
				// added, so the cached instance already carries them.
				base.LoadData(data);

				// Mark this instance as loaded into the cache once the Oid is set; this is thread-safe and will not conflict with lazy-loading
				SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);

				// The properties must be created after marking itself as loaded!

				#region Create or set proxy property OptRestrictionRules for const association OptRestrictions/OptRestrictionRule_OPRestrRules

				if (_fieldOptRestrictionRules == null)
				{
					// Resource objects get a collection with no association id and no change
					// handlers, so edits to it are not forwarded to the server by this class.
					if (this.IsResourceObject)
					{
						_fieldOptRestrictionRules = new ProxyArchCollections.ListProxy<OptRestrictionRule>(this.SessionInstance, this, false, false);
					}
					else
					{
						// Non-resource objects bind the list to its association id and subscribe
						// the five handlers below, which push each local add, remove, clear, swap
						// or move to the server.
						_fieldOptRestrictionRules = new ProxyArchCollections.ListProxy<OptRestrictionRule>(this.SessionInstance, this, Proxy.Types.AssociationId.OptRestrictions_m_spOptRestrictionRules, false, false);
						_fieldOptRestrictionRules.ListAdding += new ProxyArchCollections.ListChangeEvent(OnOptRestrictionRulesAdding);
						_fieldOptRestrictionRules.ListRemoving += new ProxyArchCollections.ListChangeEvent(OnOptRestrictionRulesRemoving);
						_fieldOptRestrictionRules.ListClearing += new ProxyArchCollections.ListChangeEvent(OnOptRestrictionRulesClearing);
						_fieldOptRestrictionRules.ListSwapping += new ProxyArchCollections.ListChangeEvent(OnOptRestrictionRulesSwapping);
						_fieldOptRestrictionRules.ListMoving += new ProxyArchCollections.ListChangeEvent(OnOptRestrictionRulesMoving);
					}

					// A null rule list in the data leaves the new collection empty.
					if (data.OptRestrictionRules != null)
					{
						foreach (DataBiz.OptRestrictionRule OptRestrictionRule in data.OptRestrictionRules)
						{
                            // GetOrCreateNonserver supplies the proxy for each record, tied to
                            // this list and association. AddInternal with position -1 appends it,
                            // so the list keeps the order of the data record.
                            ProxyBiz.OptRestrictionRule optRestrictionRuleValue = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBiz.OptRestrictionRule, ProxyBiz.OptRestrictionRule>(SessionInstance, OptRestrictionRule, _fieldOptRestrictionRules, Proxy.Types.AssociationId.OptRestrictions_m_spOptRestrictionRules, false);
							_fieldOptRestrictionRules.AddInternal(optRestrictionRuleValue, -1);
						}
					}
				}
				else
				{
					// Second and later loads: the existing list is synchronised in place rather
					// than recreated, so subscribed handlers and outside references survive.
					if (data.OptRestrictionRules != null)
					{    
						// objectRecords maps a position in the incoming list to an existing proxy
						// that can be reused there. Positions without an entry get a proxy from
						// GetOrCreateNonserver in the loop below.
						Dictionary<long, ProxyBiz.OptRestrictionRule> objectRecords = ProxyArchCollections.CollectionHelper.GetNewIndexesAndObjects<DataBiz.OptRestrictionRule, ProxyBiz.OptRestrictionRule>(_fieldOptRestrictionRules, data.OptRestrictionRules);
						List<ProxyBiz.OptRestrictionRule> newList = new List<ProxyBiz.OptRestrictionRule>(data.OptRestrictionRules.Count);

						int i = 0;
						foreach (DataBiz.OptRestrictionRule OptRestrictionRule in data.OptRestrictionRules)
						{
                            ProxyBiz.OptRestrictionRule optRestrictionRuleValue = null;
							// Example: for three incoming rules where objectRecords has keys 0 and
							// 2, positions 0 and 2 reuse their proxies and reload them from the
							// record. Position 1 gets a proxy from GetOrCreateNonserver, and
							// newList holds three entries in incoming order.
							if (objectRecords.ContainsKey(i))
							{
								optRestrictionRuleValue = objectRecords[i];
								optRestrictionRuleValue.LoadData(OptRestrictionRule);
							}
							else
							{
                                optRestrictionRuleValue = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBiz.OptRestrictionRule, ProxyBiz.OptRestrictionRule>(SessionInstance, OptRestrictionRule, _fieldOptRestrictionRules, Proxy.Types.AssociationId.OptRestrictions_m_spOptRestrictionRules, false);
							}
							newList.Add(optRestrictionRuleValue);
							i++;
						}

						// The whole new sequence is applied in one call, so afterwards the list
						// matches the data record element for element.
						_fieldOptRestrictionRules.SyncInternal(newList);
					}
					else
					{
						// A null incoming list empties an existing collection.
						_fieldOptRestrictionRules.ClearInternal();
					}
				}
				#endregion

				#region Create or set proxy property Comments for const association OptRestrictions/AllocatedToString_OPRestrComments
				if (_fieldComments == null)
				{
			        // A one-element list holding false is handed to the dictionary constructor
			        // together with the int key type.
			        List<bool> isSpecialCollectionKey = new List<bool>();
			        isSpecialCollectionKey.Add(false);
		            
					// As with the lists, resource objects get an unbound dictionary with no server
					// handlers.
					if (this.IsResourceObject)
					{
						_fieldComments = new ProxyArchCollections.DictionaryProxy<int, string>(this.SessionInstance, this, false, isSpecialCollectionKey);
					}
					else
					{
						// Only add, remove and clear are hooked for the dictionary. It has no swap
						// or move events here, since its entries are addressed by key.
						_fieldComments = new ProxyArchCollections.DictionaryProxy<int, string>(this.SessionInstance, this, Proxy.Types.AssociationId.OptRestrictions_m_spComments,false, isSpecialCollectionKey);
						_fieldComments.DictionaryAdding += new ProxyArchCollections.DictionaryChangeEvent(OnCommentsAdding);
						_fieldComments.DictionaryRemoving += new ProxyArchCollections.DictionaryChangeEvent(OnCommentsRemoving);
						_fieldComments.DictionaryClearing += new ProxyArchCollections.DictionaryChangeEvent(OnCommentsClearing);
					}

					// A null comment map leaves the new dictionary empty.
					if (data.Comments_CR_Long != null)
					{
						// Each incoming entry is key → (record id, text). The record id is kept
						// with the entry through the third AddInternal argument and is what later
						// resynchronisation compares.
						foreach (KeyValuePair<int, KeyValuePair<long, string>> Comment in data.Comments_CR_Long)
						{
                            int intValue = Comment.Key;
						    KeyValuePair<long, string> intAndString = Comment.Value;
					        string stringValue = intAndString.Value;
							_fieldComments.AddInternal(intValue , stringValue , intAndString.Key);
						}
					}
				}
				else
				{
					// Later loads reconcile entry by entry instead of rebuilding, using the key
					// and record id together.
					if (data.Comments_CR_Long != null)
					{    
                        // removeObjects starts as the keys the helper selects for removal. The
                        // field is passed by ref, so the helper may replace it. The loop below can
                        // take keys out of this list, and whatever remains is removed afterwards.
                        List<int> removeObjects = ProxyArchCollections.CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR_Long);
						foreach (KeyValuePair<int, KeyValuePair<long, string>> Comment in data.Comments_CR_Long)
						{
                            int intValue = Comment.Key;
						    KeyValuePair<long, string> intAndString = Comment.Value;
					        string stringValue = intAndString.Value;

							// An entry counts as unchanged only when both the key and the record
							// id already match. In that case nothing is touched.
							if (!_fieldComments.ContainsCollectionRecord(intValue,intAndString.Key))
							{
								// Example: the proxy holds key 3 with record 10, and the data
								// brings key 3 with record 15. ContainsCollectionRecord(3,15) is
								// false and ContainsKey(3) is true, so key 3 is removed and
								// dropped from removeObjects. Without that drop, the final loop
								// would delete the entry just re-added with record 15.
								if (_fieldComments.ContainsKey(intValue))
								{
									_fieldComments.RemoveInternal(intValue);
									removeObjects.Remove(intValue);
								}

								// New keys and changed entries are both added here with their
								// current text and record id.
								_fieldComments.AddInternal(intValue , stringValue , intAndString.Key);
							}
						}

						// Leftover keys are removed only after all additions, so a key that is
						// re-added above is no longer in this list.
						foreach (int intValue in removeObjects)	
						{
							_fieldComments.RemoveInternal(intValue);
						}
					}
					else
					{
						// A null incoming map empties an existing dictionary.
						_fieldComments.ClearInternal();
					}
				}
				#endregion

				#region Create or set proxy property ExternalLinks for const association OptRestrictions/OptRestrictions_ExternalLinks
				// External links follow the same create-or-synchronise pattern as the rule list.
				if (_fieldExternalLinks == null)
				{
					if (this.IsResourceObject)
					{
						// Resource objects: an unbound list without server handlers.
						_fieldExternalLinks = new ProxyArchCollections.ListProxy<ExternalLink>(this.SessionInstance, this, false, false);
					}
					else
					{
						// Bound to the external-links association, with the five list handlers
						// subscribed.
						_fieldExternalLinks = new ProxyArchCollections.ListProxy<ExternalLink>(this.SessionInstance, this, Proxy.Types.AssociationId.OptRestrictions_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += new ProxyArchCollections.ListChangeEvent(OnExternalLinksAdding);
						_fieldExternalLinks.ListRemoving += new ProxyArchCollections.ListChangeEvent(OnExternalLinksRemoving);
						_fieldExternalLinks.ListClearing += new ProxyArchCollections.ListChangeEvent(OnExternalLinksClearing);
						_fieldExternalLinks.ListSwapping += new ProxyArchCollections.ListChangeEvent(OnExternalLinksSwapping);
						_fieldExternalLinks.ListMoving += new ProxyArchCollections.ListChangeEvent(OnExternalLinksMoving);
					}

					if (data.ExternalLinks != null)
					{
						foreach (DataBiz.ExternalLink ExternalLink in data.ExternalLinks)
						{
							// Each link record gets its proxy from GetOrCreateNonserver and is
							// appended in data order.
							ProxyBiz.ExternalLink externalLinkValue = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBiz.ExternalLink, ProxyBiz.ExternalLink>(SessionInstance, ExternalLink, _fieldExternalLinks, Proxy.Types.AssociationId.OptRestrictions_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(externalLinkValue, -1);
						}
					}
				}
				else
				{
					if (data.ExternalLinks != null)
					{    
						// Position-keyed reuse map, as for rules: reused proxies are reloaded and
						// missing positions are created.
						Dictionary<long, ProxyBiz.ExternalLink> objectRecords = ProxyArchCollections.CollectionHelper.GetNewIndexesAndObjects<DataBiz.ExternalLink, ProxyBiz.ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
						List<ProxyBiz.ExternalLink> newList = new List<ProxyBiz.ExternalLink>(data.ExternalLinks.Count);

						int i = 0;
						foreach (DataBiz.ExternalLink ExternalLink in data.ExternalLinks)
						{
							ProxyBiz.ExternalLink externalLinkValue = null;
							// A link at a position found in objectRecords keeps its proxy instance
							// and only receives the new data.
							if (objectRecords.ContainsKey(i))
							{
								externalLinkValue = objectRecords[i];
								externalLinkValue.LoadData(ExternalLink);
							}
							else
							{
								externalLinkValue = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<DataBiz.ExternalLink, ProxyBiz.ExternalLink>(SessionInstance, ExternalLink, _fieldExternalLinks, Proxy.Types.AssociationId.OptRestrictions_m_spExternalLinks, false);
							}
							newList.Add(externalLinkValue);
							i++;
						}

						// Applies the incoming order in a single call.
						_fieldExternalLinks.SyncInternal(newList);
					}
					else
					{
						// A null link list in the data empties the existing collection.
						_fieldExternalLinks.ClearInternal();
					}
				}
				#endregion

				// The type is set and the completion hook runs before IsLoaded turns true, so code
				// in OnLoadDataComplete still sees the instance as not yet loaded.
				UpdateObjectType(Proxy.Types.ObjectType.OptRestrictions);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		#endregion

		#region ReloadInitialize
		// Warning: This is an internal method! Do not use!
		internal override void ReloadInitialize()
		{
			try
			{
				// Single attempt with no retry loop and no alive check. Any failure, including
				// communication errors, is logged and rethrown to the caller.
				DataBiz.OptRestrictions data = this.GetChannel().LoadNi_Long(this.OID_Long);
				LoadData(data);
				SessionInstance.IsServiceAlive = true;
			}
			catch (Exception e)
			{
				Log.DoLog("OptRestrictions.ReloadInitialize(): Got exception!", Log.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region Reload
		/// <summary>
		/// Refetches by this object's OID under the retry loop and feeds the result to LoadData.
		/// For a resource object that is already loaded, LoadData returns without applying it.
		/// </summary>
		public override void Reload()
		{
			int nRetries = 0;
			while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
					{
						ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
					}
					else
					{
						// The data record is fetched by long OID; the collections are then
						// synchronised in place, not replaced.
						DataBiz.OptRestrictions data = this.GetChannel().LoadNi_Long(this.OID_Long);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ceEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ceEx, SessionInstance); }
				catch (SocketException skEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, skEx, SessionInstance); }
				catch (Exception e)
				{
					Log.DoLog("OptRestrictions.Reload(): Got exception!", Log.LogLevel.Error, e);
					throw;
				}
			}
		}
		#endregion

		#region Callback functions associated with OptRestrictionRules

		/// <summary>
		/// ListAdding handler. It asks the server to link the rule, by its OID, to this object. It
		/// always returns -1, because the add call gives back no id.
		/// </summary>
		private long OnOptRestrictionRulesAdding(Object sender, ProxyArchCollections.ListChangeArgs args)
		{
			long nOID = -1;

			// Flush the union
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				// check alive not required, it is implicitly checked by our data access

				// If the object being added is not connected with the same session instance, error
				ValidateObjectSessionInstances(args.Item);      

				// The cast throws InvalidCastException if the item is not an OptRestrictionRule.
				// The session check above runs first, so an item from another session is rejected
				// before any server call.
				this.GetChannel().OptRestrictionRulesAdd_Long(this.OID_Long,((ProxyBiz.OptRestrictionRule)args.Item).OID_Long);

				// Flush...
				tsExternalScope.Commit();
			}

			return nOID;
		}

		/// <summary>
		/// ListRemoving handler. The server is told the element's position, not its OID, and that
		/// position is read from OptRestrictionRules as the list stands when the handler runs.
		/// </summary>
		private long OnOptRestrictionRulesRemoving(Object sender, ProxyArchCollections.ListChangeArgs args)
		{
			long nOID = -1;

			// Flush the union
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				// IndexOf is evaluated before the channel call, and its result is sent unchanged.
				this.GetChannel().OptRestrictionRulesRemove_Long(this.OID_Long,this.OptRestrictionRules.IndexOf((ProxyBiz.OptRestrictionRule)args.Item));

				// Flush...
				tsExternalScope.Commit();
			}

			return nOID;
		}

		/// <summary>
		/// ListClearing handler. One server call clears every rule of this object; it does not
		/// remove them one by one.
		/// </summary>
		private long OnOptRestrictionRulesClearing(Object sender, ProxyArchCollections.ListChangeArgs args)
		{
			long nOID = -1;

			// Flush the union
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				this.GetChannel().OptRestrictionRulesClear_Long(this.OID_Long);

				// Flush...
				tsExternalScope.Commit();
			}

			return nOID;
		}

		/// <summary>
		/// ListSwapping handler. Value1 and Value2 from the event arguments are passed straight to
		/// the server, in the order given.
		/// </summary>
		private long OnOptRestrictionRulesSwapping(Object sender, ProxyArchCollections.ListChangeArgs args)
		{
			long nOID = -1;

			// Flush the union
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				this.GetChannel().OptRestrictionRulesSwap_Long(this.OID_Long,args.Value1,args.Value2);

				// Flush...
				tsExternalScope.Commit();
			}

			return nOID;
		}

		/// <summary>
		/// ListMoving handler. The two event values go to the move call unchanged, so their meaning
		/// is set by the list that raises the event.
		/// </summary>
		private long OnOptRestrictionRulesMoving(Object sender, ProxyArchCollections.ListChangeArgs args)
		{
			long nOID = -1;

			// Flush the union
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				this.GetChannel().OptRestrictionRulesMove_Long(this.OID_Long,args.Value1,args.Value2);

				// Flush...
				tsExternalScope.Commit();
			}

			return nOID;
		}

		#endregion

		#region Callback functions associated with Comments

	    /// <summary>
	    /// DictionaryAdding handler. Unlike the list handlers, it returns the value from
	    /// CommentsAdd2_Long, so the dictionary receives the id the server reports for the new
	    /// entry. The -1 default is returned only if no call is made.
	    /// </summary>
	    private long OnCommentsAdding(Object sender, ProxyArchCollections.DictionaryChangeArgs args)
        {
            long nOID = -1;

            // Flush the union
            using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
            {
                // check alive not required, it is implicitly checked by our data access
                nOID = this.GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (string)args.Value);

                // Flush...
                tsExternalScope.Commit();
            }

            return nOID;
        }

		/// <summary>
		/// DictionaryRemoving handler. The entry is identified to the server by its int key alone.
		/// </summary>
		private long OnCommentsRemoving(Object sender, ProxyArchCollections.DictionaryChangeArgs args)
		{
            long nOID = -1;

            // Flush the union
            using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
            {
                this.GetChannel().CommentsRemove_Long(this.OID_Long, (int)args.Key);

                // Flush...
                tsExternalScope.Commit();
            }

            return nOID;
        }

		/// <summary>
		/// DictionaryClearing handler. One server call removes all comments of this object.
		/// </summary>
		private long OnCommentsClearing(Object sender, ProxyArchCollections.DictionaryChangeArgs args)
		{
			long nOID = -1;

			// Flush the union
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				this.GetChannel().CommentsClear_Long(this.OID_Long);

				// Flush...
				tsExternalScope.Commit();
			}

			return nOID;
		}

		#endregion

		#region Callback functions associated with ExternalLinks

		/// <summary>
		/// External-link counterpart of the rule add handler: session check, then a link by OID. It
		/// always returns -1.
		/// </summary>
		private long OnExternalLinksAdding(Object sender, ProxyArchCollections.ListChangeArgs args)
		{
			long nOID = -1;

			// Flush the union
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				// check alive not required, it is implicitly checked by our data access

				// If the object being added is not connected with the same session instance, error
				ValidateObjectSessionInstances(args.Item);      

				// Throws InvalidCastException if the item is not an ExternalLink.
				this.GetChannel().ExternalLinksAdd_Long(this.OID_Long,((ProxyBiz.ExternalLink)args.Item).OID_Long);

				// Flush...
				tsExternalScope.Commit();
			}

			return nOID;
		}

		/// <summary>
		/// Removes by position, taken from ExternalLinks at the time the handler runs.
		/// </summary>
		private long OnExternalLinksRemoving(Object sender, ProxyArchCollections.ListChangeArgs args)
		{
			long nOID = -1;

			// Flush the union
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				this.GetChannel().ExternalLinksRemove_Long(this.OID_Long,this.ExternalLinks.IndexOf((ProxyBiz.ExternalLink)args.Item));

				// Flush...
				tsExternalScope.Commit();
			}

			return nOID;
		}

		/// <summary>
		/// Clears every link of this object with one server call.
		/// </summary>
		private long OnExternalLinksClearing(Object sender, ProxyArchCollections.ListChangeArgs args)
		{
			long nOID = -1;

			// Flush the union
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				this.GetChannel().ExternalLinksClear_Long(this.OID_Long);

				// Flush...
				tsExternalScope.Commit();
			}

			return nOID;
		}

		/// <summary>
		/// Swap handler for links; both event values are forwarded unchanged.
		/// </summary>
		private long OnExternalLinksSwapping(Object sender, ProxyArchCollections.ListChangeArgs args)
		{
			long nOID = -1;

			// Flush the union
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				this.GetChannel().ExternalLinksSwap_Long(this.OID_Long,args.Value1,args.Value2);

				// Flush...
				tsExternalScope.Commit();
			}

			return nOID;
		}

		/// <summary>
		/// Move handler for links; both event values are forwarded unchanged.
		/// </summary>
		private long OnExternalLinksMoving(Object sender, ProxyArchCollections.ListChangeArgs args)
		{
			long nOID = -1;

			// Flush the union
			using (ProxyArch.Objects.TransactionScope tsExternalScope = new ProxyArchObjects.TransactionScope(this.SessionInstance))
			{
				this.GetChannel().ExternalLinksMove_Long(this.OID_Long,args.Value1,args.Value2);

				// Flush...
				tsExternalScope.Commit();
			}

			return nOID;
		}

		#endregion

		#region Properties - Model
		#region GEN: OptRestrictionRules

		/// <summary>
		/// Read-only property: callers change the contents through the returned ListProxy, whose
		/// events reach the handlers above. It is null before the first LoadData.
		/// </summary>
		[ProxyArch.Attributes.Documentation("OptRestrictionRules")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[AttributeBase.Model(true)]
		[ProxyArch.Attributes.CollectionType("OptRestrictionRule", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Proxy.Types.ObjectStereotype.Object, Proxy.Types.PropertyId.OptRestrictionRuleCollection_Token1)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		public ProxyArchCollections.ListProxy<OptRestrictionRule> OptRestrictionRules
		{
			// Returns the field itself, so repeated reads give the same list instance across
			// reloads.
			get { return _fieldOptRestrictionRules; }
		}

		#endregion
		#region GEN: Comments
		/// <summary>
		/// The two CollectionType attributes describe the int key part and the string part of each
		/// comment entry.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Comments")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[AttributeBase.Model(true)]
		[ProxyArch.Attributes.CollectionType("int", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Proxy.Types.ObjectStereotype.Int, Proxy.Types.PropertyId.CommentCollection_Token1)]
		[ProxyArch.Attributes.CollectionType("string", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Proxy.Types.ObjectStereotype.String, Proxy.Types.PropertyId.CommentCollection_Token2)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		public ProxyArchCollections.DictionaryProxy<int,string> Comments
		{
			// Null before the first LoadData, then the same dictionary instance for the lifetime
			// of the object.
			get { return _fieldComments; }
		}
		#endregion
		#region GEN: ExternalLinks

		/// <summary>
		/// Link list property, exposed the same way as OptRestrictionRules.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Collection which contains references to external documents.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[AttributeBase.Model(true)]
		[ProxyArch.Attributes.CollectionType("ExternalLink", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Proxy.Types.ObjectStereotype.Object, Proxy.Types.PropertyId.ExternalLinkCollection_Token1)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		public ProxyArchCollections.ListProxy<ExternalLink> ExternalLinks
		{
			// Same instance across reloads, since LoadData only synchronises it.
			get { return _fieldExternalLinks; }
		}

		#endregion
		#endregion

        /// <summary>
        /// Asked of the server on every read, under the standard retry loop; no value is cached.
        /// </summary>
        [AttributeBase.Model(false)]
        public bool HasConflicts
        {
            get
            {
                bool bRes = false;
                int nRetries = 0;
                while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!(SessionInstance.IsServiceAlive) && !(SessionInstance.IsInitializing))
                        {
                            ProxyArchObjects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                        }
                        else
                        {
                            // The conflict state comes only from the channel, keyed by this
                            // object's OID.
                            bRes = this.GetChannel().get_HasConflicts_Long(this.OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ceEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ceEx, SessionInstance); }
                    catch (SocketException skEx) { ProxyArchObjects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, skEx, SessionInstance); }
                    catch (Exception e)
                    {
                        Log.DoLog("OptRestrictions:bool HasConflicts: Got exception!", Log.LogLevel.Error, e);
                        throw;
                    }
                }

                // If the loop ends without a reply, the initial false is returned.
                return bRes;
            }
        }

		#region IProxy
		// Warning: This is an internal method! Do not use!
		private Contracts.Service.Business.Objects.IOptRestrictions GetChannel()
		{
			// Obtains the typed service channel from SessionManager by interface name for this
			// instance's session. Every operation calls it afresh rather than keeping the channel
			// in a field.
			return ProxyArch.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IOptRestrictions>("IOptRestrictions", SessionInstance);
		}

		// Warning: This is an internal method! Do not use (please use GetChannel!)!
		object ProxyArchInterfaces.IProxy.GetProxy()
		{
			// Exposes the same channel through the untyped IProxy interface.
			return this.GetChannel();
		}
		#endregion
		#region Notification Methods

		// Warning: This is an internal method! Do not use!
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// AID_Int is cast to AssociationId to choose which collection applies the creation.
			// Ids that match no case go to the custom hook.
			switch ((Proxy.Types.AssociationId)notificationCreate.AID_Int)
			{
				#region Process performed changes for const association OptRestrictions/OptRestrictionRule_OPRestrRules

				// Rule creations are applied by the rule list itself.
				case Proxy.Types.AssociationId.OptRestrictions_m_spOptRestrictionRules:
				{
					// owned by OptRestrictions with "Add" -> add new object
					_fieldOptRestrictionRules.ProcessCreateNotification(notificationCreate);
					break;
				}
				#endregion
				#region Process performed changes for const association OptRestrictions/AllocatedToString_OPRestrComments
				// Comment creations are applied by the dictionary.
				case Proxy.Types.AssociationId.OptRestrictions_m_spComments:
				{
					// owned by OptRestrictions with "Add" -> add new object
					_fieldComments.ProcessCreateNotification(notificationCreate);
					break;
				}
				#endregion
				#region Process performed changes for const association OptRestrictions/OptRestrictions_ExternalLinks
				// Link creations are applied by the link list.
				case Proxy.Types.AssociationId.OptRestrictions_m_spExternalLinks:
				{
					// owned by OptRestrictions with "Add" -> add new object
					_fieldExternalLinks.ProcessCreateNotification(notificationCreate);
					break;
				}
				#endregion

				// Unmatched association ids are passed on unchanged to
				// OnCustomProcessCreateNotification.
				default:
				{
					// Let the user handle what needs to be createed - for new functionality
					OnCustomProcessCreateNotification(notificationCreate);
					break;
				}
			}
		}

		// Warning: This is an internal method! Do not use!
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			#region Process deleted objects for const association OptRestrictions/OptRestrictionRule_OPRestrRules

			// The collections are asked in a fixed order, and the first one that claims the OID
			// ends the search. true tells the caller the deletion was handled.
			if (_fieldOptRestrictionRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			#endregion
			#region Process deleted objects for const association OptRestrictions/AllocatedToString_OPRestrComments

			// Reached only if the rule list did not claim the OID.
			if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			#endregion
			#region Process deleted objects for const association OptRestrictions/OptRestrictions_ExternalLinks

			// Last of the three collections; after it the custom hook decides.
			if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			#endregion

			// Let the user handle what needs to be deleted - for new functionality
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		// Warning: This is an internal method! Do not use!
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Each packet is handled on its own. No property of this type is mapped to a case, so
			// every packet goes to OnCustomProcessUpdateNotification.
			foreach (var Packet in notificationUpdate.Packets)
			{
				int nVersion = Packet.Version;
				// The packet's int property id is cast to PropertyId only to drive the switch.
				Proxy.Types.PropertyId propertyId = (Proxy.Types.PropertyId)Packet.PropertyId_Int;

				switch (propertyId)
				{
					default:
					{
						// Let the user handle what needs to be updated - for new functionality
						OnCustomProcessUpdateNotification(Packet);
						break;
					}
				}
			}
		}
		#endregion
		#region FindObject

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			// Widens the int OID to long and delegates; the value is kept exactly, since every int
			// fits in a long.
			return FindObject((long)nOid);
		}

		public override ProxyArch.Interfaces.IObject FindObject(long nOid)
		{
			ProxyArch.Interfaces.IObject foundObj = null;
			// The start message is built only when debug logging is on, which avoids calling
			// ToString otherwise.
			if (Log.IsDebugEnabled)
			{
				Log.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
			}
			
			try
			{
				// The search itself is done by InternalFindObject; this wrapper only adds logging.
				foundObj = InternalFindObject(nOid);
			}
			catch(Exception e)
			{
				Log.DoLog("OptRestrictions.FindObject(): Got exception!", Log.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Runs even when InternalFindObject throws. foundObj is then still null, so the
				// not-found message is logged before the exception propagates.
				if (foundObj!=null)
				{
					Log.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObj.GetType().Name, this.ToString());
				}
				else
				{
					Log.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
				}
			}
			
			return foundObj;
		}

		#endregion
		#region FindObjectDeep

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			// int overload kept for older callers; it delegates to the long form.
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Logging wrapper around InternalFindObjectDeep, which also searches the collections and
		/// their contents.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
			ProxyArch.Interfaces.IObject foundObj = null;
			if (Log.IsDebugEnabled)
			{
				Log.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
			}
			
			try
			{
				// The deep search is delegated; the catch and finally below only log.
				foundObj = InternalFindObjectDeep(nOid);
			}
			catch(Exception e)
			{
				Log.DoLog("OptRestrictions.FindObjectDeep(): Got exception!", Log.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (foundObj!=null)
				{
					Log.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObj.GetType().Name, this.ToString());
				}
				else
				{
					Log.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
				}
			}
			
			return foundObj;
		}

		#endregion
		#region GetChildServerObjects

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// Checked before logging and the call, because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");
			
			if (Log.IsDebugEnabled)
			{
				Log.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
			}
			
			try
			{
			 	// Fills dictServerObjects in place. Nothing is returned, and the count logged
			 	// afterwards includes any entries the caller had already put there.
			 	InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,  dictServerObjects);
			}
			catch(Exception e)
			{
				Log.DoLog("OptRestrictions.GetChildServerObjects(): Got exception!", Log.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Log.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Collects child sub-objects into the caller's list. A null list is rejected at once.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Log.DoLog("OptRestrictions.GetChildSubObjects(): Got exception!", Log.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion
		#region FindServerObject

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			// int overload; widens and delegates.
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			ProxyArch.Interfaces.IObject foundObj = null;
			if (Log.IsDebugEnabled)
			{
				Log.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
			}
			
			try
			{
				foundObj = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception e)
			{
				Log.DoLog("OptRestrictions.FindServerObject(): Got exception!", Log.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (foundObj!=null)
				{
					Log.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObj.GetType().Name, this.ToString());
				}
				else
				{
					Log.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
				}
			}
			
			return foundObj;
		}

		#endregion
		#region IsReferencedInHierarchy

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// int overload; widens and delegates.
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Logging wrapper around InternalIsReferencedInHierarchy. The finally block logs the
		/// result, which is still false if the call threw.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool foundObj = false;
			if (Log.IsDebugEnabled)
			{
				Log.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
			}
			
			try
			{
				foundObj = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception e)
			{
				Log.DoLog("OptRestrictions.IsReferencedInHierarchy(): Got exception!", Log.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Log.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, foundObj, this.ToString());
			}
			
			return foundObj;
		}

		#endregion
		#region Undo

		// Warning: This is an internal method! Do not use!
		void ProxyArchInterfaces.IUndo.Undo(ProxyArchRollback.UndoOperation operation)
		{
			// Only the first property in the operation is used; its id and stored value feed
			// OnCustomUndo.
			ProxyArchRollback.UndoProperty undoProperty = operation[0];
			Proxy.Types.PropertyId nPropertyId = undoProperty.Id;
			object Value = undoProperty.Value;

			// The hook's return value replaces the stored value, so whatever OnCustomUndo returns
			// is what the operation keeps.
			Value = OnCustomUndo(nPropertyId, Value);
			
			// Put back default or old value
			undoProperty.Value = Value;
		}
		#endregion

		#region InternalFindObject

		// Warning: This is an internal method! Do not use!
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			// int overload; widens and delegates.
			return InternalFindObject((long)nOid);
		}

        // Warning: This is an internal method! Do not use!
		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
            try
		    {
                // Matches this object, otherwise delegates to InternalFindSubObject. Unlike
                // InternalFindObjectDeep, it does not walk the three collections here.
                if (this.OID_Long == nOid)
                {
                    return (ProxyArch.Interfaces.IObject)this;
                }

				return InternalFindSubObject(nOid);
			}
			catch(Exception e)
			{
				Log.DoLog("OptRestrictions.InternalFindObject(): Got exception!", Log.LogLevel.Error, e);
				throw;
			}
		}

		#endregion

		#region InternalFindObjectDeep
		
		// Warning: This is an internal method! Do not use!
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

        // Warning: This is an internal method! Do not use!
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
			    ProxyArch.Interfaces.IObject foundObject = null;

                // This object is checked before any collection, so its own OID always wins.
                if (this.OID_Long == nOid)
                {
                    return (ProxyArch.Interfaces.IObject)this;
                }

				#region Scan through OptRestrictionRules for const: OptRestrictions/OptRestrictionRule_OPRestrRules
				
				if (_fieldOptRestrictionRules != null)
				{
					// The collection object has its own OID and can itself be the match before any
					// of its members is searched.
					if (_fieldOptRestrictionRules.OID_Long == nOid)
					{
						return _fieldOptRestrictionRules;
					}

					// Recurses into the rule list; a hit returns at once and skips the later
					// collections.
					foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldOptRestrictionRules).InternalFindObjectDeep( nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				#endregion
				#region Scan through Comments for const: OptRestrictions/AllocatedToString_OPRestrComments
				
				if (_fieldComments != null)
				{
					// Same check for the comment dictionary's own OID, then its contents.
					if (_fieldComments.OID_Long == nOid)
					{
						return _fieldComments;
					}

					foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldComments).InternalFindObjectDeep( nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				#endregion
				#region Scan through ExternalLinks for const: OptRestrictions/OptRestrictions_ExternalLinks
				
				if (_fieldExternalLinks != null)
				{
					// External links come last of the three.
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return _fieldExternalLinks;
					}

					foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep( nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				#endregion

				// Falls back to the custom hook only when none of the three collections found the
				// OID.
				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch(Exception e)
			{
				Log.DoLog("OptRestrictions.InternalFindObjectDeep(): Got exception!", Log.LogLevel.Error, e);
				throw;
			}	}
		#endregion
		#region InternalFindServerObject

		// Warning: This is an internal method! Do not use!
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

        // Warning: This is an internal method! Do not use!
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				ProxyArch.Interfaces.IObject foundObject = null;

                // Unlike the deep search, the collections' own OIDs are not compared here; only
                // their contents are searched.
                if (this.OID_Long == nServerObjectId)
                {
                    return (ProxyArch.Interfaces.IObject)this;
                }

				#region Scan through OptRestrictionRules for const: OptRestrictions/OptRestrictionRule_OPRestrRules
				
				if (_fieldOptRestrictionRules != null)
				{
					// A non-null result from the rule list ends the search.
					foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldOptRestrictionRules).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				#endregion
				#region Scan through Comments for const: OptRestrictions/AllocatedToString_OPRestrComments
				
				if (_fieldComments != null)
				{
					foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				#endregion
				#region Scan through ExternalLinks for const: OptRestrictions/OptRestrictions_ExternalLinks
				
				if (_fieldExternalLinks != null)
				{
					foundObject = ((ProxyArchInterfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				#endregion

				// The custom hook gets the OID only if no collection matched.
				foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch(Exception e)
			{
				Log.DoLog("OptRestrictions.InternalFindServerObject(): Got exception!", Log.LogLevel.Error, e);
				throw;
			}	
		}

		#endregion
		#region InternalGetChildServerObjects

		// Warning: This is an internal method! Do not use!
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Increase the nHierarchyLevel
				nHierarchyLevel++;

				#region Iterate through OptRestrictionRules: OptRestrictions/OptRestrictionRule_OPRestrRules
				
				// Resource collections are skipped, so their contents never enter
				// dictServerObjects.
				if (_fieldOptRestrictionRules != null && !_fieldOptRestrictionRules.IsResourceObject)
				{
					((ProxyArchInterfaces.InternalIObject)_fieldOptRestrictionRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				#endregion
				#region Iterate through Comments: OptRestrictions/AllocatedToString_OPRestrComments
				
				if (_fieldComments != null && !_fieldComments.IsResourceObject)
				{
					((ProxyArchInterfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				#endregion
				#region Iterate through ExternalLinks: OptRestrictions/OptRestrictions_ExternalLinks
				
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
				{
					((ProxyArchInterfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				#endregion

				// The hook receives the already raised level, like the collections.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception e)
			{
				Log.DoLog("OptRestrictions.InternalGetChildServerObjects(): Got exception!", Log.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try
			{
				#region Iterate through OptRestrictionRules: OptRestrictions/OptRestrictionRule_OPRestrRules
				
				// Sub-object collection skips both resource collections and named-object
				// collections, so only plain owned sub-objects are added.
				if (_fieldOptRestrictionRules != null && !_fieldOptRestrictionRules.IsResourceObject && !_fieldOptRestrictionRules.IsNamedObject)
				{
					((ProxyArchInterfaces.InternalIObject)_fieldOptRestrictionRules).InternalGetChildSubObjects(childObjects);
				}
				#endregion
				#region Iterate through Comments: OptRestrictions/AllocatedToString_OPRestrComments
				
				if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
				{
					((ProxyArchInterfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
				}
				#endregion
				#region Iterate through ExternalLinks: OptRestrictions/OptRestrictions_ExternalLinks
				
				if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
				{
					((ProxyArchInterfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
				}
				#endregion

				// The hook runs last and can append further children to the same list.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Log.DoLog("OptRestrictions.InternalGetChildSubObjects(): Got exception!", Log.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion
		#region InternalIsReferencedInHierarchy

		// Warning: This is an internal method! Do not use!
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

        // Warning: This is an internal method! Do not use!
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
                // True at once when the OID is this object's own.
                if (this.OID_Long == nOid)
                {
                    return true;
                }

				#region Iterate through OptRestrictionRules for const: OptRestrictions/OptRestrictionRule_OPRestrRules
				
				if (_fieldOptRestrictionRules != null)
				{
					// Each collection matches on its own OID first, then on anything referenced
					// inside it.
					if (_fieldOptRestrictionRules.OID_Long == nOid)
					{
						return true;
					}

					if (((ProxyArchInterfaces.InternalIObject)_fieldOptRestrictionRules).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				#endregion
				#region Iterate through Comments for const: OptRestrictions/AllocatedToString_OPRestrComments
				
				if (_fieldComments != null)
				{
					if (_fieldComments.OID_Long == nOid)
					{
						return true;
					}

					if (((ProxyArchInterfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				#endregion
				#region Iterate through ExternalLinks for const: OptRestrictions/OptRestrictions_ExternalLinks
				
				if (_fieldExternalLinks != null)
				{
					if (_fieldExternalLinks.OID_Long == nOid)
					{
						return true;
					}

					if (((ProxyArchInterfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				#endregion

				// Only when none of the three collections references the OID does the custom hook
				// decide the result.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception e)
			{
				Log.DoLog("OptRestrictions.InternalIsReferencedInHierarchy(): Got exception!", Log.LogLevel.Error, e);
				throw;
			}	}
		#endregion
	}
}
