/*
 * Acts as the client-side proxy for a placement list held by a remote service. The server object
 * is created or loaded through a channel that SessionManager supplies on each call, and the
 * returned data contract is copied into local collection proxies. Local edits to those collections
 * go back to the server through change-event handlers. LoadData is the single entry point for
 * server data: constructors, Load, Reload and ReloadInitialize all end there, and it builds the
 * four collection proxies and the variant-information coupler on first load, then syncs them in
 * place on later loads. Most server calls share one retry loop, which checks liveness, retries on
 * communication and socket errors, and logs and rethrows everything else. Server notifications are
 * routed by association or property id to the matching member, and the find and hierarchy walks
 * visit the members in a fixed order before falling through to overridable hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Enums = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Sealed proxy for one server placement list. IDeserializationCallback lets the object rejoin
	/// a session after binary deserialization, IProxy exposes its service channel, and IUndo lets
	/// rollback swap the variant-information reference back.
	/// </summary>
	[Serializable()]
  [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]	public sealed class PlacementList : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
    #region Fields

    /// <summary>
    /// Dictionary Collection of ComponentPlacements.
    /// </summary>
    private DictionaryProxy<String, ComponentPlacement> _fieldComponentPlacements;
    /// <summary>
    /// Dictionary Collection of Comments.
    /// </summary>
    private DictionaryProxy<int, String> _fieldComments;
    /// <summary>
    /// Collection of Precedences.
    /// </summary>
    private ListProxy<Precedence> _fieldPrecedences;
    /// <summary>
    /// VariantInformation.
    /// </summary>
    private Blob _fieldVariantInformation;
    /// <summary>
    /// ExternalLinks.
    /// </summary>
    private ListProxy<ExternalLink> _fieldExternalLinks;

    #endregion ' Fields

    #region Properties

    /// <summary>
    /// Not backed by a field of its own: reads and writes go straight to Identity.UserText, so the
    /// comment and the identity user text are always the same value.
    /// </summary>
    public string Comment
    {
      get
      {
        return Identity.UserText;
      }
      set
      {
        Identity.UserText = value;
      }
    }

    #endregion ' Properties

    /// <summary>
    /// OnDeserialization implementation.
    /// </summary>
    /// <param name="sender">The sender.</param>
    void IDeserializationCallback.OnDeserialization(Object sender)
    {
      // Deserialization cannot pass a session through a constructor, so the session comes from the
      // one Session marks as initializing for deserialization. This must run before the _session
      // check below, which depends on it.
      SetSessionInstance(Session.InitializingSessionForDeserialization);

      // Only resource objects are registered here, as static entries keyed by the long OID.
      // Non-resource objects are added to the cache by LoadData when their data is loaded.
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticObject(OID_Long, this);
      }

      // Parent links are restored only after the session and cache entry are in place.
      SetParentsAfterDeserialization();
    }

    #region Constructors

    /// <summary>
    /// Holds only the OID of the variant-information Blob, not the Blob itself. The getter and the
    /// find methods create the Blob lazily from this OID. LoadData sets a new OID here and clears
    /// the cached Blob, which forces the next read to rebuild it. Because this is a field
    /// initializer, it exists before any constructor body calls LoadData.
    /// </summary>
    private readonly Coupler _fieldVariantInformationId = new Coupler();
    /// <summary>
    /// PlacementList constructor
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementList(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public PlacementList()
    {
      // Try / Catch to reconnect if connection died
      using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
      {
        // Shared retry pattern. The loop runs while retryAttempts is below the session's limit;
        // with a limit of 3, the body can start only while the counter is 0, 1 or 2. The counter
        // is never incremented in this method: it is passed by reference to the helper methods,
        // and only they can advance it.
        Int32 retryAttempts = 0;
        // The loop leaves through break after a successful create, or when the condition fails
        // once the counter reaches the limit.
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // Check if the service connection is working before assuming IsServiceAlive is valid
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              // IsServiceAlive is not trusted while false, unless the session is still
              // initializing. The liveness check receives the counter by reference, so a failed
              // probe can use up the same budget. continue skips the create call and re-tests the
              // loop condition.
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              continue;
            }
            // With no folder given, the new list is created in the session's temporary folder for
            // PlacementList objects.
            Int64 folderOid = SessionInstance.GetTempFolder(ObjectServerType.PlacementList).OID_Long;
            // The server creates the object and returns its data contract. LoadData copies that
            // contract into this proxy and registers the instance in the session's object cache.
            LoadData(GetChannel().CreateFromFolder_Long(folderOid));
            // A completed call shows the channel works, so the alive flag is set before leaving
            // the loop.
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sockExcept)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
          }
					catch (Exception exc)
					{
						// Only communication and socket errors are retried. Any other exception is
						// logged and rethrown, so control leaves the using block without reaching
						// Commit.
						Logger.DoLog("PlacementList(): Got exception!", Logger.LogLevel.Error, exc);
						throw;
						
					}
				
          
        } // End while

        // Commit runs once the while loop has ended, after a successful create or after the
        // counter has reached the limit.
        transactionWrapper.Commit();
      } // End TransactionScope  
    }

    /// <summary>
    /// PlacementList constructor
    /// </summary>
    /// <param name="folder">folder</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementListProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public PlacementList(Folder folder)
    {
      // Try / Catch to reconnect if connection died
      using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
      {
        // Same retry pattern as the parameterless constructor, but the list is created in the
        // caller's folder instead of the temporary one.
        Int32 retryAttempts = 0;
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // Check if the service connection is working before assuming IsServiceAlive is valid
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              continue;
            }
            // folder is dereferenced inside the try. A null folder therefore raises
            // NullReferenceException, which the general catch logs and rethrows rather than
            // retries.
            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sockExcept)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
          }
					catch (Exception exc)
					{
						Logger.DoLog("PlacementList(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, exc);
						throw;
						
					}
				
          
        } // End while

        // Reached after the loop ends, on the same terms as in the parameterless constructor.
        transactionWrapper.Commit();
      } // End TransactionScope        
    }

    /// <summary>
    /// PlacementList constructor
    /// </summary>
    /// <param name="strName">name</param>
    /// <param name="strUserText">userText</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementList(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public PlacementList(String strName, String strUserText)
    {
      // Try / Catch to reconnect if connection died
      using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
      {
        // Creates in the temporary folder, as the parameterless constructor does, but passes a
        // name and user text as well.
        Int32 retryAttempts = 0;
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // Check if the service connection is working before assuming IsServiceAlive is valid
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              continue;
            }
            // The target folder OID is looked up again on every attempt, inside the try, so a
            // failure of this lookup is handled like a failure of the create call.
            Int64 folderOid = SessionInstance.GetTempFolder(ObjectServerType.PlacementList).OID_Long;
            // Name and user text are sent in the same server call that creates the object,
            // together with the temporary folder OID.
            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sockExcept)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
          }
					catch (Exception exc)
					{
						Logger.DoLog("PlacementList(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exc);
						throw;
						
					}
				
          
        } // End while

        transactionWrapper.Commit();
      } // End TransactionScope
    }

    /// <summary>
    /// PlacementList constructor
    /// </summary>
    /// <param name="folder">folder</param>
    /// <param name="strName">name</param>
    /// <param name="strUserText">userText</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public PlacementList(Folder folder, String strName, String strUserText)
    {
      // Try / Catch to reconnect if connection died
      using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
      {
        // Folder, name and user text are all caller-supplied; otherwise the flow matches the
        // constructors above.
        Int32 retryAttempts = 0;
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // Check if the service connection is working before assuming IsServiceAlive is valid
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              continue;
            }
            // Calls the same server method as the temporary-folder variant, but with the caller's
            // folder OID.
            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sockExcept)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
          }
					catch (Exception exc)
					{
						Logger.DoLog("PlacementList(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, exc);
						throw;
						
					}
				
          
        } // End while

        transactionWrapper.Commit();
      } // End TransactionScope
    }


    /// <summary>
    /// PlacementList constructor
    /// </summary>
    /// <param name="folder">folder</param>
    /// <param name="strName">name</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public PlacementList(Folder folder, String strName)
    {
      // Try / Catch to reconnect if connection died
      using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
      {
        // Folder and name only; no user text is sent.
        Int32 retryAttempts = 0;
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // Check if the service connection is working before assuming IsServiceAlive is valid
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              continue;
            }
            // The name-only create call is the one difference from the folder constructor.
            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sockExcept)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
          }
					catch (Exception exc)
					{
						Logger.DoLog("PlacementList(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, exc);
						throw;
						
					}
				
          
        } // End while

        transactionWrapper.Commit();
      } // End TransactionScope
    }


    /// <summary>
    /// PlacementList constructor
    /// </summary>
    public PlacementList(Session session) : base(session)
    {
      // Try / Catch to reconnect if connection died
      using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
      {
        // From here on, each constructor passes its session to base(session), so SessionInstance,
        // used for the retry limit, the liveness checks and the channel lookup, is that session.
        // The bodies repeat the matching obsolete constructors.
        Int32 retryAttempts = 0;
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // Check if the service connection is working before assuming IsServiceAlive is valid
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              continue;
            }
            // Temporary folder of this session, the same lookup the parameterless constructor
            // makes.
            Int64 folderOid = SessionInstance.GetTempFolder(ObjectServerType.PlacementList).OID_Long;
            LoadData(GetChannel().CreateFromFolder_Long(folderOid));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sockExcept)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
          }
					catch (Exception exc)
					{
						Logger.DoLog("PlacementList(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
						throw;
						
					}
				
          
        } // End while

        transactionWrapper.Commit();
      } // End TransactionScope
    }

    /// <summary>
    /// PlacementList constructor
    /// </summary>
    /// <param name="folder">folder</param>
    public PlacementList(Folder folder, Session session) : base(session)
    {
      // Try / Catch to reconnect if connection died
      using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
      {
        Int32 retryAttempts = 0;
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // Check if the service connection is working before assuming IsServiceAlive is valid
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              continue;
            }
            // Creates in the caller's folder through the explicitly passed session.
            LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sockExcept)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
          }
					catch (Exception exc)
					{
						Logger.DoLog("PlacementList(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
						throw;
						
					}
				
          
        } // End while

        transactionWrapper.Commit();
      } // End TransactionScope
    }

    /// <summary>
    /// PlacementList constructor
    /// </summary>
    /// <param name="strName">name</param>
    /// <param name="strUserText">userText</param>
    public PlacementList(String strName, String strUserText, Session session) : base(session)
    {
      // Try / Catch to reconnect if connection died
      using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
      {
        Int32 retryAttempts = 0;
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // Check if the service connection is working before assuming IsServiceAlive is valid
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              continue;
            }
            // Temporary folder plus name and user text, through the explicit session.
            Int64 folderOid = SessionInstance.GetTempFolder(ObjectServerType.PlacementList).OID_Long;
            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folderOid, strName, strUserText));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sockExcept)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
          }
					catch (Exception exc)
					{
						Logger.DoLog("PlacementList(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
						throw;
						
					}
				
          
        } // End while

        transactionWrapper.Commit();
      } // End TransactionScope
    }

    /// <summary>
    /// PlacementList constructor
    /// </summary>
    /// <param name="folder">folder</param>
    /// <param name="strName">name</param>
    /// <param name="strUserText">userText</param>
    public PlacementList(Folder folder, String strName, String strUserText, Session session) : base(session)
    {
      // Try / Catch to reconnect if connection died
      using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
      {
        Int32 retryAttempts = 0;
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // Check if the service connection is working before assuming IsServiceAlive is valid
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              continue;
            }
            // Caller's folder, name and user text, through the explicit session.
            LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sockExcept)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
          }
					catch (Exception exc)
					{
						Logger.DoLog("PlacementList(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
						throw;
						
					}
				
          
        } // End while

        transactionWrapper.Commit();
      } // End TransactionScope
    }

    /// <summary>
    /// PlacementList constructor
    /// </summary>
    /// <param name="folder">folder</param>
    /// <param name="strName">name</param>
    public PlacementList(Folder folder, String strName, Session session) : base(session)
    {
      // Try / Catch to reconnect if connection died
      using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
      {
        Int32 retryAttempts = 0;
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // Check if the service connection is working before assuming IsServiceAlive is valid
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              continue;
            }
            // Caller's folder and name, through the explicit session.
            LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sockExcept)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
          }
					catch (Exception exc)
					{
						Logger.DoLog("PlacementList(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
						throw;
						
					}
				
          
        } // End while

        transactionWrapper.Commit();
      } // End TransactionScope
    }


    /// <summary>
    /// Internal constructors for objects that already exist on the server. They open no
    /// TransactionScope. The OID and path overloads fetch the data through Load, which retries the
    /// same way the public constructors do.
    /// </summary>
    internal PlacementList(Int64 nOid, Session session) : base(session)
    {
      Load(nOid);
    }

    internal PlacementList(String strPath, Session session) : base(session)
    {
      // Loads by path instead of by numeric OID.
      Load(strPath);
    }

    internal PlacementList(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList data, Session session) : base(session)
    {
      // The data is already in hand, so there is no server call; LoadData copies it directly.
      LoadData(data);
    }

    internal PlacementList(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
    {
      // Explicit cast: data of any other contract type throws InvalidCastException before LoadData
      // runs.
      LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList)data);
    }


    private void Load(Int64 nOid)
    {
      
      // Retry loop without a TransactionScope, because this only reads an existing object.
      Int32 retryAttempts = 0;
      while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          // Check if the service connection is working before assuming IsServiceAlive is valid
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
            continue;
          }

          // Fetches the existing object's contract by its numeric OID and hands it to LoadData.
          LoadData(GetChannel().LoadNi_Long(nOid));
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch (System.ServiceModel.CommunicationException ex)
        {
          // Proxy connection was broken, force a reconnect. Then try again.
          ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException sockExcept)
        {
          // Proxy connection was broken, force a reconnect. Then try again.
          ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
        }
				catch (Exception exc)
				{
					// Errors other than communication or socket errors are not retried; they are
					// logged and rethrown to the constructor's caller.
					Logger.DoLog("PlacementList.Load(int nOid): Got exception!", Logger.LogLevel.Error, exc);
					throw;
					
				}
			
        
      } // End while
      
    }

    private void Load(String strPath)
    {
      Int32 retryAttempts = 0;
      while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          // Check if the service connection is working before assuming IsServiceAlive is valid
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
            continue;
          }

          // Same fetch as the OID overload, but the server looks the object up by path.
          LoadData(GetChannel().LoadNi(strPath));
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch (System.ServiceModel.CommunicationException ex)
        {
          // Proxy connection was broken, force a reconnect. Then try again.
          ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException sockExcept)
        {
          // Proxy connection was broken, force a reconnect. Then try again.
          ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
        }
				catch (Exception exc)
				{
					// Same rethrow behaviour as the OID overload.
					Logger.DoLog("PlacementList.Load(string strPath): Got exception!", Logger.LogLevel.Error, exc);
					throw;
					
				}
			
        
      } // End while
      
    }

    #endregion ' Constructors

    #region ProxyBiz Methods

    /// <summary>
    /// Override used when data arrives typed as the base contract. The as-cast yields null for
    /// other contract types, and such data is ignored without an error.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      // Only a PlacementList contract passes this cast.
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList ddata = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList;
      if (ddata != null)
      {
        LoadData(ddata);
      }
    }

    /// <summary>
    /// Copies one server contract into this proxy. The whole copy runs under LockObject, so two
    /// loads into the same instance cannot interleave their collection updates.
    /// </summary>
    internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList data)
    {
      lock (LockObject)
      {
        // data is dereferenced here, so a null contract throws NullReferenceException before any
        // state changes.
        Logger.DoLog("Loading PlacementList with OID: {0}", data.OID_Long);

        // A resource object that is already loaded is never reloaded; the incoming data is
        // discarded and IsLoaded stays true.
        if (IsLoaded && IsResourceObject)
        {
          return;
        }

        // Cleared before the fields are rewritten and set to true only at the very end. If an
        // exception occurs part way through, IsLoaded is left false.
        IsLoaded = false;

        // Negative OIDs can be remapped. If the session's MapOids has an entry for the negative
        // value, the contract itself is rewritten to the mapped OID first. For example,
        // data.OID_Long = -5 with MapOids[-5] = 1200 loads the proxy as OID 1200. Non-negative
        // OIDs are never looked up.
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
        {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }

        // The OID is set before base.LoadData and before cache registration, so both use the
        // final, possibly remapped value.
        SetOid(data.OID_Long);
        base.LoadData(data);
        // Registers this instance in the session cache under its OID, after the base fields are
        // loaded and before the collections are built.
        SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

        // Collection
    
        if(_fieldComponentPlacements == null)
        {
				  // First-load branch: the flag list holds a single false entry and is passed to
				  // the new dictionary proxy.
				  List<Boolean> flags = new List<Boolean>();
				  flags.Add(false);
          if (IsResourceObject)
          {
            // Resource objects get a proxy with no association id and no change handlers, so this
            // class sends no edits on it to the server.
            _fieldComponentPlacements = new DictionaryProxy<String, ComponentPlacement>(SessionInstance, this, false, flags);
        }
        else
					{
            // Non-resource objects bind the proxy to the component-placements association. Its
            // Adding, Removing and Clearing events are wired to the handlers below, which forward
            // each local change to the server.
            _fieldComponentPlacements = new DictionaryProxy<String, ComponentPlacement>(SessionInstance, this, AssociationId.PlacementList_m_spComponentPlacements, false, flags);
						_fieldComponentPlacements.DictionaryAdding += new DictionaryChangeEvent(OnComponentPlacementsAdding);
						_fieldComponentPlacements.DictionaryRemoving += new DictionaryChangeEvent(OnComponentPlacementsRemoving);
						_fieldComponentPlacements.DictionaryClearing += new DictionaryChangeEvent(OnComponentPlacementsClearing);
          }

          // A null collection in the contract leaves the new proxy empty.
          if (data.ComponentPlacements != null)
          {
						foreach (KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement> item in data.ComponentPlacements)
						{
							String key = item.Key;
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement value = item.Value;
							// GetOrCreateNonserver returns the wrapper for the contract entry,
							// passing the dictionary proxy and association id along with it.
							ComponentPlacement tmpValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement, ComponentPlacement>(SessionInstance, value, _fieldComponentPlacements, AssociationId.PlacementList_m_spComponentPlacements, false);
							// AddInternal is used here and on the sync path below; the
							// two-argument form is used on first load.
							_fieldComponentPlacements.AddInternal(key, tmpValue);

            } // End enum
          }
        }
        else
        { 
          // No Flags provided! Will sync the whole collection.
          if (data.ComponentPlacements != null)
          {
            // Operations to check if we need to change loading strategy
            Dictionary<String, ComponentPlacement> itemsOld = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<String, ComponentPlacement, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement>(_fieldComponentPlacements, data.ComponentPlacements, out Dictionary<String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement> itemsToRetain);

						// Sync path for later loads. The helper returns itemsOld, the existing
						// entries it selects for removal, and fills itemsToRetain. Each incoming
						// key is then added if it is new, or removed and re-added if it is in
						// itemsToRetain. A key that is present but not in itemsToRetain keeps its
						// existing entry.
						foreach (KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement> item in data.ComponentPlacements)
						{
							String key = item.Key;
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement value = item.Value;
							// The wrapper is obtained for every incoming entry, including keys
							// whose existing entry is kept.
							ComponentPlacement tmpValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement, ComponentPlacement>(SessionInstance, value, _fieldComponentPlacements, AssociationId.PlacementList_m_spComponentPlacements, false);
						
							// If present, remove, add and do not include in removed list
							// If not present just add
							if (!_fieldComponentPlacements.ContainsKey(key))
							{
								// New key: added directly with the two-argument AddInternal.
								_fieldComponentPlacements.AddInternal(key, tmpValue); // we need to add it
							}
							else
							{
								if (itemsToRetain.ContainsKey(key))
								{
									_fieldComponentPlacements.RemoveInternal(key);
									// The extra -1 argument is passed only on this re-add path.
									_fieldComponentPlacements.AddInternal(key, tmpValue, -1);
								}
              }
						} // End enum

						// Remove not found keyed collections
						foreach (KeyValuePair<string, ComponentPlacement> item in itemsOld)
						{
							// Entries selected for removal are removed only after all incoming
							// entries have been applied.
							_fieldComponentPlacements.RemoveInternal(item.Key);
						} // End for
						
						foreach (KeyValuePair<String, ComponentPlacement> item in itemsOld)
						{
              if (item.Value != null)
              {
                // Each non-null object taken from itemsOld then gets SetParent with this proxy and
                // the flags false and true, and is added to the proxy's server-object sub-object
                // cache. This step runs after those keys have been removed from the dictionary.
                item.Value.SetParent(_fieldComponentPlacements, false, true);
                item.Value.AddToServerObjectSubObjectCache(_fieldComponentPlacements); 
              }
            }
          }
          else
          {
					  // The contract carries no collection, so the local one is emptied instead of
					  // keeping entries from an older load.
					  _fieldComponentPlacements.ClearInternal();
          }
        }

    
        // Collection
    
        if(_fieldComments == null)
        {
				  // Same first-load construction as component placements, here for the numbered
				  // comments.
				  List<Boolean> flags = new List<Boolean>();
				  flags.Add(false);
          if (IsResourceObject)
          {
            // Resource objects again get a proxy with no association id and no forwarding
            // handlers.
            _fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, false, flags);
        }
        else
					{
            // Non-resource comments proxies forward Adding, Removing and Clearing to the server
            // handlers below.
            _fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, AssociationId.PlacementList_m_spComments, false, flags);
						_fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
						_fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
						_fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
          }

          // Comments_CR_Long maps each comment number to a pair. The pair's Value is the text and
          // its Key is a long record id; both are stored, with the record id as AddInternal's
          // third argument.
          if (data.Comments_CR_Long != null)
          {
						foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
						{
							Int32 key = item.Key;
							KeyValuePair<long, string> value = item.Value;
						
							String tmp = value.Value;
							// value is read again from item.Value before the record id is taken,
							// so the text and the id come from the same pair.
							value = item.Value;
							Int64 tmp2 = value.Key;
							_fieldComments.AddInternal(key,tmp,tmp2);

            } // End enum
          }
        }
        else
        { 
          // No Flags provided! Will sync the whole collection.
          if (data.Comments_CR_Long != null)
          {
            // Operations to check if we need to change loading strategy
            List<Int32> itemsOld = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

						// Sync path: GetItemsToBeRemovedSimple takes the proxy by reference and
						// returns the keys it selects for removal. Entries already present with
						// the same key and the same record id are left untouched.
						foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
						{
							Int32 key = item.Key;
							KeyValuePair<long, string> value1 = item.Value;
						
							String tmp = value1.Value;
							KeyValuePair<long, string> value2 = item.Value;
							Int64 tmp2 = value2.Key;
							// Example: local {1:(10,"a"), 2:(11,"b")} and incoming {1:(10,"a"),
							// 2:(12,"c")}. Key 1 matches and is skipped. Key 2 has a different
							// record id, so it is removed, taken out of itemsOld, and re-added
							// with record id 12.
							if (!_fieldComments.ContainsCollectionRecord(key,tmp2))
							{
								if (_fieldComments.ContainsKey(key))
								{
									// The key is removed first so the re-add does not collide with
									// the old entry. It is also dropped from itemsOld so the
									// removal loop below does not delete the new entry.
									_fieldComments.RemoveInternal(key);
									// Remove item from old collection, thus not processing it after deleting.
									itemsOld.Remove(key);
								}
								_fieldComments.AddInternal(key,tmp,tmp2);
							}
						} // End enum

						// Remove not found keyed collections
						foreach (Int32 item in itemsOld)
						{
							// Keys still in itemsOld after the loop were not replaced and are
							// removed now.
							_fieldComments.RemoveInternal(item);
						} // End for
          }
          else
          {
					  // A null comment map in the contract empties the local proxy.
					  _fieldComments.ClearInternal();
          }
        }


        // Collection
    
        if(_fieldPrecedences == null)
        {
          // Precedences form an ordered list, so the list proxy is used.
          if (IsResourceObject)
          {
            _fieldPrecedences = new ListProxy<Precedence>(SessionInstance, this, false, false);
          }
					else
					{
            // Besides adding, removing and clearing, non-resource lists also forward Swapping and
            // Moving, because order changes must reach the server too.
            _fieldPrecedences = new ListProxy<Precedence>(SessionInstance, this, AssociationId.PlacementList_m_spPrecedences, false, false);
						_fieldPrecedences.ListAdding += new ListChangeEvent(OnPrecedencesAdding);
						_fieldPrecedences.ListRemoving += new ListChangeEvent(OnPrecedencesRemoving);
						_fieldPrecedences.ListClearing += new ListChangeEvent(OnPrecedencesClearing);
						_fieldPrecedences.ListSwapping += new ListChangeEvent(OnPrecedencesSwapping);
						_fieldPrecedences.ListMoving += new ListChangeEvent(OnPrecedencesMoving);
          }

          // First load: items are appended in the order the contract lists them.
          if(data.Precedences!= null)
          {
						
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence item in data.Precedences)
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence value = item;
							// Each contract item is matched to or wrapped as a Precedence
							// belonging to this list proxy and association.
							Precedence tmp = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence, Precedence>(SessionInstance, value, _fieldPrecedences, AssociationId.PlacementList_m_spPrecedences, false);
							_fieldPrecedences.AddInternal(tmp);

            } // End enum
          }
        }
        else
        { 
          // No Flags provided! Will sync the whole collection.
          if (data.Precedences != null)
          {
						// Sync path. The helper's result is keyed by position in the incoming
						// list. itemsIndex counts 0, 1, 2, ... as the incoming items are walked. A
						// hit at a position reuses that existing wrapper and refreshes it in place
						// with LoadData(item) instead of creating a new one.
						Dictionary<long, Precedence> itemsOld = CollectionHelper.GetNewIndexesAndObjects(_fieldPrecedences, data.Precedences);
						// The capacity equals the incoming count, so the new list matches the
						// contract's length and order.
						List<Precedence> itemsNew = new List<Precedence>(data.Precedences.Count);

						// Build the new list
						long itemsIndex = 0; // Use this to make sure the new list has the correct order.
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence item in data.Precedences)
						{
							Precedence tmp = null;
							if (itemsOld.ContainsKey(itemsIndex))
							{
								tmp = itemsOld[itemsIndex];
								tmp.LoadData(item);							}
							else
							{
								// No existing wrapper at this position, so one is found or created
								// from the contract item.
								tmp = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence, Precedence>(SessionInstance, item, _fieldPrecedences, AssociationId.PlacementList_m_spPrecedences, false);
							}
							itemsNew.Add(tmp);
							// The index advances for every item, reused or new, so positions stay
							// aligned with the contract.
							itemsIndex++;
						} // End enum

						// Send the synchronized list
						_fieldPrecedences.SyncInternal(itemsNew);
          }
          else
          {
						// A null precedence list in the contract empties the local list.
						_fieldPrecedences.ClearInternal();
          }
        }

    
        // The contract carries only the Blob's OID. The coupler stores it and the cached Blob is
        // dropped, so the next read builds the Blob for the new OID.
        _fieldVariantInformationId.SetOID(data.VariantInformation_Long, SessionInstance);
        _fieldVariantInformation = null;

        // Collection
    
        if(_fieldExternalLinks == null)
        {
          // External links follow the same list construction and sync as precedences.
          if (IsResourceObject)
          {
            _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
          }
					else
					{
            // Non-resource lists forward all five change events to the external-link handlers
            // below.
            _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.PlacementList_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
						_fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
						_fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
						_fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
						_fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
          }

          if(data.ExternalLinks!= null)
          {
						
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink value = item;
							// First-load wrapping and append for each external link, in contract
							// order.
							ExternalLink tmp = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, value, _fieldExternalLinks, AssociationId.PlacementList_m_spExternalLinks, false);
							_fieldExternalLinks.AddInternal(tmp);

            } // End enum
          }
        }
        else
        { 
          // No Flags provided! Will sync the whole collection.
          if (data.ExternalLinks != null)
          {
						// Position-keyed reuse, exactly as for precedences.
						Dictionary<long, ExternalLink> itemsOld = CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
						List<ExternalLink> itemsNew = new List<ExternalLink>(data.ExternalLinks.Count);

						// Build the new list
						long itemsIndex = 0; // Use this to make sure the new list has the correct order.
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
						{
							ExternalLink tmp = null;
							if (itemsOld.ContainsKey(itemsIndex))
							{
								tmp = itemsOld[itemsIndex];
								// A reused wrapper is refreshed from the contract item at the same
								// index.
								tmp.LoadData(item);							}
							else
							{
								// No wrapper at this index, so one is found or created.
								tmp = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item, _fieldExternalLinks, AssociationId.PlacementList_m_spExternalLinks, false);
							}
							itemsNew.Add(tmp);
							itemsIndex++;
						} // End enum

						// Send the synchronized list
						_fieldExternalLinks.SyncInternal(itemsNew);
          }
          else
          {
						// A null link list in the contract empties the local list.
						_fieldExternalLinks.ClearInternal();
          }
        }

        // The object type is set after every member has been loaded.
        UpdateObjectType(ObjectType.PlacementList);

        // The hook receives the raw contract and runs while IsLoaded is still false; the flag is
        // set only after the hook returns.
        OnLoadDataComplete(data);
        IsLoaded = true;
      }
    }

    /// <summary>
    /// Single attempt: no liveness check and no retry. Any exception is logged and rethrown.
    /// </summary>
    internal override void ReloadInitialize()
    {
      try
      {
        // Events may have been raised, so reload
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList data = GetChannel().LoadNi_Long(OID_Long);
        // For an already loaded resource object, LoadData returns at once and the fetched data is
        // not applied.
        LoadData(data);
        SessionInstance.IsServiceAlive = true;

      }
      catch (Exception ex)
      {
        Logger.DoLog("PlacementList.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
        
      }
			
    }

    
    /// <summary>
    /// Same refetch by OID as ReloadInitialize, but inside the retry loop with liveness checks.
    /// </summary>
    public override void Reload()
    {
      Int32 retryAttempts = 0;
      while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          // Check if the service connection is working before assuming IsServiceAlive is valid
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
            continue;
          }
          // Events may have been raised, so reload
          Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementList data = GetChannel().LoadNi_Long(OID_Long);
          LoadData(data);
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch (System.ServiceModel.CommunicationException ex)
        {
          // Proxy connection was broken, force a reconnect. Then try again.
          ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException sockExcept)
        {
          // Proxy connection was broken, force a reconnect. Then try again.
          ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
        }
				catch (Exception exc)
				{
					Logger.DoLog("PlacementList.Reload(): Got exception!", Logger.LogLevel.Error, exc);
					throw;
					
				}
			
        
      } // End while
      
    }

    #endregion // ProxyBiz Methods

    #region ProxyBiz Events

    /// <summary>
    /// Raised by the component-placements proxy before an add. The value is checked against this
    /// session, then the key and the placement's OID are sent inside a TransactionScope. The return
    /// is always -1, because the add call's result is not captured.
    /// </summary>
    private long OnComponentPlacementsAdding(Object sender, DictionaryChangeArgs args)
    {
			long processId = -1;
			using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
			{
			ValidateObjectSessionInstances(args.Value);
			// args.Value must be a ComponentPlacement; the cast throws InvalidCastException
			// otherwise. Commit runs only if the server call returns without an exception.
			GetChannel().ComponentPlacementsAdd_Long(OID_Long,(string)args.Key, ((ComponentPlacement)args.Value).OID_Long); 			transactionWrapper.Commit();
			}
			return processId;
    }

		/// <summary>
		/// Removal is sent by key alone; no object OID is needed.
		/// </summary>
		private long OnComponentPlacementsRemoving(Object sender, DictionaryChangeArgs args)
		{
			long processId = -1;
			using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
				{
				
				GetChannel().ComponentPlacementsRemove_Long(OID_Long,(string)args.Key);
				
				transactionWrapper.Commit();
				}
			return processId;
		}

		/// <summary>
		/// Clears the whole association on the server in one call.
		/// </summary>
		private long OnComponentPlacementsClearing(Object sender, DictionaryChangeArgs args)
    {
			long processId = -1;
			using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
			{
			GetChannel().ComponentPlacementsClear_Long(OID_Long);			transactionWrapper.Commit();
			}
			return processId;
    }

    /// <summary>
    /// Unlike the other handlers, this one returns the long from CommentsAdd2_Long instead of -1.
    /// </summary>
    private long OnCommentsAdding(Object sender, DictionaryChangeArgs args)
    {
			long processId = -1;
			using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
			{
			
			// The key is cast to int and the value to string; other types throw
			// InvalidCastException before the server is called.
			processId= GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
			transactionWrapper.Commit();
			}
			return processId;
    }

		private long OnCommentsRemoving(Object sender, DictionaryChangeArgs args)
		{
			long processId = -1;
			using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
				{
				
				// Comment removal is sent by comment number.
				GetChannel().CommentsRemove_Long(OID_Long,(int)args.Key);
				
				transactionWrapper.Commit();
				}
			return processId;
		}

		private long OnCommentsClearing(Object sender, DictionaryChangeArgs args)
    {
			long processId = -1;
			using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
			{
			GetChannel().CommentsClear_Long(OID_Long);			transactionWrapper.Commit();
			}
			return processId;
    }

    /// <summary>
    /// Adds a precedence by OID after checking that it belongs to this session.
    /// </summary>
    private long OnPrecedencesAdding(Object sender, ListChangeArgs args)
    {
			long processId = -1;
			using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
			{
			ValidateObjectSessionInstances(args.Item);
			GetChannel().PrecedencesAdd_Long(OID_Long, ((Precedence)args.Item).OID_Long); 			transactionWrapper.Commit();
			}
			return processId;
    }

		private long OnPrecedencesRemoving(Object sender, ListChangeArgs args)
		{
			long processId = -1;
			using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
				{
				
				// The server receives a position, not an OID. IndexOf looks the item up in
				// Precedences when the event fires; an item not in the list yields -1.
				GetChannel().PrecedencesRemove_Long(OID_Long,this.Precedences.IndexOf((Precedence)args.Item));
				
				transactionWrapper.Commit();
				}
			return processId;
		}

		private long OnPrecedencesClearing(Object sender, ListChangeArgs args)
    {
			long processId = -1;
			using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
			{
			GetChannel().PrecedencesClear_Long(OID_Long);			transactionWrapper.Commit();
			}
			return processId;
    }

    private long OnPrecedencesSwapping(Object sender, ListChangeArgs args)
    {
			long processId = -1;
			using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
			{
			// Value1 and Value2 are passed unchanged as the two positions to swap.
			GetChannel().PrecedencesSwap_Long(OID_Long, args.Value1, args.Value2);			transactionWrapper.Commit();
			}
			return processId;
    }

    private long OnPrecedencesMoving(Object sender, ListChangeArgs args)
    {
			long processId = -1;
			using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
			{
			// Value1 and Value2 are passed unchanged to the server's move call.
			GetChannel().PrecedencesMove_Long(OID_Long, args.Value1, args.Value2);			transactionWrapper.Commit();
			}
			return processId;
    }

    private long OnExternalLinksAdding(Object sender, ListChangeArgs args)
    {
			long processId = -1;
			using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
			{
			ValidateObjectSessionInstances(args.Item);
			// Same add pattern as precedences, for external links.
			GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long); 			transactionWrapper.Commit();
			}
			return processId;
    }

		private long OnExternalLinksRemoving(Object sender, ListChangeArgs args)
		{
			long processId = -1;
			using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
				{
				
				// Position lookup in ExternalLinks when the event fires; an item not in the list
				// yields -1.
				GetChannel().ExternalLinksRemove_Long(OID_Long,this.ExternalLinks.IndexOf((ExternalLink)args.Item));
				
				transactionWrapper.Commit();
				}
			return processId;
		}

		private long OnExternalLinksClearing(Object sender, ListChangeArgs args)
    {
			long processId = -1;
			using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
			{
			GetChannel().ExternalLinksClear_Long(OID_Long);			transactionWrapper.Commit();
			}
			return processId;
    }

    private long OnExternalLinksSwapping(Object sender, ListChangeArgs args)
    {
			long processId = -1;
			using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
			{
			// Forwards the two positions to swap unchanged.
			GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);			transactionWrapper.Commit();
			}
			return processId;
    }

    private long OnExternalLinksMoving(Object sender, ListChangeArgs args)
    {
			long processId = -1;
			using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
			{
			// Forwards the two move arguments unchanged.
			GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);			transactionWrapper.Commit();
			}
			return processId;
    }

    #endregion // ProxyBiz Events

    #region Properties

    /// <summary>
    /// Property for ComponentPlacements collection
    /// </summary>
    [Documentation("Link to a collection that lists existing ComponentPlacement objects in a PlacementList.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [CollectionType("string",CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.ComponentPlacementCollection_Token1)]
    [CollectionType("ComponentPlacement",CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ComponentPlacementCollection_Token2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
    public DictionaryProxy<String, ComponentPlacement> ComponentPlacements
    {
      get
      {
        // Null until LoadData builds the proxy; every constructor shown calls LoadData directly or
        // through Load.
        return _fieldComponentPlacements;
      }
    }

    /// <summary>
    /// Property for Comments collection
    /// </summary>
    [Documentation("Comments")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [CollectionType("int",CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
    [CollectionType("string",CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
    public DictionaryProxy<Int32, String> Comments
    {
      get
      {
        // Same lifetime as ComponentPlacements: created by the first LoadData and synced on later
        // loads.
        return _fieldComments;
      }
    }

    /// <summary>
    /// Property for Precedences collection
    /// </summary>
    [Documentation("Link to a collection")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [CollectionType("Precedence",CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PrecedencesCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
    public ListProxy<Precedence> Precedences
    {
      get
      {
        // Created by the first LoadData; the ordered list whose changes are forwarded by the
        // precedence handlers.
        return _fieldPrecedences;
      }
    }

    /// <summary>
    /// Property for VariantInformation coupler
    /// </summary>
    [Documentation("Variant Information")]
		[TypeConverter (typeof(ExpandableObjectConverter))]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    [DefaultValue (null)]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
    public Blob VariantInformation
    {
      // Lazy getter: if the coupler has an OID but no Blob is cached, the Blob is found or created
      // once and kept until the next LoadData, setter or undo replaces it.
      get
      {
        try
        {
          // A coupler with no OID loaded returns null without any lookup.
          if (_fieldVariantInformation == null && _fieldVariantInformationId.IsLoaded)
          {
            _fieldVariantInformation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldVariantInformationId);
          }
          return _fieldVariantInformation;
				}
				catch (Exception exc)
				{
					Logger.DoLog("PlacementList:ProxyBiz.Blob VariantInformation: Got exception!", Logger.LogLevel.Error, exc);
					throw;
					
				}
			
      }
      // Returns without contacting the server when value equals the cached Blob, or when the
      // coupler holds no OID and value is null. The equality test uses only the cached field, so a
      // coupler with an OID but no Blob yet always goes on to the server.
      set
      {
        // Only update the value if it is changed.
        if ((_fieldVariantInformation != null && _fieldVariantInformation.Equals(value))
          || (!_fieldVariantInformationId.IsLoaded && value == null))
        {
          return;
        }
        
        // Session ownership of the new value is checked once, before the transaction and retry
        // loop.
        ValidateObjectSessionInstances(value);
          // Try / Catch to reconnect if connection died
        using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
        {
          Int32 retryAttempts = 0;
          while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // Check if the service connection is working before assuming IsServiceAlive is valid
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                continue;
              }
              // Call the insert reference method only if the backward reference is set.
              if (value != null)
              {
                // A non-null Blob is linked by its OID through the Ref call, and the coupler takes
                // the same OID.
                GetChannel().set_VariantInformationRef_Long(OID_Long, value.OID_Long);
                _fieldVariantInformationId.SetOID(value.OID_Long, SessionInstance);
                // The rollback entry is recorded before the field is overwritten, so it holds the
                // previous Blob. Reversing the order would record the new value, and undo would
                // restore nothing.
                RollbackManager.Set(_fieldVariantInformation, PropertyId.PlacementList_VariantInformationRef, this);
                _fieldVariantInformation = value;
                }
                else
                {
                  // Clearing uses the plain setter with null, and the coupler is reset to OID 0.
                  GetChannel().set_VariantInformation_Long(OID_Long, null);
                  _fieldVariantInformationId.SetOID(0, SessionInstance);
                  RollbackManager.Set(_fieldVariantInformation, PropertyId.PlacementList_VariantInformationRef, this);
                  _fieldVariantInformation = null;
                } 			  			SessionInstance.IsServiceAlive = true;            break;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
              // Proxy connection was broken, force a reconnect. Then try again.
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sockExcept)
            {
              // Proxy connection was broken, force a reconnect. Then try again.
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
            }
						catch (Exception exc)
						{
							Logger.DoLog("PlacementList:ProxyBiz.Blob VariantInformation: Got exception!", Logger.LogLevel.Error, exc);
							throw;
							
						}
					
            
          } // End while

          // Committed once the loop ends, after the server call and the local updates.
          transactionWrapper.Commit();
        } // End TransactionScope
      }
    }

    /// <summary>
    /// Property for ExternalLinks collection
    /// </summary>
    [Documentation("Collection which contains references to external documents.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    [CollectionType("ExternalLink",CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
    public ListProxy<ExternalLink> ExternalLinks
    {
      get
      {
        // Created by the first LoadData.
        return _fieldExternalLinks;
      }
    }



    /// <summary>
    /// Property for NumberOfPlacements property.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public Int32 NumberOfPlacements
    {
      // Not cached: each read is a server call through the retry loop. returnValue starts at 0 and
      // holds the server's count once a call succeeds.
      get
      {
        Int32 returnValue = 0;

          // Try / Catch to reconnect if connection died
        Int32 retryAttempts = 0;
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // Check if the service connection is working before assuming IsServiceAlive is valid
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              continue;
            }
            // Counted by the server for this OID, not from the local ComponentPlacements proxy.
            returnValue = GetChannel().get_NumberOfPlacements_Long(OID_Long);
            SessionInstance.IsServiceAlive = true;            break;
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sockExcept)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
          }
					catch (Exception exc)
					{
						Logger.DoLog("PlacementList:int NumberOfPlacements: Got exception!", Logger.LogLevel.Error, exc);
						throw;
						
					}
				
          
        } // End while					

        return returnValue;
      }
    }

    /// <summary>
    /// Property for CurrentBoardSideTemp property.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
    public BoardSide CurrentBoardSideTemp
    {
      // Read from the server on every access; nothing is cached locally.
      get
      {
        BoardSide returnValue = null;

          // Try / Catch to reconnect if connection died
        Int32 retryAttempts = 0;
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // Check if the service connection is working before assuming IsServiceAlive is valid
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              continue;
            }
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide data = GetChannel().get_CurrentBoardSideTempNi_Long(OID_Long);
            // A null contract from the server yields null. Otherwise the BoardSide wrapper is
            // found or created with this list as its parent argument.
            if(data != null)
            {
              returnValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BoardSide, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BoardSide>(SessionInstance, data, this, true);
            }
            SessionInstance.IsServiceAlive = true;            break;
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sockExcept)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
          }
					catch (Exception exc)
					{
						Logger.DoLog("PlacementList:ProxyBiz.BoardSide CurrentBoardSideTemp: Got exception!", Logger.LogLevel.Error, exc);
						throw;
						
					}
				
          
        } // End while					

        return returnValue;
      }
      // The current value is read through the getter, so every assignment costs one server round
      // trip before any update.
      set
      {

        // Only update the value if it is changed.
        BoardSide tmpValue = CurrentBoardSideTemp;
        // Equal values, or null on both sides, return without a second server call.
        if ((tmpValue != null && tmpValue.Equals(value))
          || (tmpValue == null && value == null))
        {
          return;
        }

        ValidateObjectSessionInstances(value);
        // Try / Catch to reconnect if connection died
        using (TransactionScope transactionWrapper = new TransactionScope(SessionInstance))
        {
          Int32 retryAttempts = 0;
          while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // Check if the service connection is working before assuming IsServiceAlive is valid
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                continue;
              }
              // Call the insert foreign method only if the backward reference is set.
              if (value != null)
              {
                // A non-null board side is linked by OID; null is sent through the plain setter.
                GetChannel().set_CurrentBoardSideTempRef_Long(OID_Long, value.OID_Long);
              }
              else
              {
                GetChannel().set_CurrentBoardSideTemp_Long(OID_Long, null);
              }
              // No local field or rollback entry is kept, unlike VariantInformation; the next read
              // asks the server again.
              SessionInstance.IsServiceAlive = true;              break;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
              // Proxy connection was broken, force a reconnect. Then try again.
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sockExcept)
            {
              // Proxy connection was broken, force a reconnect. Then try again.
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
            }
						catch (Exception exc)
						{
							Logger.DoLog("PlacementList:ProxyBiz.BoardSide CurrentBoardSideTemp: Got exception!", Logger.LogLevel.Error, exc);
							throw;
							
						}
					
          
          } // End while

          transactionWrapper.Commit();
        } // End TransactionScope
          }
    }

    #endregion // Properties

    #region Methods

    /// <summary>
    /// Implements IsAnyPlacementExclusive() (To be used by the client)
    /// </summary>
    public Boolean IsAnyPlacementExclusive()
    {
  		// The inner loop catches only communication and socket errors. Any other exception escapes
  		// to this outer handler, where it is logged and rethrown.
  		try
  		{
        Boolean bRet = false;

          // Try / Catch to reconnect if connection died
        Int32 retryAttempts = 0;
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // Check if the service connection is working before assuming IsServiceAlive is valid
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              continue;
            }
            // Answered by the server for this OID.
            bRet = GetChannel().IsAnyPlacementExclusive_Long(OID_Long);
            SessionInstance.IsServiceAlive = true;            break;
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sockExcept)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
          }
        } // End while
        
        return bRet;
			}
			catch (Exception exc)
			{
				Logger.DoLog("PlacementList.IsAnyPlacementExclusive(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
				
			}
		
    }

    /// <summary>
    /// Implements FillExclusivePlacementCountFromPlacementList(int nPanelCount,ref int nCount) (To be used by the client)
    /// </summary>
    /// <param name="nPanelCount">The nPanelCount.</param>
    /// <param name="nCount">The nCount.</param>
    public void FillExclusivePlacementCountFromPlacementList(Int32 nPanelCount,ref Int32 nCount)
    {
  		try
  		{
        // Copies are passed to the server call, so the caller's nCount is written only at the end.
        // If an exception escapes, nCount keeps its original value.
        Int32 nPanelCountTmp = nPanelCount;
        Int32 nCountTmp = nCount;

          // Try / Catch to reconnect if connection died
        Int32 retryAttempts = 0;
        while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // Check if the service connection is working before assuming IsServiceAlive is valid
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              continue;
            }
            // nCountTmp goes in as the starting count and comes back by reference from the server
            // call; nPanelCountTmp is passed by value.
            GetChannel().FillExclusivePlacementCountFromPlacementList_Long(OID_Long, nPanelCountTmp, ref nCountTmp);
            SessionInstance.IsServiceAlive = true;            break;
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException sockExcept)
          {
            // Proxy connection was broken, force a reconnect. Then try again.
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, sockExcept, SessionInstance);
          }
        } // End while

        // Copies the server's result back to the caller's reference once the loop ends.
        nCount = nCountTmp;
        
			}
			catch (Exception exc)
			{
				Logger.DoLog("PlacementList.FillExclusivePlacementCountFromPlacementList(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
				
			}
		
    }
		
		
    #endregion // Methods

    #region Helper Methods

    /// <summary>
    /// Looked up on every call from SessionManager by contract name and this object's session.
    /// After a reconnect during a retry, the next call gets its channel from SessionManager again.
    /// </summary>
    private IPlacementList GetChannel()
    {
      return SessionManager.GetChannel<IPlacementList>("IPlacementList", SessionInstance);
    }

    object IProxy.GetProxy()
    {
      // Exposes the same per-call channel lookup through the IProxy interface.
      return GetChannel();
    }


    /// <summary>
    /// Routes a create notification to the collection whose association id it carries. Unknown ids
    /// go to the overridable hook.
    /// </summary>
    internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
      switch((AssociationId)notificationCreate.AID_Int)
      {
        case AssociationId.PlacementList_m_spComponentPlacements:
          _fieldComponentPlacements.ProcessCreateNotification(notificationCreate);
          break;
        case AssociationId.PlacementList_m_spComments:
          _fieldComments.ProcessCreateNotification(notificationCreate);
          break;
        case AssociationId.PlacementList_m_spPrecedences:
          _fieldPrecedences.ProcessCreateNotification(notificationCreate);
          break;
        case AssociationId.PlacementList_m_spExternalLinks:
          _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
          break;
        default:
          OnCustomProcessCreateNotification(notificationCreate);
          break;
      }
    }
    
    /// <summary>
    /// Asks each collection in turn, in the order component placements, comments, precedences,
    /// external links. The first one that reports handling the OID ends the search, and the hook
    /// decides only if none does.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
    {
      if(_fieldComponentPlacements.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
        return true;
      }
      if(_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
        return true;
      }
      if(_fieldPrecedences.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
        return true;
      }
      if(_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
      {
        return true;
      }
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    /// <summary>
    /// Each packet is handled on its own. Only the variant-information reference is handled here;
    /// its NewValue is unboxed as Int64, so a value boxed as another type throws
    /// InvalidCastException.
    /// </summary>
    internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
      foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
      {
        Int32 version = packet.Version;
        // The packet's integer id is cast to the PropertyId enum; any value not matched below goes
        // to the hook.
        Enums.PropertyId propertyId = (Enums.PropertyId)packet.PropertyId_Int;

        switch (propertyId)
        {
          case PropertyId.PlacementList_VariantInformationRef:
          {            SetVersionAndUpdateReference(PropertyId.PlacementList_VariantInformationRef, version, ref _fieldVariantInformation, _fieldVariantInformationId, (Int64)packet.NewValue);
            break;
          }          default:
          {            OnCustomProcessUpdateNotification(packet);
            break;
          }        }      }    }


    /// <summary>
    /// Obsolete int overload: widens the OID to long and delegates.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(Int32 nOid)
    {
      return FindObject((long)nOid);
    }


    /// <summary>
    /// Wraps InternalFindObject with logging. The start message is written only when debug logging
    /// is on; the result message is written from finally on every call, including one that
    /// rethrows, in which case it reports no object found.
    /// </summary>
    public override IObject FindObject(Int64 nOid)
    {
      IObject returnValue = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
      }
      try
      {
        returnValue = InternalFindObject(nOid);
        return returnValue;
			}
			catch (Exception exc)
			{
				Logger.DoLog("PlacementList.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
				
      }
      finally
      {
        if (returnValue != null)
        {
          Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, ToString());
        }
        else
        {
          Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
        }
      }
    }

    /// <summary>
    /// Obsolete int overload: widens and delegates to the long version.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(Int32 nOid)
    {
      return FindObjectDeep((long)nOid);
    }


    /// <summary>
    /// Same logging wrapper as FindObject, around the deep search.
    /// </summary>
    public override IObject FindObjectDeep(Int64 nOid)
    {
      IObject returnValue = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
      }
      try
      {
        returnValue = InternalFindObjectDeep(nOid);
        return returnValue;
			}
			catch (Exception exc)
			{
				Logger.DoLog("PlacementList.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
				
      }
      finally
      {
        if (returnValue != null)
        {
          Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, ToString());
        }
        else
        {
          Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
        }
      }
    }
 

    /// <summary>
    /// The null check comes before the try, because the finally block reads dictServerObjects.Count
    /// and would throw on null.
    /// </summary>
    public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
    {
      if (dictServerObjects == null)
      {
        throw new System.ArgumentNullException("dictServerObjects");
      }
      if (Logger.IsDebugEnabled)
			{
        Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
				return;
			}
			catch (Exception exc)
			{
				Logger.DoLog("PlacementList.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
				
			}
			finally
			{
				Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
			}
    }


    /// <summary>
    /// Checks the argument, then delegates; only exceptions from the internal walk are logged.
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
			catch (Exception exc)
			{
				Logger.DoLog("PlacementList.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
				
      }				
    }



    /// <summary>
    /// Obsolete int overload: widens and delegates.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(Int32 nServerObjectId)
    {
      return FindServerObject((long)nServerObjectId);
    }


    /// <summary>
    /// Same logging wrapper, around the server-object search.
    /// </summary>
    public override IObject FindServerObject(Int64 nServerObjectId)
    {
      IObject returnValue = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
			}
      try
      {
				returnValue = InternalFindServerObject(nServerObjectId);
				return returnValue;
			}
			catch (Exception exc)
			{
				Logger.DoLog("PlacementList.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
				
      }
      finally
      {
        if (returnValue != null)
        {
          Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, this.ToString());
        }
        else
        {
          Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
        }
      }
    }

    

    /// <summary>
    /// Obsolete int overload: widens and delegates.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Boolean IsReferencedInHierarchy(Int32 nOid)
    {
      return IsReferencedInHierarchy((long)nOid);
    }


    /// <summary>
    /// The finally block logs the boolean result, which is false when an exception is rethrown.
    /// </summary>
    public override Boolean IsReferencedInHierarchy(Int64 nOid)
    {			
      Boolean returnValue=false;
      if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
			}
			try
			{
				returnValue = InternalIsReferencedInHierarchy(nOid);
				return returnValue;
			}
			catch (Exception exc)
			{
				Logger.DoLog("PlacementList.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
				
			}
			finally
			{
				Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, this.ToString());
			}
    }




		#region IUndo Members

		/// <summary>
		/// Only the first property of the operation is used. For the variant-information reference,
		/// the current Blob and the stored value are exchanged, so applying the operation again
		/// swaps them back.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty prop = operation[0];
			PropertyId propId = prop.Id;
			Object origValue = prop.Value;
			
			switch (propId) 
			{
				case Enums.PropertyId.PlacementList_VariantInformationRef:
        {
					// Logs the current and the stored Blob before the swap.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID ["+OID_Long+"] PropertyId [" + propId + "] Value ] ["+_fieldVariantInformation+"] Orig Value = [" + origValue + "].","Undo");
					Blob tmp = _fieldVariantInformation;
				
					// The stored value becomes the field; the cast requires a Blob or null.
					_fieldVariantInformation = (Blob)origValue;
          if (_fieldVariantInformation != null)
          {
            // The coupler follows the restored Blob's OID, or is reset to 0 when the restored
            // value is null.
            _fieldVariantInformationId.SetOID(_fieldVariantInformation.OID_Long, SessionInstance);
          }
          else
          {
            _fieldVariantInformationId.SetOID(0, SessionInstance);
          }
				
					// The replaced Blob becomes the value the operation carries.
					origValue = tmp;
				}
				break;
        default:
        {
          // Other property ids go to OnCustomUndo, and its return value is written back the same
          // way.
          origValue = OnCustomUndo(propId, origValue);
          break;
        }      }

			prop.Value = origValue;
		}

		#endregion
  
    /// <summary>
    /// Obsolete int overload: widens and delegates.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(Int32 nOid)
    {
      return InternalFindObject((long)nOid);
    }


    /// <summary>
    /// Shallow search: matches this object's own OID, then hands over to InternalFindSubObject.
    /// </summary>
    public override IObject InternalFindObject(Int64 nOid)
    {
      try
      {
        // return itself if we find the OID
        if (OID_Long == nOid)
        {
          return this;
        }
        // Now try to see if the Object resides in the next level.
        return InternalFindSubObject(nOid);

  		}
  		catch (Exception exc)
  		{
  			Logger.DoLog("PlacementList.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
  			throw;
  			
      }
    }



    /// <summary>
    /// Obsolete int overload: widens and delegates.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(Int32 nOid)
    {
      return InternalFindObjectDeep((long)nOid);
    }


    /// <summary>
    /// Depth-first search in a fixed order: this object, component placements, comments,
    /// precedences, variant information, external links, then the hook. The first match wins.
    /// </summary>
    public override IObject InternalFindObjectDeep(Int64 nOid)
    {
      try
      {
        IObject returnValue = null;
        if (OID_Long == nOid) // return itself if we find the OID
        {
          return this;
        }
    
        if(_fieldComponentPlacements != null)
        {
          // A collection proxy has its own OID and can be the match itself, before its contents
          // are searched.
          if (_fieldComponentPlacements.OID_Long == nOid) 
          {
            return _fieldComponentPlacements;
          }
          returnValue = ((InternalIObject)_fieldComponentPlacements).InternalFindObjectDeep(nOid);

          if (returnValue != null)
          {
            return returnValue;
          }
        }
        if(_fieldComments != null)
        {
          if (_fieldComments.OID_Long == nOid) 
          {
            return _fieldComments;
          }
          returnValue = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);

          if (returnValue != null)
          {
            return returnValue;
          }
        }
        if(_fieldPrecedences != null)
        {
          if (_fieldPrecedences.OID_Long == nOid) 
          {
            return _fieldPrecedences;
          }
          returnValue = ((InternalIObject)_fieldPrecedences).InternalFindObjectDeep(nOid);

          if (returnValue != null)
          {
            return returnValue;
          }
        }
        // Side effect: a deep search creates the variant-information Blob from its coupler when an
        // OID is set but no instance exists yet.
        if (_fieldVariantInformation == null && _fieldVariantInformationId.IsLoaded)
        {
          _fieldVariantInformation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldVariantInformationId);
        }
        if (_fieldVariantInformation != null)
        {
          if (_fieldVariantInformation.OID_Long == nOid) 
          {
            return _fieldVariantInformation;
          }
          returnValue = ((InternalIObject)_fieldVariantInformation).InternalFindObjectDeep(nOid);

          if (returnValue != null)
          {
            return returnValue;
          }
        }
        if(_fieldExternalLinks != null)
        {
          if (_fieldExternalLinks.OID_Long == nOid) 
          {
            return _fieldExternalLinks;
          }
          returnValue = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);

          if (returnValue != null)
          {
            return returnValue;
          }
        }
        // Reached only when no member matched.
        returnValue = OnInternalFindObjectDeep(nOid);
        return returnValue;

      }
			catch (Exception exc)
			{
				Logger.DoLog("PlacementList.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
				
      }
    }


    /// <summary>
    /// Obsolete int overload: widens and delegates.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(Int32 nServerObjectId)
    {
      return InternalFindServerObject((long)nServerObjectId);
    }


    /// <summary>
    /// Unlike the deep search, collection proxies are never matched by their own OID here; they are
    /// only searched for server objects inside them.
    /// </summary>
    public override IObject InternalFindServerObject(Int64 nServerObjectId)
    {
      try
      {
        IObject returnValue = null;
        if (OID_Long == nServerObjectId) // return itself if we find the OID
        {
          return this;
        }
    
        if(_fieldComponentPlacements != null)
        {
          returnValue = ((InternalIObject)_fieldComponentPlacements).InternalFindServerObject(nServerObjectId);

          if (returnValue != null)
          {
            return returnValue;
          }
        }
        if(_fieldComments != null)
        {
          returnValue = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);

          if (returnValue != null)
          {
            return returnValue;
          }
        }
        if(_fieldPrecedences != null)
        {
          returnValue = ((InternalIObject)_fieldPrecedences).InternalFindServerObject(nServerObjectId);

          if (returnValue != null)
          {
            return returnValue;
          }
        }
        // The Blob is matched through the coupler's OID, so it is created only when it is the
        // object sought. Example: coupler OID 500 with request 500 creates the Blob if needed and
        // returns it; request 501 moves on without creating anything.
        if (_fieldVariantInformationId.IsLoaded && _fieldVariantInformationId.OID == nServerObjectId) 
        {
          if (_fieldVariantInformation == null)
          {
            _fieldVariantInformation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldVariantInformationId);
          }
          Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldVariantInformation.ObjectType);
          return _fieldVariantInformation;
        }
        if(_fieldExternalLinks != null)
        {
          returnValue = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);

          if (returnValue != null)
          {
            return returnValue;
          }
        }
        // Reached only when no member matched.
        returnValue = OnInternalFindServerObject(nServerObjectId);
        return returnValue;
  		}
  		catch (Exception exc)
  		{
  			Logger.DoLog("PlacementList.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
  			throw;
  			
      }
    }

    

    public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
    {
			try
			{
        // Incremented once on entry, so children are recorded one level below the caller. Called
        // with 0, the Blob is added at level 1, and 1 is passed to each collection.
        nHierarchyLevel++;

        // Resource collections are skipped entirely.
        if(_fieldComponentPlacements != null && (!_fieldComponentPlacements.IsResourceObject))
        {
          ((InternalIObject)_fieldComponentPlacements).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if(_fieldComments != null && (!_fieldComments.IsResourceObject))
        {
          ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if(_fieldPrecedences != null && (!_fieldPrecedences.IsResourceObject))
        {
          ((InternalIObject)_fieldPrecedences).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        // With bOnlyIncludeLoaded false, a Blob not yet created is built from its coupler. With
        // true, only an already created Blob is considered.
        if (!bOnlyIncludeLoaded && _fieldVariantInformation == null && _fieldVariantInformationId.IsLoaded)
        {
          _fieldVariantInformation = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Blob>(SessionInstance, _fieldVariantInformationId);
        }
        if (_fieldVariantInformation != null && _fieldVariantInformation.IsServerObject)
        {
          // ContainsKey keeps the first level recorded for a Blob that is already present; its
          // children are still visited.
          if (!dictServerObjects.ContainsKey(_fieldVariantInformation))
          {
            dictServerObjects.Add(_fieldVariantInformation, nHierarchyLevel);
          }
          ((InternalIObject)_fieldVariantInformation).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if(_fieldExternalLinks != null && (!_fieldExternalLinks.IsResourceObject))
        {
          ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        // The hook receives the incremented level.
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
			catch (Exception exc)
			{
				Logger.DoLog("PlacementList.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
				
			}
    }

    

    /// <summary>
    /// Collects sub-objects only from collections that are neither resource nor named objects. The
    /// Blob is not visited here.
    /// </summary>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
			try
			{
        if(_fieldComponentPlacements != null && (!_fieldComponentPlacements.IsResourceObject) && (!_fieldComponentPlacements.IsNamedObject))
        {
          ((InternalIObject)_fieldComponentPlacements).InternalGetChildSubObjects(childObjects);
        }
        if(_fieldComments != null && (!_fieldComments.IsResourceObject) && (!_fieldComments.IsNamedObject))
        {
          ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
        }
        if(_fieldPrecedences != null && (!_fieldPrecedences.IsResourceObject) && (!_fieldPrecedences.IsNamedObject))
        {
          ((InternalIObject)_fieldPrecedences).InternalGetChildSubObjects(childObjects);
        }
        if(_fieldExternalLinks != null && (!_fieldExternalLinks.IsResourceObject) && (!_fieldExternalLinks.IsNamedObject))
        {
          ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
        }
        OnInternalGetChildSubObjects(childObjects);
      }
			catch (Exception exc)
			{
				Logger.DoLog("PlacementList.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
				
			}
		
    }

    


    /// <summary>
    /// Obsolete int overload: widens and delegates.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
    {
      return InternalIsReferencedInHierarchy((long)nOid);
    }


    /// <summary>
    /// Same member order as the deep find. The Blob is checked only if it has already been created;
    /// this walk never builds it from the coupler.
    /// </summary>
    public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
    {
			try
			{
        // return itself if we find the OID
        if (OID_Long == nOid)
        {
          return true;
        }
    
        if(_fieldComponentPlacements != null)
        {
          // Check first level
          if (_fieldComponentPlacements.OID_Long == nOid)
          {
            return true;
          }
          // Go deeper in hierarchy
          if(((InternalIObject)_fieldComponentPlacements).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if(_fieldComments != null)
        {
          // Check first level
          if (_fieldComments.OID_Long == nOid)
          {
            return true;
          }
          // Go deeper in hierarchy
          if(((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if(_fieldPrecedences != null)
        {
          // Check first level
          if (_fieldPrecedences.OID_Long == nOid)
          {
            return true;
          }
          // Go deeper in hierarchy
          if(((InternalIObject)_fieldPrecedences).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldVariantInformation != null)
        {
          // Check first level
          if (_fieldVariantInformation.OID_Long == nOid)
          {
            return true;
          }
          // Go deeper in hierarchy
          if (((InternalIObject)_fieldVariantInformation).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if(_fieldExternalLinks != null)
        {
          // Check first level
          if (_fieldExternalLinks.OID_Long == nOid)
          {
            return true;
          }
          // Go deeper in hierarchy
          if(((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        // The hook decides when no member references the OID.
        return this.OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("PlacementList.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
				
			}
    }

    #endregion // Helper Methods
	}
}
