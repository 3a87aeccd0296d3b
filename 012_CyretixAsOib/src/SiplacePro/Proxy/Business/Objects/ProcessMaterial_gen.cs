/*
 * Keeps a client-side proxy for a process material that lives on a remote object server, reached
 * through a service channel that is fetched from the session manager on each call. The
 * constructors ask the server to create or load the object. LoadData then copies the returned data
 * contract into a locally cached color, a comments dictionary, and two ordered lists of external
 * links and supplier barcodes. The change events of those collections push each local edit back to
 * the server inside a transaction. SubClass and the dip flux and glue parameters are not cached,
 * so every get and set is a remote call. Server notifications refresh the cache, undo swaps the
 * cached color back, and the find and hierarchy methods walk this object and its three collections
 * before handing off to partial hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.UI.CollectionEditors;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// <para>This interface describes process material. The material has a long data part.
    /// Basically it describes the content of a pallet (hence the similarity to the odd shaped band). Process material is characterized by
    /// this data. All operations with industry specific material like dip flux and glue are described in the 
    /// odd shaped band interface. The track part is just telling the name of the pallet.
    /// It uses long data part to characterize the pallet. This data includes information about the supplier,
    /// number of staples/palettes on the pallet, etc.
    /// </para>
    /// </summary>
    /// <lmrUrl>
    /// <title lang="en">ProcessMaterial.seeAlsoLink</title>
    /// </lmrUrl>
    [Serializable]
    [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public sealed partial class ProcessMaterial : ServerObjectBase, IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
    {
      /// <summary>
      /// Runs after binary deserialization. The proxy is bound to the session reserved for
      /// deserialization first, because the next line reads _session to decide whether and where to
      /// register it.
      /// </summary>
      void IDeserializationCallback.OnDeserialization(object sender)
      { SetSessionInstance(Session.InitializingSessionForDeserialization);
        // Registration happens only for resource objects and only when a session was found. The
        // object goes into the static part of the object cache, keyed by its long OID.
        if (_session != null && IsResourceObject) _session.ObjectCache.AddStaticObject(OID_Long, this);
        // Parent links are restored last, after the session is bound and the cache entry is made.
        SetParentsAfterDeserialization(); }

    /// <summary>
    /// <para>Default constructor for a process material.</para>
    /// </summary>
    #region Overloads
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public ProcessMaterial()
    #endregion Overloads
    {
      // This obsolete constructor passes no session to the base, so SessionInstance is whatever
      // the base provides by default. The server creation runs inside a transaction that is
      // committed only after the retry loop.
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        // Retry loop shared by most remote calls in this class. i counts attempts up to the
        // session's MaxNumberOfRetryAttempts, and the helpers below take i by reference, so they
        // can change how many attempts remain.
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
        {
          // Only the two transport exception types below lead to another attempt. Every other
          // exception leaves the loop at once.
          try
          {
            //If we are not connected (to avoid endless retry loop)
            if (SessionInstance.IsServiceAlive == false &&
                SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            else
            {
              // This branch runs when the service is alive or the session is still initializing;
              // otherwise the helper above probes the connection instead. The temporary folder for
              // process materials is looked up inside the try, so a transport error during the
              // lookup is retried like the creation itself.
              long lFolderOid = SessionInstance.GetTempFolder(ObjectServerType.ProcessMaterial).OID_Long;
              // CreateFromFolder_Long returns the new object's data contract. LoadData copies it
              // into this proxy's OID, cache entry and fields.
              LoadData(GetChannel().CreateFromFolder_Long(lFolderOid));
              // A successful call marks the service alive, so the next remote call skips the
              // liveness probe. break then ends the loop after the first success.
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // A WCF communication failure goes to the helper with i by reference. The loop then
            // tries again while attempts remain.
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            // Socket errors are handled exactly like communication exceptions.
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            // Any other exception is logged with this constructor's signature and rethrown at
            // once, without a retry. The Commit below is skipped.
            Logger.DoLog("ProcessMaterial(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        // Commit runs once the loop ends, whether it ended by break or by using up the attempts.
        transaction.Commit();
      }
    }

    /// <summary>
    /// <para>Creates a new process material within the given folder.</para>
    /// <param name="folder">
    /// Folder where to store the new process material.
    /// </param>
    /// </summary>
    #region Overloads
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterialProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public ProcessMaterial(Folder folder)
    #endregion Overloads
    {
      // Same creation path as the parameterless constructor, but the object is created in the
      // caller's folder. A null folder fails when its OID is read inside the try, which lands in
      // the general catch and is logged and rethrown rather than retried.
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
        {
          try
          {
            //If we are not connected (to avoid endless retry loop)
            if (SessionInstance.IsServiceAlive == false &&
                SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            else
            {
              // The folder's long OID is the only input sent. Name and user text are left to the
              // server.
              LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Transport failures during creation in a given folder retry through the same helper.
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            // The log text names the overload so failures of the different constructors can be
            // told apart.
            Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        transaction.Commit();
      }
    }

    /// <summary>
    /// <para>Creates a new process material within the temp folder.</para>
    /// <param name="strName">
    /// The name of the new process material.
    /// </param>
    /// <param name="strUserText">
    /// The userText of the new process material.
    /// </param>
    /// </summary>
    #region Overloads
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterial(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public ProcessMaterial(string strName, string strUserText)
    #endregion Overloads
    {
      // Creates the object in the temporary folder and passes name and user text in the same
      // remote call that creates it, so no separate set is needed afterwards.
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
        {
          try
          {
            //If we are not connected (to avoid endless retry loop)
            if (SessionInstance.IsServiceAlive == false &&
                SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            else
            {
              // The temp folder lookup is repeated on every attempt, not cached across iterations.
              long lFolderOid = SessionInstance.GetTempFolder(ObjectServerType.ProcessMaterial).OID_Long;
              // Argument order for this call is folder OID, name, user text.
              LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(lFolderOid, strName, strUserText));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            // Non-transport failures, including any server rejection of the name, are logged and
            // rethrown.
            Logger.DoLog("ProcessMaterial(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        transaction.Commit();
      }
    }

    /// <summary>
    /// <para>Creates a new process material within the given folder.</para>
    /// <param name="folder">
    /// Folder where to store the new process material.
    /// </param>
    /// <param name="strName">
    /// The name of the new process material.
    /// </param>
    /// <param name="strUserText">
    /// The userText of the new process material.
    /// </param>
    /// </summary>
    #region Overloads
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterial(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public ProcessMaterial(Folder folder, string strName, string strUserText)
    #endregion Overloads
    {
      // Folder, name and user text are all supplied, and creation goes through the same call as
      // the previous overload. folder must not be null, for the reason given above.
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
        {
          try
          {
            //If we are not connected (to avoid endless retry loop)
            if (SessionInstance.IsServiceAlive == false &&
                SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            else
            {
              // folder.OID_Long is read on each attempt, inside the try.
              LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        transaction.Commit();
      }
    }

    /// <summary>
    /// <para>Creates a new process material within the given folder.</para>
    /// <param name="folder">
    /// Folder where to store the new process material.
    /// </param>
    /// <param name="strName">
    /// The name of the new process material.
    /// </param>
    /// </summary>
    #region Overloads
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProcessMaterial(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public ProcessMaterial(Folder folder, string strName)
    #endregion Overloads
    {
      // Creation with folder and name only. CreateFromFolderWithName_Long sends no user text.
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
        {
          try
          {
            //If we are not connected (to avoid endless retry loop)
            if (SessionInstance.IsServiceAlive == false &&
                SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            else
            {
              // The name is passed as given; this class does no checks on it.
              LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        transaction.Commit();
      }
    }


    /// <summary>
    /// <para>Default constructor for a process material for the given session instance.</para>
    /// <param name="session">
    /// The session instance.
    /// </param>
    /// </summary>
    public ProcessMaterial(Session session)
      : base(session)
    {
      // The session-aware constructors pass the session to the base first, so SessionInstance
      // already refers to that session when the transaction opens. Otherwise the body matches the
      // parameterless version.
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
        {
          try
          {
            //If we are not connected (to avoid endless retry loop)
            if (SessionInstance.IsServiceAlive == false &&
                SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            else
            {
              // The temporary folder comes from the given session, so objects of different
              // sessions land in their own temp folders.
              long lFolderOid = SessionInstance.GetTempFolder(ObjectServerType.ProcessMaterial).OID_Long;
              LoadData(GetChannel().CreateFromFolder_Long(lFolderOid));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Retries stay inside the one transaction opened above.
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            // Only non-transport exceptions end the constructor with a throw.
            Logger.DoLog("ProcessMaterial(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        transaction.Commit();
      }
    }

    /// <summary>
    /// <para>Creates a new process material within the given folder for the given session instance.</para>
    /// <param name="folder">
    /// Folder where to store the new process material.
    /// </param>
    /// <param name="session">
    /// The session instance.
    /// </param>
    /// </summary>
    public ProcessMaterial(Folder folder, Session session)
      : base(session)
    {
      // Session-aware version of the folder constructor. The folder is expected to belong to the
      // same session, though this constructor does not check it.
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
        {
          try
          {
            //If we are not connected (to avoid endless retry loop)
            if (SessionInstance.IsServiceAlive == false &&
                SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            else
            {
              // The data returned is applied to this proxy, which is bound to the given session.
              LoadData(GetChannel().CreateFromFolder_Long(folder.OID_Long));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        transaction.Commit();
      }
    }

    /// <summary>
    /// <para>Creates a new process material within the temp folder for the given session instance.</para>
    /// <param name="strName">
    /// The name of the new process material.
    /// </param>
    /// <param name="strUserText">
    /// The userText of the new process material.
    /// </param>
    /// <param name="session">
    /// The session instance.
    /// </param>
    /// </summary>
    public ProcessMaterial(string strName, string strUserText, Session session)
      : base(session)
    {
      // Session-aware creation in the temp folder with name and user text.
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
        {
          try
          {
            //If we are not connected (to avoid endless retry loop)
            if (SessionInstance.IsServiceAlive == false &&
                SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            else
            {
              // Looked up per attempt from the given session.
              long lFolderOid = SessionInstance.GetTempFolder(ObjectServerType.ProcessMaterial).OID_Long;
              LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(lFolderOid, strName, strUserText));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("ProcessMaterial(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        transaction.Commit();
      }
    }

    /// <summary>
    /// <para>Creates a new process material within the given folder for the given session instance.</para>
    /// <param name="folder">
    /// Folder where to store the new process material.
    /// </param>
    /// <param name="strName">
    /// The name of the new process material.
    /// </param>
    /// <param name="strUserText">
    /// The userText of the new process material.
    /// </param>
    /// <param name="session">
    /// The session instance.
    /// </param>
    /// </summary>
    public ProcessMaterial(Folder folder, string strName, string strUserText, Session session)
      : base(session)
    {
      // Session-aware creation in a given folder with name and user text.
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
        {
          try
          {
            //If we are not connected (to avoid endless retry loop)
            if (SessionInstance.IsServiceAlive == false &&
                SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            else
            {
              // One remote call creates the object and sets both texts.
              LoadData(GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        transaction.Commit();
      }
    }

    /// <summary>
    /// <para>Creates a new process material within the given folder for the given session instance.</para>
    /// <param name="folder">
    /// Folder where to store the new process material.
    /// </param>
    /// <param name="strName">
    /// The name of the new process material.
    /// </param>
    /// <param name="session">
    /// The session instance.
    /// </param>
    /// </summary>
    public ProcessMaterial(Folder folder, string strName, Session session)
      : base(session)
    {
      // Session-aware creation in a given folder with a name only.
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
        {
          try
          {
            //If we are not connected (to avoid endless retry loop)
            if (SessionInstance.IsServiceAlive == false &&
                SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            else
            {
              // No user text is sent by this overload.
              LoadData(GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName));
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("ProcessMaterial(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        // Reached after success or after the attempts are used up.
        transaction.Commit();
      }
    }

    /// <summary>
    /// The internal constructors wrap an object that already exists on the server, given by OID, by
    /// path or by data already fetched. None of them opens a transaction, because nothing is
    /// created.
    /// </summary>
    internal ProcessMaterial(long nOid, Session session)
      : base(session)
    {
      // Load fetches with the shared retry loop and then applies the data.
      Load(nOid);
    }

    /// <summary>
    /// Looks the object up by path through LoadNi instead of by OID.
    /// </summary>
    internal ProcessMaterial(string strPath, Session session)
      : base(session)
    {
      Load(strPath);
    }

    /// <summary>
    /// Data already fetched by the caller is applied directly, with no remote call.
    /// </summary>
    internal ProcessMaterial(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial data, Session session)
      : base(session)
    {
      LoadData(data);
    }

    internal ProcessMaterial(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
      : base(session)
    {
      // The cast throws InvalidCastException when data is another named object type.
      // LoadDataFromBase, by contrast, ignores mismatched types.
      LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial)data);
    }

    /// <summary>
    /// Fetches the object's data by long OID through the retry loop and applies it. Unlike the
    /// public constructors, it opens no transaction.
    /// </summary>
    private void Load(long nOid)
    {
      for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
      {
        try
        {
          //If we are not connected (to avoid endless retry loop)
          if (SessionInstance.IsServiceAlive == false &&
              SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
          else
          {
            // LoadNi_Long returns the data contract for that OID, which goes straight into
            // LoadData.
            LoadData(GetChannel().LoadNi_Long(nOid));
            SessionInstance.IsServiceAlive = true;
            break;
          }
        }
        catch (System.ServiceModel.CommunicationException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
        }
        catch (Exception ex)
        {
          Logger.DoLog("ProcessMaterial.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Same as the OID overload, but the object is looked up by path.
    /// </summary>
    private void Load(string strPath)
    {
      for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
      {
        try
        {
          //If we are not connected (to avoid endless retry loop)
          if (SessionInstance.IsServiceAlive == false &&
              SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
          else
          {
            // The path string is passed to the server unchanged.
            LoadData(GetChannel().LoadNi(strPath));
            SessionInstance.IsServiceAlive = true;
            break;
          }
        }
        catch (System.ServiceModel.CommunicationException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
        }
        catch (Exception ex)
        {
          Logger.DoLog("ProcessMaterial.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Type-checked entry point used by the base class. Data of any other contract type is silently
    /// ignored, with no exception.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial typedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial;
      if (typedData != null) LoadData(typedData);
    }

    /// <summary>
    /// Copies a data contract into this proxy while holding LockObject, so two loads of the same
    /// proxy run one after the other. The first load builds the collection proxies and wires their
    /// change events. Later loads reconcile the existing collections with the incoming data,
    /// keeping entries and child proxies that still match.
    /// </summary>
    internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial data)
    {
      lock (LockObject)
      {
        // Logged before the early return, so a skipped reload of a resource object still shows up
        // in the log.
        Logger.DoLog("Loading ProcessMaterial with OID: {0}", data.OID_Long);

        // Resource objects load only once. When one is already loaded, every further LoadData
        // returns here, including those made by Reload.
        if (IsLoaded == true && IsResourceObject == true) return;
        // IsLoaded stays false for the rest of the load and becomes true only at the end. If any
        // step throws, it is left false.
        IsLoaded = false;

        // A negative OID that the session has mapped is replaced by the mapped value. The value is
        // written back into the data contract itself, so the caller's object changes too. A
        // negative OID with no entry in MapOids is kept as it is.
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];

        // The OID is set before base.LoadData and before the cache registration, so both see the
        // final, mapped value.
        SetOid(data.OID_Long);
        base.LoadData(data);
        // Every load that gets past the early return registers the proxy in the named-object cache
        // under its OID.
        SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);


        // A plain copy. Unlike the Color setter, this makes no rollback entry.
        _fieldColor = data.Color;
        // The dictionary proxy is built only on the first load; later loads reuse the same
        // instance.
        if (_fieldComments == null)
        {
          // A one-element list holding false is handed to the dictionary proxy in both branches
          // below.
          List<bool> refRecordWithValues = new List<bool>();
          refRecordWithValues.Add(false);
          // Resource objects get a dictionary with no association id and no change handlers, so
          // edits to it trigger no server calls from this class. Other objects get the comments
          // association and the three handlers.
          if (IsResourceObject)
            _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, refRecordWithValues);
          else
          {
            _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, AssociationId.ProcessMaterial_m_spComments, false, refRecordWithValues);
            _fieldComments.DictionaryAdding += OnCommentsAdding;
            _fieldComments.DictionaryRemoving += OnCommentsRemoving;
            _fieldComments.DictionaryClearing += OnCommentsClearing;
          }

          // Each entry maps a comment key to a pair of record id and text. AddInternal takes key,
          // text, record id, so the pair is unpacked in a different order. A null source leaves
          // the new dictionary empty.
          if (data.Comments_CR_Long != null)
            foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
              _fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
        }
        else if (data.Comments_CR_Long != null)
        {
          // On reload, listRemoveKeys starts with the keys the helper picks for removal from the
          // current dictionary, compared against the incoming data.
          List<int> listRemoveKeys = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

          foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
          {
            // An entry with the same key and the same record id is already current and is skipped.
            if (_fieldComments.ContainsCollectionRecord(item.Key, item.Value.Key)) continue;
            // Same key with a different record id: the old entry is dropped and the key is taken
            // off the removal list, so the re-added entry survives the removal pass. Example:
            // current {1:(10,a), 2:(11,b)}, incoming {1:(10,a), 2:(12,c)}. Key 1 is skipped; key 2
            // is removed and re-added with record 12.
            if (_fieldComments.ContainsKey(item.Key))
            {
              _fieldComments.RemoveInternal(item.Key);
              listRemoveKeys.Remove(item.Key);
            }
            // Reached both for keys that are new and for keys whose record was replaced just
            // above.
            _fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
          }

          //Remove old items
          foreach (int key in listRemoveKeys)
            _fieldComments.RemoveInternal(key);
        }
        else
          _fieldComments.ClearInternal();

        // External links follow the same first-load and reload pattern as comments, but as an
        // ordered list of child proxies. A null incoming list clears the local list on reload and
        // leaves it empty on first load.
        if (_fieldExternalLinks == null)
        {
          // For non-resource objects, five handlers forward add, remove, clear, swap and move to
          // the server. Resource objects get none.
          if (IsResourceObject)
            _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
          else
          {
            _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.ProcessMaterial_m_spExternalLinks, false, false);
            _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
            _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
            _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
            _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
            _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
          }

          if (data.ExternalLinks != null)
          {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
            {
              // GetOrCreateNonserver yields a proxy for the link data, with the list and the
              // association as its context. Each item goes in with position argument -1, in
              // incoming order.
              ExternalLink objectToAdd =
                 ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item,
                 _fieldExternalLinks, AssociationId.ProcessMaterial_m_spExternalLinks, false);
              _fieldExternalLinks.AddInternal(objectToAdd, -1);
            }
          }
        }
        else if (data.ExternalLinks != null)
        {
          // The keys of this dictionary are positions in the incoming list that the helper matched
          // to proxies already in the local list. The loop below looks them up by its running
          // index i.
          Dictionary<long, ExternalLink> dicOidObjKnown =
             CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);
          List<ExternalLink> listReorder = new List<ExternalLink>(data.ExternalLinks.Count);

          int i = 0;
          foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink item in data.ExternalLinks)
          {
            ExternalLink caObj = null;
            // A matched proxy is reused and refreshed in place, so references callers already hold
            // stay valid. Unmatched positions get a proxy from GetOrCreateNonserver.
            if (dicOidObjKnown.ContainsKey(i))
            {
              caObj = dicOidObjKnown[i];
              caObj.LoadData(item);
            }
            else
            {
              caObj =
                 ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, item,
                 _fieldExternalLinks, AssociationId.ProcessMaterial_m_spExternalLinks, false);
            }
            // listReorder ends with exactly one proxy per incoming item, in incoming order.
            // Example: three incoming links with matches at positions 0 and 2 give [reused, new,
            // reused].
            listReorder.Add(caObj);
            ++i;
          }

          // SyncInternal brings the local list in line with listReorder in one step, after all
          // proxies are ready.
          _fieldExternalLinks.SyncInternal(listReorder);
        }
        else
          _fieldExternalLinks.ClearInternal();

        // Supplier barcodes repeat the external-link logic with Barcode proxies and their own
        // association id.
        if (_fieldSupplierBarcodes == null)
        {
          if (IsResourceObject)
            _fieldSupplierBarcodes = new ListProxy<Barcode>(SessionInstance, this, false, false);
          else
          {
            // Non-resource objects route barcode list edits through the five barcode handlers.
            _fieldSupplierBarcodes = new ListProxy<Barcode>(SessionInstance, this, AssociationId.ProcessMaterial_m_spSupplierBarcodes, false, false);
            _fieldSupplierBarcodes.ListAdding += OnSupplierBarcodesAdding;
            _fieldSupplierBarcodes.ListRemoving += OnSupplierBarcodesRemoving;
            _fieldSupplierBarcodes.ListClearing += OnSupplierBarcodesClearing;
            _fieldSupplierBarcodes.ListSwapping += OnSupplierBarcodesSwapping;
            _fieldSupplierBarcodes.ListMoving += OnSupplierBarcodesMoving;
          }

          if (data.SupplierBarcodes != null)
          {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode item in data.SupplierBarcodes)
            {
              Barcode objectToAdd =
                 ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Barcode>(SessionInstance, item,
                 _fieldSupplierBarcodes, AssociationId.ProcessMaterial_m_spSupplierBarcodes, false);
              // Incoming barcodes are added in the order the server sent them.
              _fieldSupplierBarcodes.AddInternal(objectToAdd, -1);
            }
          }
        }
        else if (data.SupplierBarcodes != null)
        {
          // The keys are incoming positions matched to existing barcode proxies, as for external
          // links.
          Dictionary<long, Barcode> dicOidObjKnown =
             CollectionHelper.GetNewIndexesAndObjects(_fieldSupplierBarcodes, data.SupplierBarcodes);
          List<Barcode> listReorder = new List<Barcode>(data.SupplierBarcodes.Count);

          int i = 0;
          foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode item in data.SupplierBarcodes)
          {
            Barcode caObj = null;
            // Matched barcode proxies are refreshed from their new data; the others are created.
            if (dicOidObjKnown.ContainsKey(i))
            {
              caObj = dicOidObjKnown[i];
              caObj.LoadData(item);
            }
            else
            {
              caObj =
                 ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Barcode, Barcode>(SessionInstance, item,
                 _fieldSupplierBarcodes, AssociationId.ProcessMaterial_m_spSupplierBarcodes, false);
            }
            listReorder.Add(caObj);
            ++i;
          }

          // The barcode list is synchronised to exactly the incoming order.
          _fieldSupplierBarcodes.SyncInternal(listReorder);
        }
        else
          _fieldSupplierBarcodes.ClearInternal();
        // The object type is stamped once all fields are in place. The partial hook
        // OnLoadDataComplete then sees the raw data, and only after that is the proxy marked
        // loaded.
        UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProcessMaterial);
        OnLoadDataComplete(data);
        IsLoaded = true;
      }
    }

    /// <summary>
    /// Reload variant with a single attempt: no liveness check and no retry. Failures of any kind,
    /// transport errors included, are logged and rethrown.
    /// </summary>
    internal override void ReloadInitialize()
    {
      try
      {
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial loadedData = GetChannel().LoadNi_Long(OID_Long);
        LoadData(loadedData);
        // Marks the service alive after a successful fetch, as the retry loops do.
        SessionInstance.IsServiceAlive = true;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ProcessMaterial.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Fetches fresh data for the current OID through the retry loop and runs it through LoadData.
    /// A resource object that is already loaded therefore stays unchanged.
    /// </summary>
    public override void Reload()
    {
      for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
      {
        try
        {
          //If we are not connected (to avoid endless retry loop)
          if (SessionInstance.IsServiceAlive == false &&
              SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
          else
          {
            // The fetch uses the OID already set on this proxy, so Reload needs at least one
            // earlier load.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessMaterial loadedData = GetChannel().LoadNi_Long(OID_Long);
            LoadData(loadedData);
            SessionInstance.IsServiceAlive = true;
            break;
          }
        }
        catch (System.ServiceModel.CommunicationException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
        }
        catch (Exception ex)
        {
          Logger.DoLog("ProcessMaterial.Reload(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    // Collection events
    private long OnCommentsAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
    {
      // Each collection change handler wraps one server call in its own transaction. Only this
      // handler returns a server value, the index from CommentsAdd2_Long; the others return -1.
      long lIndex = -1;
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        // Key and value arrive untyped in the args and are cast here. A key that is not an int
        // throws InvalidCastException before the transaction commits.
        lIndex = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
        transaction.Commit();
      }
      return lIndex;
    }

    private long OnCommentsRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
    {
      long lIndex = -1;
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        // Only the key is sent; the server side removes the entry by key.
        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
        transaction.Commit();
      }
      return lIndex;
    }

    private long OnCommentsClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
    {
      long lIndex = -1;
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        // Clear sends only this material's OID.
        GetChannel().CommentsClear_Long(OID_Long);
        transaction.Commit();
      }
      return lIndex;
    }

    private long OnExternalLinksAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
      long lIndex = -1;
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        // The item's session is checked before its OID is sent to the server, inside the
        // transaction.
        ValidateObjectSessionInstances(args.Item);
        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
        transaction.Commit();
      }
      return lIndex;
    }

    private long OnExternalLinksRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
      long lIndex = -1;
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        // The server removes by position, taken from the local list when the event fires. This
        // relies on the item still being in ExternalLinks at that moment.
        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
        transaction.Commit();
      }
      return lIndex;
    }

    private long OnExternalLinksClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
      long lIndex = -1;
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        // A clear is one server call, not one per item.
        GetChannel().ExternalLinksClear_Long(OID_Long);
        transaction.Commit();
      }
      return lIndex;
    }

    private long OnExternalLinksSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
      long lIndex = -1;
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        // Both positions from the args are forwarded as given.
        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
        transaction.Commit();
      }
      return lIndex;
    }

    private long OnExternalLinksMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
      long lIndex = -1;
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        // Move forwards the two values from the args the same way as swap, but through its own
        // server call.
        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
        transaction.Commit();
      }
      return lIndex;
    }

    private long OnSupplierBarcodesAdding(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
      long lIndex = -1;
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        // Barcodes are checked for session membership before their OID is linked, like external
        // links.
        ValidateObjectSessionInstances(args.Item);
        GetChannel().SupplierBarcodesAdd_Long(OID_Long, ((Barcode)args.Item).OID_Long);
        transaction.Commit();
      }
      return lIndex;
    }

    private long OnSupplierBarcodesRemoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
      long lIndex = -1;
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        // The position comes from the local barcode list, so the item must still be in it when the
        // event fires.
        GetChannel().SupplierBarcodesRemove_Long(OID_Long, SupplierBarcodes.IndexOf((Barcode)args.Item));
        transaction.Commit();
      }
      return lIndex;
    }

    private long OnSupplierBarcodesClearing(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
      long lIndex = -1;
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        GetChannel().SupplierBarcodesClear_Long(OID_Long);
        transaction.Commit();
      }
      return lIndex;
    }

    private long OnSupplierBarcodesSwapping(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
      long lIndex = -1;
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        // Barcode swap forwards the two positions unchanged.
        GetChannel().SupplierBarcodesSwap_Long(OID_Long, args.Value1, args.Value2);
        transaction.Commit();
      }
      return lIndex;
    }

    private long OnSupplierBarcodesMoving(object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
      long lIndex = -1;
      using (TransactionScope transaction = new TransactionScope(SessionInstance))
      {
        GetChannel().SupplierBarcodesMove_Long(OID_Long, args.Value1, args.Value2);
        transaction.Commit();
      }
      return lIndex;
    }

    /// <summary>
    /// <para>Color which is displayed in case the Process Material is shown.</para>
    /// <para>Attention: during this call a remote call is made.</para>
    /// </summary>
    /// <lmrUrl>
    /// <title lang="en">ProcessMaterial.Color.editor</title>
    /// </lmrUrl>
    [Model(true)]
    [Documentation("Color which is displayed in case the Process Material is shown.")]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(null)]
    public System.Drawing.Color Color
    {
      set
      {
        // Setting the current color returns at once, with no remote call and no rollback entry.
        if (_fieldColor.Equals(value)) return;
        using (TransactionScope transaction = new TransactionScope(SessionInstance))
        {
          for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
          {
            try
            {
              //If we are not connected (to avoid endless retry loop)
              if (SessionInstance.IsServiceAlive == false &&
                  SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              else
              {
                // Server first, then the rollback entry, then the cache. If the remote call
                // throws, neither the rollback manager nor _fieldColor changes, and a transport
                // error may be retried.
                GetChannel().set_Color_Long(OID_Long, value);
                // The value recorded is the color before this set, which Undo later swaps back
                // into _fieldColor.
                RollbackManager.Set(_fieldColor, PropertyId.ProcessMaterial_Color, this);
                _fieldColor = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("ProcessMaterial:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
          transaction.Commit();
        }
      }
      get
      {
        // Returns the cached value with no remote call. It changes through LoadData, this setter,
        // update notifications and undo.
        return _fieldColor;
      }
    }

    /// <summary>
    /// <para>Comments</para>
    /// </summary>
    [Model(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Documentation("Comments")]
    [PropertyStereoType(PropertyType.Collection)]
    [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
    [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
    public DictionaryProxy<int, String> Comments
    {
      get
      {
        // Null until the first LoadData creates it; after that it is the same instance across
        // reloads.
        return _fieldComments;
      }
    }

    /// <summary>
    /// <para>Collection which contains references to external documents.</para>
    /// </summary>
    [Model(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Documentation("Collection which contains references to external documents.")]
    [PropertyStereoType(PropertyType.Collection)]
    [CollectionType("ExternalLink", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ExternalLinkCollection_Token1)]
    public ListProxy<ExternalLink> ExternalLinks
    {
      get
      {
        // Same instance across reloads; reconciliation in LoadData changes its contents, not the
        // object.
        return _fieldExternalLinks;
      }
    }

    /// <summary>
    /// <para>Supplier Barcodes</para>
    /// </summary>
    [Model(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Documentation("Supplier Barcodes")]
    [PropertyStereoType(PropertyType.Collection)]
    [CollectionType("Barcode", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.BarcodeCollection_Token1)]
    public ListProxy<Barcode> SupplierBarcodes
    {
      get
      {
        // Created by the first LoadData and kept for the life of the proxy.
        return _fieldSupplierBarcodes;
      }
    }



    /// <summary>
    /// <para>Sub class of the process material.</para>
    /// </summary>
    /// <lmrUrl>
    /// <title lang="en">ProcessMaterial.SubClass.editor</title>
    /// </lmrUrl>
    [Model(false)]
    [Documentation("Sub class of the process material")]
    [DefaultValue(Business.Types.ProcessMaterialSubclass.DipFlux)]
    public Business.Types.ProcessMaterialSubclass SubClass
    {
      set
      {
        // Unlike Color, SubClass has no local copy. The setter calls the server even when the
        // value is unchanged and records nothing for rollback or undo.
        using (TransactionScope transaction = new TransactionScope(SessionInstance))
        {
          for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
          {
            try
            {
              //If we are not connected (to avoid endless retry loop)
              if (SessionInstance.IsServiceAlive == false &&
                  SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              else
              {
                // The enum is sent as its int value.
                GetChannel().set_SubClass_Int_Long(OID_Long, (int)value);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("ProcessMaterial:ProxyBizTypes.ProcessMaterialSubclass SubClass: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
          transaction.Commit();
        }
      }
      get
      {
        // Undefined is what the getter returns if the loop ends without a successful call.
        Business.Types.ProcessMaterialSubclass retValue = Business.Types.ProcessMaterialSubclass.Undefined;
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
        {
          try
          {
            //If we are not connected (to avoid endless retry loop)
            if (SessionInstance.IsServiceAlive == false &&
                SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            else
            {
              // Every read is a remote call. The int is cast back to the enum with no range check,
              // so an unknown server value becomes an unnamed enum value.
              retValue = (Business.Types.ProcessMaterialSubclass)GetChannel().get_SubClass_Int_Long(OID_Long);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("ProcessMaterial:ProxyBizTypes.ProcessMaterialSubclass SubClass: Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        return retValue;
      }
    }

    /// <summary>
    /// <para>Dip flux specific parameters if the SubClass is set to DipFlux. Can be null.</para>
    /// </summary>
    /// <lmrUrl>
    /// <title lang="en">ProcessMaterial.DipFluxParameters.editor</title>
    /// </lmrUrl>
    [Model(false)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Documentation("Dip flux specific parameters if the SubClass is set to DipFlux. Can be null.")]
    [PropertyStereoType(PropertyType.Aggregate)]
    public DipFluxMaterialParameters DipFluxParameters
    {
      set
      {
        // The current value is read through the getter, which is a remote call of its own, so one
        // set can cost two round trips.
        DipFluxMaterialParameters oldValue = DipFluxParameters;
        // Equal values, or both null, end the set with no server call. Equality uses the
        // parameters object's Equals.
        if ((oldValue != null && oldValue.Equals(value)) || (oldValue == null && value == null)) return;
        // The new value's session is checked before the transaction is opened.
        ValidateObjectSessionInstances(value);

        using (TransactionScope transaction = new TransactionScope(SessionInstance))
        {
          for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
          {
            try
            {
              //If we are not connected (to avoid endless retry loop)
              if (SessionInstance.IsServiceAlive == false &&
                  SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              else
              {
                // A non-null value is sent as a reference by its OID. Null is sent through
                // set_DipFluxParameters_Long instead.
                if (value != null) GetChannel().set_DipFluxParametersRef_Long(OID_Long, value.OID_Long);
                else GetChannel().set_DipFluxParameters_Long(OID_Long, null);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("ProcessMaterial:ProxyBiz.DipFluxMaterialParameters DipFluxParameters: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
          transaction.Commit();
        }
      }
      get
      {
        // Stays null when the server returns no parameters or when the attempts run out.
        DipFluxMaterialParameters retValue = null;
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
        {
          try
          {
            //If we are not connected (to avoid endless retry loop)
            if (SessionInstance.IsServiceAlive == false &&
                SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            else
            {
              Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters objectData = GetChannel().get_DipFluxParametersNi_Long(OID_Long);
              // No proxy is stored in this class. Each get fetches the data again and asks
              // GetOrCreateNonserver for a proxy, with this material as parent and a true flag.
              if (objectData != null) retValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters, DipFluxMaterialParameters>(SessionInstance, objectData, this, true);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("ProcessMaterial:ProxyBiz.DipFluxMaterialParameters DipFluxParameters: Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        return retValue;
      }
    }

    /// <summary>
    /// <para>Glue specific parameters if the SubClass is set to Glue. Can be null.</para>
    /// </summary>
    /// <lmrUrl>
    /// <title lang="en">ProcessMaterial.GlueParameters.editor</title>
    /// </lmrUrl>
    [Model(false)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Documentation("Glue specific parameters if the SubClass is set to Glue. Can be null.")]
    [PropertyStereoType(PropertyType.Aggregate)]
    public GlueMaterialParameters GlueParameters
    {
      set
      {
        // As with dip flux, the old value comes from a remote get before any comparison.
        GlueMaterialParameters oldValue = GlueParameters;
        // No server call when the value is unchanged or both sides are null.
        if ((oldValue != null && oldValue.Equals(value)) || (oldValue == null && value == null)) return;
        ValidateObjectSessionInstances(value);

        using (TransactionScope transaction = new TransactionScope(SessionInstance))
        {
          for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
          {
            try
            {
              //If we are not connected (to avoid endless retry loop)
              if (SessionInstance.IsServiceAlive == false &&
                  SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
              else
              {
                // Non-null glue parameters are linked by OID; null goes through
                // set_GlueParameters_Long.
                if (value != null) GetChannel().set_GlueParametersRef_Long(OID_Long, value.OID_Long);
                else GetChannel().set_GlueParameters_Long(OID_Long, null);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("ProcessMaterial:ProxyBiz.GlueMaterialParameters GlueParameters: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
          transaction.Commit();
        }
      }
      get
      {
        // Null means either no glue parameters on the server or no successful attempt.
        GlueMaterialParameters retValue = null;
        for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
        {
          try
          {
            //If we are not connected (to avoid endless retry loop)
            if (SessionInstance.IsServiceAlive == false &&
                SessionInstance.IsInitializing == false) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
            else
            {
              Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters objectData = GetChannel().get_GlueParametersNi_Long(OID_Long);
              // A proxy is built from each fresh fetch, parented to this material.
              if (objectData != null) retValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters, GlueMaterialParameters>(SessionInstance, objectData, this, true);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("ProcessMaterial:ProxyBiz.GlueMaterialParameters GlueParameters: Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        return retValue;
      }
    }

    /// <summary>
    /// The channel is not kept here. Every call asks the session manager for the IProcessMaterial
    /// channel of this proxy's session, so each retry attempt fetches it again.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProcessMaterial GetChannel()
    {
      return (Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProcessMaterial)Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IProcessMaterial>("IProcessMaterial", SessionInstance);
    }

    /// <summary>
    /// Explicit IProxy member that exposes the raw service channel.
    /// </summary>
    object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
    {
      return GetChannel();
    }

    /// <summary>
    /// Routes a server notice about a created sub-object to the collection whose association id it
    /// carries. Unknown ids go to the partial hook.
    /// </summary>
    internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
      switch ((AssociationId)notificationCreate.AID_Int)
      {
      case AssociationId.ProcessMaterial_m_spComments:
        _fieldComments.ProcessCreateNotification(notificationCreate);
        return;
      case AssociationId.ProcessMaterial_m_spExternalLinks:
        _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
        return;
      case AssociationId.ProcessMaterial_m_spSupplierBarcodes:
        _fieldSupplierBarcodes.ProcessCreateNotification(notificationCreate);
        return;

      default:
        OnCustomProcessCreateNotification(notificationCreate);
        return;
      }
    }

    /// <summary>
    /// Offers the deleted OID to comments, external links and barcodes in that order and stops at
    /// the first collection that claims it. The partial hook sees it only if none did. The
    /// collection fields are used without null checks, so LoadData must have run first.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
      if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
      if (_fieldSupplierBarcodes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    /// <summary>
    /// Applies each packet in order. A color packet overwrites the cached color directly, without
    /// the remote call or the rollback entry the setter makes; every other property id goes to the
    /// partial hook.
    /// </summary>
    internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
      foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
      {
        int updateVersion = packet.Version;
        PropertyId id = (PropertyId)packet.PropertyId_Int;
        switch (id)
        {
        case PropertyId.ProcessMaterial_Color:
          _fieldColor = packet.ColorValue;
          break;

        default:
          OnCustomProcessUpdateNotification(packet);
          break;
        }
      }
    }

    /// <summary>
    /// The obsolete int overloads here and below only widen the OID to long.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject FindObject(int nOid)
    { return FindObject((long)nOid); }
    /// <summary>
    /// The start is logged only at debug level, but the outcome is logged in finally on every call.
    /// If InternalFindObject throws, finally still runs with objFound null and logs a miss before
    /// the exception propagates.
    /// </summary>
    public override Architecture.Interfaces.IObject FindObject(long nOid)
    {
      Architecture.Interfaces.IObject objFound = null;
      if (Logger.IsDebugEnabled == true)
        Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());

      try
      {
        objFound = InternalFindObject(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ProcessMaterial.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (objFound != null)
          Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, ToString());
        else
          Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
      }
      return objFound;
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
    { return FindObjectDeep((long)nOid); }
    /// <summary>
    /// Same logging shape as FindObject, wrapped around the deep search.
    /// </summary>
    public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
    {
      Architecture.Interfaces.IObject objFound = null;
      if (Logger.IsDebugEnabled == true)
        Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());

      try
      {
        objFound = InternalFindObjectDeep(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ProcessMaterial.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (objFound != null)
          Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, ToString());
        else
          Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
      }
      return objFound;
    }

    /// <summary>
    /// Collects server objects below this one into the caller-owned dictServerObjects, keyed by
    /// object with an int value. A null dictionary is rejected before anything is logged.
    /// </summary>
    public override void GetChildServerObjects(
       bool bOnlyIncludeLoaded,
       int nHierarchyLevel,
       Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
      if (Logger.IsDebugEnabled == true)
        Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
      try
      {
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ProcessMaterial.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // The count is logged from finally, so it is logged even when the walk threw.
        Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
         bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
      }
    }

    /// <summary>
    /// A null list is rejected; otherwise matching sub-objects are added to the caller's list.
    /// </summary>
    public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
    {
      if (childObjects == null) throw new ArgumentNullException("childObjects");
      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ProcessMaterial.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
    { return FindServerObject((long)nServerObjectId); }
    /// <summary>
    /// Same wrapper shape, around the server-object search.
    /// </summary>
    public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
    {
      Architecture.Interfaces.IObject objFound = null;
      if (Logger.IsDebugEnabled == true)
        Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());

      try
      {
        objFound = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ProcessMaterial.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (objFound != null)
          Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, ToString());
        else
          Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
      }
      return objFound;
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    { return IsReferencedInHierarchy((long)nOid); }
    /// <summary>
    /// Logs the boolean result in finally, including false after an exception.
    /// </summary>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      bool blnFound = false;
      if (Logger.IsDebugEnabled == true)
        Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());

      try
      {
        blnFound = InternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ProcessMaterial.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, blnFound, ToString());
      }
      return blnFound;
    }

    /// <summary>
    /// Undo handles only the first property of the operation.
    /// </summary>
    void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
    {
      // operation[0] is read with no count check, so an operation must hold at least one property.
      UndoProperty p = operation[0];
      PropertyId id = p.Id;
      Object oldValue = p.Value;

      switch (id)
      {
      case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessMaterial_Color:
        {
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldColor + "] Orig Value = [" + oldValue + "].", "Undo");
          // Swaps the cached color with the stored one, so the operation afterwards holds the
          // color that was current, and applying it again reverses the undo. Example: cache Red,
          // stored Blue becomes cache Blue, stored Red. No server call is made here.
          object sw = _fieldColor; _fieldColor = (System.Drawing.Color)oldValue; oldValue = sw;
        }
        break;
      default:
        // Other property ids go to the partial hook, which returns the value to store back.
        oldValue = OnCustomUndo(id, oldValue);
        break;
      }
      // The swapped-out value is written back into the undo entry in both cases.
      p.Value = oldValue;
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
    { return InternalFindObject((long)nOid); }
    /// <summary>
    /// Shallow search: this object's own OID first, then InternalFindSubObject. The collection
    /// fields are not walked directly here.
    /// </summary>
    public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
    {
      try
      {
        if (OID_Long == nOid) return this;

        return InternalFindSubObject(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ProcessMaterial.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
    { return InternalFindObjectDeep((long)nOid); }
    /// <summary>
    /// Deep search order: this object, then each collection's own OID before its contents
    /// (comments, then external links, then barcodes), then the partial hook. The first hit wins.
    /// Null collections are skipped, so this also works before the first load.
    /// </summary>
    public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        Architecture.Interfaces.IObject foundObject = null;

        if (OID_Long == nOid) return this;

        if (_fieldComments != null)
        {
          if (_fieldComments.OID_Long == nOid) return _fieldComments;
          foundObject = ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
          if (foundObject != null) return foundObject;
        }

        if (_fieldExternalLinks != null)
        {
          if (_fieldExternalLinks.OID_Long == nOid) return _fieldExternalLinks;
          foundObject = ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
          if (foundObject != null) return foundObject;
        }

        if (_fieldSupplierBarcodes != null)
        {
          if (_fieldSupplierBarcodes.OID_Long == nOid) return _fieldSupplierBarcodes;
          foundObject = ((Architecture.Interfaces.InternalIObject)_fieldSupplierBarcodes).InternalFindObjectDeep(nOid);
          if (foundObject != null) return foundObject;
        }
        foundObject = OnInternalFindObjectDeep(nOid);
        return foundObject;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ProcessMaterial.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
    { return InternalFindServerObject((long)nServerObjectId); }
    /// <summary>
    /// Like the deep search, except that a collection's own OID is not compared; only the
    /// collections' contents are searched for server objects.
    /// </summary>
    public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        Architecture.Interfaces.IObject foundObject = null;

        if (OID_Long == nServerObjectId) return this;

        if (_fieldComments != null)
        {
          foundObject = ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
          if (foundObject != null) return foundObject;
        }

        if (_fieldExternalLinks != null)
        {
          foundObject = ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
          if (foundObject != null) return foundObject;
        }

        if (_fieldSupplierBarcodes != null)
        {
          foundObject = ((Architecture.Interfaces.InternalIObject)_fieldSupplierBarcodes).InternalFindServerObject(nServerObjectId);
          if (foundObject != null) return foundObject;
        }
        foundObject = OnInternalFindServerObject(nServerObjectId);
        return foundObject;
      }
      catch (Exception ex)
      {
        Logger.DoLog("ProcessMaterial.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    public override void InternalGetChildServerObjects(
       bool bOnlyIncludeLoaded,
       int nHierarchyLevel,
       Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // The level is raised once before descending, so each child collection and the hook get
        // the caller's level plus one. With 0 passed in, all of them receive 1. nHierarchyLevel is
        // a value parameter, so the caller's variable is unchanged.
        nHierarchyLevel++;
        // Collections that are themselves resource objects are left out of the walk.
        if (_fieldComments != null && _fieldComments.IsResourceObject == false)
          ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        if (_fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject == false)
          ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        if (_fieldSupplierBarcodes != null && _fieldSupplierBarcodes.IsResourceObject == false)
          ((Architecture.Interfaces.InternalIObject)_fieldSupplierBarcodes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ProcessMaterial.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
    {
      try
      {
        // Collections that are resource objects or named objects are skipped, so only plain
        // sub-objects reach childObjects.
        if (_fieldComments != null && _fieldComments.IsResourceObject == false && _fieldComments.IsNamedObject == false)
          ((Architecture.Interfaces.InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
        if (_fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject == false && _fieldExternalLinks.IsNamedObject == false)
          ((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
        if (_fieldSupplierBarcodes != null && _fieldSupplierBarcodes.IsResourceObject == false && _fieldSupplierBarcodes.IsNamedObject == false)
          ((Architecture.Interfaces.InternalIObject)_fieldSupplierBarcodes).InternalGetChildSubObjects(childObjects);
        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ProcessMaterial.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    { return InternalIsReferencedInHierarchy((long)nOid); }
    /// <summary>
    /// Same walk as InternalFindObjectDeep, but it only answers whether the OID occurs: this
    /// object, a collection's own OID or anything inside it, then the hook.
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        if (OID_Long == nOid) return true;
        if (_fieldComments != null)
        {
          if (_fieldComments.OID_Long == nOid) return true;
          if (((Architecture.Interfaces.InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid)) return true;
        }
        if (_fieldExternalLinks != null)
        {
          if (_fieldExternalLinks.OID_Long == nOid) return true;
          if (((Architecture.Interfaces.InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid)) return true;
        }
        if (_fieldSupplierBarcodes != null)
        {
          if (_fieldSupplierBarcodes.OID_Long == nOid) return true;
          if (((Architecture.Interfaces.InternalIObject)_fieldSupplierBarcodes).InternalIsReferencedInHierarchy(nOid)) return true;
        }
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("ProcessMaterial.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Cached color, written by LoadData, the Color setter, color update notifications and Undo.
    /// </summary>
    private System.Drawing.Color _fieldColor;
    /// <summary>
    /// Comments keyed by int; null until the first LoadData creates it.
    /// </summary>
    private DictionaryProxy<int, String> _fieldComments;
    /// <summary>
    /// Ordered external-link proxies, created on first load and reconciled on later loads.
    /// </summary>
    private ListProxy<ExternalLink> _fieldExternalLinks;
    /// <summary>
    /// Ordered supplier-barcode proxies, handled the same way as the external links.
    /// </summary>
    private ListProxy<Barcode> _fieldSupplierBarcodes;

  }
}
