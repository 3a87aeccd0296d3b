namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  #region
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.ComponentModel;
  using API              = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
  using Arch             = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
  using Biz              = Cyretix.As.Oib.SiplacePro.Proxy.Business;
  using BizInterfaces    = Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
  using BizTypes         = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
  using ContractDataBiz  = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using ContractServBiz  = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
  #endregion

  #region printer class
  /// <summary>
  /// Represents an SMT printer. It is this object instance which will be selected in the assembly for it to be downloaded to the printer.
  /// </summary>
  [Serializable()]
  [Arch.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
  public sealed class Printer :
    Arch.BaseClasses.ServerObjectBase, BizInterfaces.IDownloadableDevice, System.Runtime.Serialization.IDeserializationCallback, Arch.Interfaces.IProxy, Arch.Interfaces.IUndo
  {
    #region Fields
    private int _fieldIPAddress;
    private Arch.Collections.DictionaryProxy<int, string> _fieldComments;
    private Arch.Collections.ListProxy<ExternalLink> _fieldExternalLinks;
    private bool _fieldTraceabilitySystem;
    private PrinterType _fieldType;
    private bool _fieldPrinterRecipeDownload = true;
    private bool _fieldRecipeDownload = true;
    private string _fieldIPName = "";
    private string _fieldSoftwareVersion = "";
    private readonly Arch.Objects.Coupler _fieldTypeId = new Arch.Objects.Coupler();
    #endregion

    #region Constructors

    #region Printer constructor with ResourceID
    /// <summary>
    /// Initializes a new printer instance with the given resource ID.
    /// </summary>
    /// <param name="resourceId">A number identifying the resource.</param>
    /// <remarks>A resourceId is automatically assigned whena  machine object is added to the configuration object (for example to the plant object).</remarks>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Printer(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Printer(BizTypes.ResourceIDs resourceId)
    {
      // Every constructor runs its server call inside one transaction scope. Commit is reached
      // only when the retry loop exits normally. An exception thrown out of the loop leaves the
      // scope uncommitted when it is disposed.
      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        int retryAttempts = 0;
        // The lock keeps other threads off this instance while the server object is created and
        // loaded into it.
        lock (this.LockObject)
        {
          // The loop never increments retryAttempts itself. Only the ref calls to ForceCheckAlive
          // and HandleCommunicationError can move the counter toward MaxNumberOfRetryAttempts.
          while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // While the session is initializing, the alive check is skipped and the call goes
              // straight to the service. Otherwise a known-dead service is probed first and the
              // loop starts over.
              if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
              {
                Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                // continue goes back to the loop condition, so the attempt counter passed by ref
                // decides whether another try is made.
                continue;
              }

              // No folder is given, so the session's temporary folder for the printer object type
              // is used as the parent.
              long tempFolderOID = this.SessionInstance.GetTempFolder(Types.ObjectServerType.Printer).OID_Long;
              // The server creates the printer and returns its data. LoadData then fills this
              // proxy and registers it in the session cache.
              LoadData(this.GetChannel().CreateFromFolder_Int_Long((int)resourceId, tempFolderOID));
              // Flagging the service as alive after a good call means the next call skips the
              // alive probe.
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException exception)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException communicationExeption)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
            }
            catch (System.Exception error)
            {
              API.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId): Got exception!", Logger.LogLevel.Error, error);
              throw;
            }
          }
        }
        // Only reached when the loop has finished, either by break or by running out of attempts.
        transactionScope.Commit();
      }
    }
    #endregion

    #region Printer constructor with ResourceID and Folder
    /// <summary>
    /// Initializes a new printer instance with the given resource ID and Folder object instance.
    /// This constructor is used to create a new printer.
    /// </summary>
    /// <param name="resourceId">A number identifying the resource.</param>
    /// <param name="folder">An instance of a Siplace Pro Printer type Folder object instance.</param>
    /// <remarks>A resourceId is automatically assigned whena  machine object is added to the configuration object (for example to the plant object).</remarks>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PrinterProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Printer(BizTypes.ResourceIDs resourceId, Folder folder)
    {
      // Same create-and-load pattern as the constructor above, but the given folder is the parent
      // instead of the temporary folder. The folder must not be null, because its OID is read
      // inside the loop.
      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        int retryAttempts = 0;
        lock (this.LockObject)
        {
          while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
              {
                Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                continue;
              }

              // folder.OID_Long is read on every attempt, so a null folder fails with an exception
              // that is not a communication error and is rethrown without retry.
              LoadData(this.GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException exception)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException communicationExeption)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
            }
            catch (System.Exception error)
            {
              API.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, error);
              throw;
            }
          }
        }
        transactionScope.Commit();
      }
    }
    #endregion

    #region Printer constructor with ResourceID, Name and String4
    /// <summary>
    /// Initializes a new printer instance with the given resource ID, Name and string for UserText4.
    /// This constructor is used to create a new printer.
    /// </summary>
    /// <param name="resourceId">A number identifying the resource.</param>
    /// <param name="strName">A string representing the name of the printer.</param>
    /// <param name="strUserText">A Machine Type specific users string.</param>
    /// <remarks>Use this constructor instead of the ResourceId constructor if you want to imediately name your printer at construction.</remarks>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Printer(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Printer(BizTypes.ResourceIDs resourceId, string strName, string strUserText)
    {
      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        int retryAttempts = 0;
        lock (this.LockObject)
        {
          while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
              {
                Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                continue;
              }

              // No folder is given, so the printer is created in the session's temporary printer
              // folder with the supplied name and user text.
              long tempFolderOID = this.SessionInstance.GetTempFolder(Types.ObjectServerType.Printer).OID_Long;
              LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, tempFolderOID, strName, strUserText));

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException exception)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException communicationExeption)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
            }
            catch (System.Exception error)
            {
              API.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, error);
              throw;
            }
          }
        }
        transactionScope.Commit();
      }
    }
    #endregion

    #region Printer constructor with ResourceID, Folder, Name and String4
    /// <summary>
    /// Initializes a new printer instance with the given resource ID, Folder object instance, Name and string for UserText4.
    /// This constructor is used to create a new printer.
    /// </summary>
    /// <param name="resourceId">A number identifying the resource.</param>
    /// <param name="folder">An instance of a Siplace Pro Printer type Folder object instance.</param>
    /// <param name="strName">A string representing the name of the printer.</param>
    /// <param name="strUserText">A Machine Type specific users string.</param>
    /// <remarks>Use this constructor instead of the ResourceId constructor if you want to imediately name your printer at construction.</remarks>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Printer(BizTypes.ResourceIDs resourceId, Folder folder, string strName, string strUserText)
    {
      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        int retryAttempts = 0;
        lock (this.LockObject)
        {
          while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
              {
                Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                continue;
              }

              // Name and user text are passed through to the server unchanged. Any length or
              // content rules are applied there.
              LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException exception)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException communicationExeption)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
            }
            catch (System.Exception error)
            {
              API.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, error);
              throw;
            }
          }
        }
        transactionScope.Commit();
      }
    }
    #endregion

    #region Printer constructor with ResourceID, Folder and Name
    /// <summary>
    /// Initializes a new printer instance with the given resource ID, Folder object instance and name.
    /// This constructor is used to create a new printer.
    /// </summary>
    /// <param name="resourceId">A number identifying the resource.</param>
    /// <param name="folder">An instance of a Siplace Pro Printer type Folder object instance.</param>
    /// <param name="strName">A string representing the name of the printer.</param>
    /// <remarks>Use this constructor instead of the ResourceId constructor if you want to imediately name your printer at construction.</remarks>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Printer(BizTypes.ResourceIDs resourceId, Folder folder, string strName)
    {
      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        int retryAttempts = 0;
        lock (this.LockObject)
        {
          while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
              {
                Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                continue;
              }

              // Creates the printer with a name but no user text.
              LoadData(this.GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException exception)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException communicationExeption)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
            }
            catch (System.Exception error)
            {
              API.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, error);
              throw;
            }
          }
        }
        transactionScope.Commit();
      }
    }
    #endregion

    #region Printer constructor with resourceId
    /// <summary>
    /// Initializes a new printer instance with the given resource ID and session.
    /// This constructor is used to create a new printer within the given session (logging on to database through SPRo server).
    /// </summary>
    /// <param name="resourceId">A number identifying the resource.</param>
    /// <param name="session">The server session to use when storing this object to the database.</param>
    /// <remarks>A resourceId is automatically assigned whena  machine object is added to the configuration object (for example to the plant object).</remarks>
    public Printer(BizTypes.ResourceIDs resourceId, Arch.Objects.Session session)
      : base(session)
    {
      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        int retryAttempts = 0;
        lock (this.LockObject)
        {
          while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
              {
                Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                continue;
              }

              // The temporary folder is looked up on the session passed in, so objects from
              // different sessions do not share a parent folder.
              long tempFolderOID = this.SessionInstance.GetTempFolder(Types.ObjectServerType.Printer).OID_Long;
              LoadData(this.GetChannel().CreateFromFolder_Int_Long((int)resourceId, tempFolderOID));
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException exception)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException communicationExeption)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
            }
            catch (System.Exception error)
            {
              API.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, error);
              throw;
            }
          }
        }
        transactionScope.Commit();
      }
    }
    #endregion

    #region Printer constructor with resourceId and Folder
    /// <summary>
    /// Initializes a new printer instance with the given resource ID, Folder object instance and session.
    /// This constructor is used to create a new printer  within the given session (logging on to database through SPRo server).
    /// </summary>
    /// <param name="resourceId">A number identifying the resource.</param>
    /// <param name="folder">An instance of a Siplace Pro Printer type Folder object instance.</param>
    /// <param name="session">The server session to use when storing this object to the database.</param>
    /// <remarks>A resourceId is automatically assigned whena  machine object is added to the configuration object (for example to the plant object).</remarks>
    public Printer(BizTypes.ResourceIDs resourceId, Folder folder, Arch.Objects.Session session)
      : base(session)
    {
      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        int retryAttempts = 0;
        lock (this.LockObject)
        {
          while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
              {
                Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                continue;
              }

              LoadData(this.GetChannel().CreateFromFolder_Int_Long((int)resourceId, folder.OID_Long));

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException exception)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException communicationExeption)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
            }
            catch (System.Exception error)
            {
              API.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, error);
              throw;
            }
          }
        }
        transactionScope.Commit();
      }
    }
    #endregion

    #region Printer constructor with ResourceID, Name, String4 and session
    /// <summary>
    /// Initializes a new printer instance with the given resource ID, Name, string for UserText4 and session.
    /// This constructor is used to create a new printer (logging on to database through SPRo server).
    /// </summary>
    /// <param name="resourceId">A number identifying the resource.</param>
    /// <param name="strName">A string representing the name of the printer.</param>
    /// <param name="strUserText">A Machine Type specific users string.</param>
    /// <param name="session">The server session to use when storing this object to the database.</param>
    /// <remarks>Use this constructor instead of the ResourceId constructor if you want to imediately name your printer at constructio.n</remarks>
    public Printer(BizTypes.ResourceIDs resourceId, string strName, string strUserText, Arch.Objects.Session session)
      : base(session)
    {
      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        int retryAttempts = 0;
        lock (this.LockObject)
        {
          while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
              {
                Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                continue;
              }

              long tempFolderOID = this.SessionInstance.GetTempFolder(Types.ObjectServerType.Printer).OID_Long;
              LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, tempFolderOID, strName, strUserText));

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException exception)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException communicationExeption)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
            }
            catch (System.Exception error)
            {
              API.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, error);
              throw;
            }
          }
        }
        transactionScope.Commit();
      }
    }
    #endregion

    #region Printer constructor with ResourceID, Folder, Name, String4 and session
    /// <summary>
    /// Initializes a new printer instance with the given resource ID, Folder object instance, Name, string for UserText4 and session.
    /// This constructor is used to create a new printer (logging on to database through SPRo server).
    /// </summary>
    /// <param name="resourceId">A number identifying the resource.</param>
    /// <param name="folder">An instance of a SIPLACE-Pro Printer type Folder object instance.</param>
    /// <param name="strName">A string representing the name of the Printer.</param>
    /// <param name="strUserText">A Machine Type specific users string.</param>
    /// <param name="session">The server session to use when storing this object to the database.</param>
    /// <remarks>Use this constructor instead of the ResourceId constructor if you want to imediately name your printer at construction.</remarks>
    public Printer(BizTypes.ResourceIDs resourceId, Folder folder, string strName, string strUserText, Arch.Objects.Session session)
      : base(session)
    {
      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        int retryAttempts = 0;
        lock (this.LockObject)
        {
          while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
              {
                Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                continue;
              }

              LoadData(this.GetChannel().CreateFromFolderWithNameUserText_Int_Long((int)resourceId, folder.OID_Long, strName, strUserText));

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException exception)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException communicationExeption)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
            }
            catch (System.Exception error)
            {
              API.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, error);
              throw;
            }
          }
        }
        transactionScope.Commit();
      }
    }
    #endregion

    #region Printer constructor with ResourceID, Folder, Name and session
    /// <summary>
    /// Initializes a new printer instance with the given resource ID, Folder object instance , name and session.
    /// This constructor is used to create a new printer (logging on to database through SPRo server).
    /// </summary>
    /// <param name="resourceId">A number identifying the resource.</param>
    /// <param name="folder">An instance of a SIPLACE-Pro Printer type Folder object instance.</param>
    /// <param name="strName">A string representing the name of the Printer.</param>
    /// <param name="session">The server session to use when storing this object to the database.</param>
    /// <remarks>Use this constructor instead of the ResourceId constructor if you want to imediately name your printer at construction.</remarks>
    public Printer(BizTypes.ResourceIDs resourceId, Folder folder, string strName, Arch.Objects.Session session)
      : base(session)
    {
      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        int retryAttempts = 0;
        lock (this.LockObject)
        {
          while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
              {
                Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                continue;
              }

              LoadData(this.GetChannel().CreateFromFolderWithName_Int_Long((int)resourceId, folder.OID_Long, strName));

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException exception)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException communicationExeption)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
            }
            catch (System.Exception error)
            {
              API.DoLog("Printer(ProxyBizTypes.ResourceIDs resourceId,ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, error);
              throw;
            }
          }
        }
        transactionScope.Commit();
      }
    }
    #endregion

    #region Printer constructor with oid
    /// <summary>
    /// Initializes a new printer instance from the item in the database with the given object id.
    /// </summary>
    /// <param name="nOid">The object id for the object to be created.</param>
    /// <param name="session">The server session to use when storing this object to the database.</param>
    internal Printer(Int64 nOid, Arch.Objects.Session session)
      : base(session)
    {
      // Loads an existing server object by OID. If all retries fail without an exception, the
      // proxy stays unloaded.
      Load(nOid);
    }
    #endregion

    #region Printer constructor with path
    /// <summary>
    /// Initializes a new printer instance from the item in the database with the given path.
    /// </summary>
    /// <param name="strPath">The identity path to the object to be created. <example>"BrdTr/PrinterBatch/Printer('myPrinter')"</example></param>
    /// <param name="session">The server session to use when storing this object to the database.</param>
    internal Printer(string strPath, Arch.Objects.Session session)
      : base(session)
    {
      // Loads an existing server object by identity path, for example
      // "BrdTr/PrinterBatch/Printer('myPrinter')".
      Load(strPath);
    }
    #endregion

    #region Printer constructor with data
    /// <summary>
    /// Initializes a new printer instance with the given data type from the data service.
    /// </summary>
    /// <param name="data">The Printer data to construct the printer object with.</param>
    /// <param name="session">The server session to use when storing this object to the database.</param>
    internal Printer(ContractDataBiz.Printer data, Arch.Objects.Session session)
      : base(session)
    {
      // Wraps data already fetched from the service, so no server call is made here.
      LoadData(data);
    }
    #endregion

    #region Printer constructor with base data
    /// <summary>
    /// Initializes a new printer instance with the given data type from the data service.
    /// </summary>
    /// <param name="data">The Printer data to construct the printer object with.</param>
    /// <param name="session">The server session to use when storing this object to the database.</param>
    internal Printer(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Arch.Objects.Session session)
      : base(session)
    {
      // The cast throws InvalidCastException if the base data is not printer data.
      // LoadDataFromBase uses a soft cast instead.
      LoadData((ContractDataBiz.Printer)data);
    }
    #endregion

    #region Printer LoadObjects with idsOfObject
    /// <summary>
    /// This method creates a new printer instance based on the given list of object identifies.
    /// </summary>
    /// <param name="idsOfObjects">List of identities identifying the bizobjects.</param>
    /// <param name="session">The server session to use when storing this object to the database.</param>
    /// <returns>A list of bizobject instances stripped of the wrapper type.</returns>
    internal static Dictionary<long, Arch.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, Arch.Objects.Session session)
    {
      // The result holds cached proxies and newly loaded proxies together, keyed by OID.
      Dictionary<long, Arch.BaseClasses.NamedObjectBase> dictObjects = new Dictionary<long, Arch.BaseClasses.NamedObjectBase>(idsOfObjects.Count);

      Dictionary<long, ContractDataBiz.Printer> dictData = null;

      int nRetryAttempts = 0;

      // Proxies already in the session cache are reused, so each OID keeps a single proxy instance
      // per session.
      foreach (long id in idsOfObjects)
      {
        // The "as" cast turns a cached object of another type into null, and that OID is then
        // treated as not cached.
        Printer cachedObject = session.ObjectCache.GetServerObject(id) as Printer;
        if (cachedObject != null)
        {
          dictObjects.Add(id, cachedObject);
        }
      }

      // Removal happens in a second pass because the list cannot be changed while the first loop
      // is enumerating it. This also shrinks the caller's own list.
      foreach (KeyValuePair<long, Arch.BaseClasses.NamedObjectBase> kvp in dictObjects)
      {
        idsOfObjects.Remove(kvp.Key);
      }

      // When every requested object is cached, no service call is made at all.
      if (idsOfObjects.Count == 0)
      {
        return dictObjects;
      }

      while (nRetryAttempts < session.MaxNumberOfRetryAttempts)
      {
        try
        {
          if (!session.IsServiceAlive && !session.IsInitializing)
          {
            Arch.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref nRetryAttempts);
            continue;
          }

          // A single LoadMultiple call fetches all of the remaining OIDs at once.
          dictData = Arch.Objects.SessionManager.GetChannel<ContractServBiz.IPrinter>("IPrinter", session).LoadMultiple(idsOfObjects);

          session.IsServiceAlive = true;
          break;
        }
        catch (System.ServiceModel.CommunicationException exception)
        {
          Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exception, session);
        }
        catch (System.Net.Sockets.SocketException communicationExeption)
        {
          Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationExeption, session);
        }
        catch (Exception error)
        {
          API.DoLog("Printer.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, error);
          throw;
        }
      }

      // dictData stays null when the retries run out, and then only the cached proxies are
      // returned.
      if (dictData != null)
      {
        foreach (KeyValuePair<long, ContractDataBiz.Printer> v in dictData)
        {
          // Null entries from the service are skipped, so a missing OID is simply absent from the
          // result.
          if (v.Value != null)
          {
            Printer proxy = new Printer(v.Value, session);
            // Add throws if the service returns an OID that was already filled from the cache.
            // This cannot happen for OIDs removed from the request list above.
            dictObjects.Add(v.Key, proxy);
          }
        }
      }

      return dictObjects;
    }
    #endregion

    #region Load by oid
    /// <summary>
    /// This method updates the current object instance based on the identity given.
    /// </summary>
    /// <param name="nOid">The server unique identifier of this instance.</param>
    private void Load(Int64 nOid)
    {
      int retryAttempts = 0;

      lock (this.LockObject)
      {
        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
            {
              Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
              continue;
            }

            // Loads the data by OID and returns straight from inside the lock once loading
            // succeeds.
            LoadData(this.GetChannel().LoadNi_Long(nOid));

            SessionInstance.IsServiceAlive = true;
            return;
          }
          catch (System.ServiceModel.CommunicationException exception)
          {
            Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException communicationExeption)
          {
            Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
          }
          catch (System.Exception error)
          {
            API.DoLog("Printer.Load(int nOid): Got exception!", Logger.LogLevel.Error, error);
            throw;
          }
        }
      }
    }
    #endregion

    #region Load by path
    /// <summary>
    /// This method updates the current object instance based on the identity given.
    /// </summary>
    /// <param name="strPath">The server unique identifier of this instance.</param>
    private void Load(string strPath)
    {
      int retryAttempts = 0;

      lock (this.LockObject)
      {
        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
            {
              Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
              continue;
            }

            // Same as the OID load, but the object is located by identity path.
            LoadData(this.GetChannel().LoadNi(strPath));

            SessionInstance.IsServiceAlive = true;
            return;
          }
          catch (System.ServiceModel.CommunicationException exception)
          {
            Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException communicationExeption)
          {
            Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
          }
          catch (System.Exception error)
          {
            API.DoLog("Printer.Load(string strPath): Got exception!", Logger.LogLevel.Error, error);
            throw;
          }
        }
      }
    }
    #endregion

    #region LoadData of base data
    /// <summary>
    /// This method loads the data from the base type to this instance.
    /// </summary>
    /// <param name="data">A Contract data type derived from MSpecBase to load this object from.</param>
    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      // A soft cast is used, so data of any other type is ignored silently instead of throwing.
      ContractDataBiz.Printer printerData = data as ContractDataBiz.Printer;

      if (printerData != null)
      {
        LoadData(printerData);
      }
    }
    #endregion

    #region LoadData
    /// <summary>
    /// This method loads the Printer object instance with the given data.
    /// </summary>
    /// <param name="data">The Printer object raw data.</param>
    internal void LoadData(ContractDataBiz.Printer data)
    {
      // The whole load runs under the instance lock. Property setters and readers that take the
      // same lock never see a half-loaded object.
      lock (this.LockObject)
      {
        // The log message is built before the null and resource checks, so a null data argument
        // throws here.
        API.DoLog("Loading Printer with OID: {0}", data.OID_Long);

        // A resource object loads only once. Later reloads and notifications routed through
        // LoadData leave it unchanged.
        if (IsLoaded && IsResourceObject)
        {
          return;
        }

        // IsLoaded stays false for the whole load. If anything below throws, the object remains
        // marked as not loaded.
        this.IsLoaded = false;

        // Stream line actions by mapping object oids
        if (data.OID_Long < 0)
        {
          if (this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
          {
            data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
          }
        }

        // The OID is set before the base load and before the cache entry, so the cache is keyed by
        // the final OID.
        base.SetOid(data.OID_Long);

        // Load base class.
        base.LoadData(data);

        // The proxy is registered in the session cache under its OID, which is how LoadObjects
        // finds it again.
        this.SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);

        _fieldIPAddress = data.IPAddress;
        _fieldPrinterRecipeDownload = data.PrinterRecipeDownload;
        _fieldTraceabilitySystem = data.TraceabilitySystem;
        _fieldRecipeDownload = data.RecipeDownload;
        _fieldIPName = data.IPName;
        _fieldSoftwareVersion = data.SoftwareVersion;


        // The first load builds the collection proxy. Later loads merge into the same instance, so
        // references held by callers stay valid.
        if (_fieldComments == null)
        {
          // For keys of type string it is important to have the right CompareInfo.
          List<bool> comparisons = new List<bool>();
          comparisons.Add(false);

          // Resource objects get a collection with no association ID and no change handlers, so
          // local edits to it are never sent to the server.
          if (IsResourceObject)
          {
            _fieldComments = new Arch.Collections.DictionaryProxy<int, string>(this.SessionInstance, this, false, comparisons);
          }
          else
          {
            _fieldComments = new Arch.Collections.DictionaryProxy<int, string>(this.SessionInstance, this, Types.AssociationId.Printer_m_spComments, false, comparisons);
            // The handlers are attached only once, when the collection is created. Later loads
            // reuse the collection and do not add duplicate subscriptions.
            _fieldComments.DictionaryAdding += OnCommentsAdding;
            _fieldComments.DictionaryRemoving += OnCommentsRemoving;
            _fieldComments.DictionaryClearing += OnCommentsClearing;
          }

          if (data.Comments_CR_Long != null)
          {
            // Each entry is key -> (record OID, text). The record OID is kept so later merges can
            // tell the same record from a replaced one.
            foreach (KeyValuePair<int, KeyValuePair<Int64, string>> kvp in data.Comments_CR_Long)
            {
              _fieldComments.AddInternal(kvp.Key, kvp.Value.Value, kvp.Value.Key);
            }
          }
        }
        else
        {
          if (data.Comments_CR_Long != null)
          {
            // removeList starts with the local keys that must go. Keys still present in the new
            // data are taken out of it in the loop below.
            List<int> removeList = Arch.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldComments, data.Comments_CR_Long);

            foreach (KeyValuePair<int, KeyValuePair<long, string>> item in data.Comments_CR_Long)
            {
              // The same key and the same record OID means the entry is unchanged and is left
              // alone.
              if (_fieldComments.ContainsCollectionRecord(item.Key, item.Value.Key) == true)
              {
                // This proxy already has this item, so we don't add it - instead we setup for no remove.
                continue;
              }

              // The same key with a different record OID means the entry was replaced on the
              // server. The old entry is dropped here, and its key is taken off removeList so the
              // second pass does not delete the new entry. For example, key 3 with record 10
              // locally and record 11 in the data is removed and then re-added with record 11.
              if (_fieldComments.ContainsKey(item.Key) == true)
              {
                _fieldComments.RemoveInternal(item.Key);
                removeList.Remove(item.Key);
              }

              _fieldComments.AddInternal(item.Key, item.Value.Value, item.Value.Key);
            }

            // Removal runs after all additions, so a key that is re-added in the loop above is not
            // lost.
            foreach (int key in removeList)
            {
              _fieldComments.RemoveInternal(key);
            }
          }
          else
          {
            // A null comment collection from the server means no comments, so the local collection
            // is emptied.
            _fieldComments.ClearInternal();
          }
        }




        // ExternalLinks follows the same rule as Comments: build it on the first load and merge on
        // later loads.
        if (_fieldExternalLinks == null)
        {
          if (IsResourceObject)
          {
            // As with Comments, a resource object's list has no association and no handlers.
            _fieldExternalLinks = new Arch.Collections.ListProxy<ExternalLink>(this.SessionInstance, this, false, false);
          }
          else
          {
            _fieldExternalLinks = new Arch.Collections.ListProxy<ExternalLink>(this.SessionInstance, this, Types.AssociationId.Printer_m_spExternalLinks, false, false);
            _fieldExternalLinks.ListAdding += OnExternalLinksAdding;
            _fieldExternalLinks.ListRemoving += OnExternalLinksRemoving;
            _fieldExternalLinks.ListClearing += OnExternalLinksClearing;
            _fieldExternalLinks.ListSwapping += OnExternalLinksSwapping;
            _fieldExternalLinks.ListMoving += OnExternalLinksMoving;
          }

          if (data.ExternalLinks != null)
          {
            foreach (ContractDataBiz.ExternalLink item in data.ExternalLinks)
            {
              // The helper returns an existing proxy for this item if there is one, or creates
              // one, so a link is not wrapped twice.
              ExternalLink itemProxy = Arch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ContractDataBiz.ExternalLink, ExternalLink>(this.SessionInstance, item, _fieldExternalLinks, Types.AssociationId.Printer_m_spExternalLinks, false);
              _fieldExternalLinks.AddInternal(itemProxy, -1);
            }
          }
        }
        else
        {
          if (data.ExternalLinks != null)
          {
            // Existing link proxies are matched to positions in the new data. A matched proxy is
            // reloaded in place instead of being replaced.
            Dictionary<long, ExternalLink> indexesAndObjects = Arch.Collections.CollectionHelper.GetNewIndexesAndObjects(_fieldExternalLinks, data.ExternalLinks);

            List<ExternalLink> newList = new List<ExternalLink>(data.ExternalLinks.Count);

            int index = 0;

            // index counts positions in the server order, so it must advance for every item,
            // matched or not.
            foreach (ContractDataBiz.ExternalLink item in data.ExternalLinks)
            {
              ExternalLink itemProxy = null;

              if (indexesAndObjects.ContainsKey(index))
              {
                // The reused proxy is refreshed with the new item data before it is placed in the
                // new order.
                itemProxy = indexesAndObjects[index] as ExternalLink;
                itemProxy.LoadData(item);
              }
              else
              {
                itemProxy = Arch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ContractDataBiz.ExternalLink, ExternalLink>(this.SessionInstance, item, _fieldExternalLinks, Types.AssociationId.Printer_m_spExternalLinks, false);
              }

              newList.Add(itemProxy);
              index++;
            }

            // SyncInternal brings the list to exactly newList, in the server's order.
            _fieldExternalLinks.SyncInternal(newList);
          }
          else
          {
            // A null link collection from the server means no links, so the local list is emptied.
            _fieldExternalLinks.ClearInternal();
          }
        }
        // Only the type's OID is stored in the coupler. The PrinterType proxy itself is created
        // lazily by the Type getter.
        _fieldTypeId.SetOID(data.Type_Long, this.SessionInstance);
        // The cached type proxy is dropped, so the next Type read resolves the object that matches
        // the new OID.
        _fieldType = null;

        base.UpdateObjectType(Types.ObjectType.Printer);




        // Raise an event to let the decendants know that load is completed.
        OnLoadDataComplete(data);

        // Set last, after every field and collection reflects the new data.
        this.IsLoaded = true;
      }
    }
    #endregion

    #region ReloadInitialize
    /// <summary>
    /// This method reloads this object instance from the data service.
    /// </summary>
    internal override void ReloadInitialize()
    {
      // Unlike Reload, this makes a single call with no alive check and no retry. Any failure,
      // including a communication error, is logged and rethrown.
      try
      {
        lock (this.LockObject)
        {
          ContractDataBiz.Printer data = this.GetChannel().LoadNi_Long(this.OID_Long);
          LoadData(data);
          SessionInstance.IsServiceAlive = true;
        }
      }
      catch (System.Exception error)
      {
        API.DoLog("Printer.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, error);
        throw;
      }
    }
    #endregion

    #region Reload
    /// <summary>
    /// This method reloads this object instance from the data service.
    /// </summary>
    public override void Reload()
    {
      // Reload fetches fresh data by OID and merges it through LoadData. Collection proxies keep
      // their identity.
      int retryAttempts = 0;

      lock (this.LockObject)
      {
        while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
            {
              Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
              continue;
            }

            // For a resource object that is already loaded, the fetch still happens, but LoadData
            // ignores the result.
            ContractDataBiz.Printer data = this.GetChannel().LoadNi_Long(this.OID_Long);
            LoadData(data);
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException exception)
          {
            Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException communicationExeption)
          {
            Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
          }
          catch (System.Exception error)
          {
            API.DoLog("Printer.Reload(): Got exception!", Logger.LogLevel.Error, error);
            throw;
          }
        }
      }
    }
    #endregion

    #region IDeserializationCallback.OnDeserialization
    /// <summary>
    /// This method restores the session and parent relations after deserialization.
    /// </summary>
    /// <param name="sender">The object that initiated the callback.</param>
    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
    {
      // The session is not serialized, so it is taken from the session the deserializer has
      // designated for this purpose.
      SetSessionInstance(Arch.Objects.Session.InitializingSessionForDeserialization);

      // Resource objects are registered as static cache entries keyed by OID, so later lookups
      // reuse the deserialized instance.
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticObject(OID_Long, this);
      }

      // Parent links are restored last, after the session is available.
      SetParentsAfterDeserialization();
    }
    #endregion

    #region DictionaryChanged eventhandler for Comments notifications
    /// <summary>
    /// This method is called when there are additions done to the Comments collection.
    /// </summary>
    /// <param name="sender">The calling method.</param>
    /// <param name="args">This method contains the key and value of the addition.</param>
    /// <returns>The OID of the new KeyValuePair.</returns>
    private Int64 OnCommentsAdding(object sender, Arch.Collections.DictionaryChangeArgs args)
    {
      // -1 is returned if the server call throws before nextOid is assigned. In that case the
      // exception propagates anyway.
      Int64 nextOid = -1;

      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        lock (this.LockObject)
        {
          // The returned server OID becomes the record OID of the new entry. LoadData later
          // compares against it to detect replaced entries.
          nextOid = GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (string)args.Value);
        }
        transactionScope.Commit();
      }

      return nextOid;
    }
    /// <summary>
    /// This method is called when there are removals done to the Comments collection.
    /// </summary>
    /// <param name="sender">The calling method.</param>
    /// <param name="args">This method contains the key of the object that has been removed.</param>
    /// <returns></returns>
    private Int64 OnCommentsRemoving(object sender, Arch.Collections.DictionaryChangeArgs args)
    {
      // Removal and clear produce no new record, so -1 is always returned.
      Int64 nextOid = -1;

      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        lock (this.LockObject)
        {
          // Comments are removed by key, not by record OID.
          GetChannel().CommentsRemove_Long(this.OID_Long, (int)args.Key);
        }
        transactionScope.Commit();
      }

      return nextOid;
    }

    /// <summary>
    /// This method is called when there are clear operations done to the Comments collection.
    /// </summary>
    /// <param name="sender">The calling method.</param>
    /// <param name="args">This method, in this case there isn't any parameters to use.</param>
    /// <returns></returns>
    private Int64 OnCommentsClearing(object sender, Arch.Collections.DictionaryChangeArgs args)
    {
      Int64 nextOid = -1;

      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        lock (this.LockObject)
        {
          GetChannel().CommentsClear_Long(this.OID_Long);
        }
        transactionScope.Commit();
      }

      return nextOid;
    }
    #endregion

    #region ListChanged eventhandler for External Documents
    /// <summary>
    /// This method is called when there are additions done to the External Documents collection.
    /// </summary>
    /// <param name="sender">The calling method.</param>
    /// <param name="args">This method contains the object added to the collection.</param>
    /// <returns>The OID of the new object.</returns>
    private Int64 OnExternalLinksAdding(object sender, Arch.Collections.ListChangeArgs args)
    {
      Int64 nextOid = -1;

      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        // The added link must belong to this printer's session. This is checked before any server
        // call is made.
        ValidateObjectSessionInstances(args.Item);

        lock (this.LockObject)
        {
          // The link is attached by its own OID, so it must already exist as an object with an
          // OID.
          GetChannel().ExternalLinksAdd_Long(this.OID_Long, ((ExternalLink)args.Item).OID_Long);
        }
        transactionScope.Commit();
      }

      return nextOid;
    }
    /// <summary>
    /// This method is called when there are removals done to the External Documents collection.
    /// </summary>
    /// <param name="sender">The calling method.</param>
    /// <param name="args">This method contains the object being removed.</param>
    /// <returns></returns>
    private Int64 OnExternalLinksRemoving(object sender, Arch.Collections.ListChangeArgs args)
    {
      Int64 nextOid = -1;

      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        lock (this.LockObject)
        {
          // The position is looked up in the local list when the handler runs. The server removes
          // by index, so local and server order must match at that moment. An item that is not in
          // the list gives -1.
          GetChannel().ExternalLinksRemove_Long(this.OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
        }
        transactionScope.Commit();
      }

      return nextOid;
    }

    /// <summary>
    /// This method is called when there are clear operations done to the External Documents collection.
    /// </summary>
    /// <param name="sender">The calling method.</param>
    /// <param name="args">This method, in this case there isn't any parameters to use.</param>
    /// <returns></returns>
    private Int64 OnExternalLinksClearing(object sender, Arch.Collections.ListChangeArgs args)
    {
      Int64 nextOid = -1;

      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        lock (this.LockObject)
        {
          GetChannel().ExternalLinksClear_Long(this.OID_Long);
        }
        transactionScope.Commit();
      }

      return nextOid;
    }

    /// <summary>
    /// This method is called when a swap operation is performed on the External Documents collection.
    /// </summary>
    /// <param name="sender">The calling method.</param>
    /// <param name="args">This method contains the 2 collection indexes to swap.</param>
    /// <returns></returns>
    private Int64 OnExternalLinksSwapping(object sender, Arch.Collections.ListChangeArgs args)
    {
      Int64 nextOid = -1;

      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        lock (this.LockObject)
        {
          // Value1 and Value2 are the two positions to exchange. They are forwarded unchecked, and
          // the server enforces their range.
          GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
        }
        transactionScope.Commit();
      }

      return nextOid;
    }

    /// <summary>
    /// This method is called when a move operation is performed on the External Documents collection.
    /// </summary>
    /// <param name="sender">The calling method.</param>
    /// <param name="args">This method contains the from and to collection indexes.</param>
    /// <returns></returns>
    private Int64 OnExternalLinksMoving(object sender, Arch.Collections.ListChangeArgs args)
    {
      Int64 nextOid = -1;

      using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
      {
        lock (this.LockObject)
        {
          // Value1 is the source position and Value2 the target position. The server applies the
          // move.
          GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
        }
        transactionScope.Commit();
      }

      return nextOid;
    }
    #endregion

    #endregion

    #region printer specifics attributes

    #region IPAddress property with get and set
    /// <summary>
    /// This method returns the int32 IPAddress.
    /// </summary>
    [Arch.Attributes.Documentation("For internal use only (VB Developers).  Refer to PutIPAddressString and GetIPAddressString to work with a printer computer's IP address.")]
    [System.ComponentModel.DefaultValue(0)]
    [Arch.Attributes.Model(true)]
    [Arch.Attributes.PropertyStereoType(Arch.Types.PropertyType.Primitive)]
    public int IPAddress
    {
      get
      {
        return _fieldIPAddress;
      }

      set
      {
        // Setting the current value again makes no server call and records no undo step.
        if (_fieldIPAddress.Equals(value))
        {
          return;
        }

        using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
        {
          int retryAttempts = 0;
          lock (this.LockObject)
          {
            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                {
                  Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                  continue;
                }

                // The server is updated first. If that call throws, the undo record and the local
                // field below are left untouched.
                GetChannel().set_IPAddress_Long(this.OID_Long, value);
                // getting and setting _value is a multithreaded area
                RollbackManager.Set(_fieldIPAddress, Types.PropertyId.Printer_IPAddress, this);
                // The local copy changes only after the server has accepted the value.
                _fieldIPAddress = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (System.ServiceModel.CommunicationException exception)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException communicationExeption)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
              }
              catch (System.Exception error)
              {
                API.DoLog("Printer:int IPAddress: Got exception!", Logger.LogLevel.Error, error);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }
    #endregion

    #region Comments property
    /// <summary>
    /// This method returns the Comments ArrayList, or in other words the list of descriptions.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Arch.Attributes.Documentation("Comments")]
    [Arch.Attributes.Model(true)]
    [Arch.Attributes.CollectionType("int", Arch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.Int, Types.PropertyId.CommentCollection_Token1)]
    [Arch.Attributes.CollectionType("string", Arch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.String, Types.PropertyId.CommentCollection_Token2)]
    [Arch.Attributes.PropertyStereoType(Arch.Types.PropertyType.Collection)]
    public Arch.Collections.DictionaryProxy<int, string> Comments
    {
      get
      {
        // The collection is null until the first LoadData. After that it is the same instance for
        // the life of the proxy.
        return _fieldComments;
      }
    }
    #endregion

    #region ExternalLinks property
    /// <summary>
    /// This method returns a list of external documents associated with this printer. This type is a list of Siplace Pro ExternalLink objects, the object instance that defines a external document.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Arch.Attributes.Documentation("Collection which contains references to external documents.")]
    [Arch.Attributes.Model(true)]
    [Arch.Attributes.CollectionType("ExternalLink", Arch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.Object, Types.PropertyId.ExternalLinkCollection_Token1)]
    [Arch.Attributes.PropertyStereoType(Arch.Types.PropertyType.Collection)]
    public Arch.Collections.ListProxy<ExternalLink> ExternalLinks
    {
      get
      {
        return _fieldExternalLinks;
      }
    }
    #endregion

    #region PrinterRecipeDownload property with get and set
    /// <summary>
    /// This method returns a bool indicating if this printer supports RecipeDownload.
    /// </summary>
    [System.ComponentModel.DefaultValue(true)]
    [Arch.Attributes.Documentation("True in case a recipe is downloaded to the printer. False in case the user handles the programming of the printer directly at the device.")]
    [Arch.Attributes.Model(true)]
    [Arch.Attributes.PropertyStereoType(Arch.Types.PropertyType.Primitive)]
    public bool PrinterRecipeDownload
    {
      get
      {
        return _fieldPrinterRecipeDownload;
      }

      set
      {
        // Setting the current value again makes no server call and records no undo step.
        if (_fieldPrinterRecipeDownload.Equals(value))
        {
          return;
        }

        using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
        {
          int retryAttempts = 0;
          lock (this.LockObject)
          {
            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                {
                  Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                  continue;
                }

                // Same order as IPAddress: server first, then the undo record with the old value,
                // then the local field.
                GetChannel().set_PrinterRecipeDownload_Long(this.OID_Long, value);
                // getting and setting _value is a multithreaded area
                RollbackManager.Set(_fieldPrinterRecipeDownload, Types.PropertyId.Printer_PrinterRecipeDownload, this);
                _fieldPrinterRecipeDownload = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (System.ServiceModel.CommunicationException exception)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException communicationExeption)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
              }
              catch (System.Exception error)
              {
                API.DoLog("Printer:bool PrinterRecipeDownload: Got exception!", Logger.LogLevel.Error, error);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }
    #endregion

    #region TraceabilitySystem property with get and set
    /// <summary>
    /// This method returns a bool indicating if this printer generates TracaData.
    /// </summary>    
    [System.ComponentModel.DefaultValue(false)]
    [Arch.Attributes.Documentation("Determines if tracedata will be generated from the printer. Used in conjunction with the trace data activation in the recipe. Is licensed.")]
    [Arch.Attributes.Model(true)]
    [Arch.Attributes.PropertyStereoType(Arch.Types.PropertyType.Primitive)]
    public bool TraceabilitySystem
    {
      get
      {
        return _fieldTraceabilitySystem;
      }

      set
      {
        // Setting the current value again makes no server call and records no undo step.
        if (_fieldTraceabilitySystem.Equals(value))
        {
          return;
        }

        using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
        {
          int retryAttempts = 0;
          lock (this.LockObject)
          {
            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                {
                  Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                  continue;
                }

                // Same order as IPAddress: server first, then the undo record with the old value,
                // then the local field.
                GetChannel().set_TraceabilitySystem_Long(this.OID_Long, value);
                // getting and setting _value is a multithreaded area
                RollbackManager.Set(_fieldTraceabilitySystem, Types.PropertyId.Printer_TraceabilitySystem, this);
                _fieldTraceabilitySystem = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (System.ServiceModel.CommunicationException exception)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException communicationExeption)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
              }
              catch (System.Exception error)
              {
                API.DoLog("Printer:bool TraceabilitySystem: Got exception!", Logger.LogLevel.Error, error);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }
    #endregion

    #region RecipeDownload property with get
    /// <summary>
    /// This method returns a bool indicating if this printer supports RecipeDownload.
    /// </summary>
    [System.ComponentModel.DefaultValue(true)]
    [Arch.Attributes.Documentation("True in case a recipe is downloaded to the printer. False in case the user handles the programming of the printer directly at the device.")]
    [Arch.Attributes.Model(true)]
    [Arch.Attributes.PropertyStereoType(Arch.Types.PropertyType.Primitive)]
    public bool RecipeDownload
    {
      get
      {
        // There is no setter. The value changes only through LoadData or an update notification
        // for Printer_RecipeDownload.
        return _fieldRecipeDownload;
      }
    }
    #endregion

    #region IPAddressString property with get and set
    /// <summary>
    /// This method returns the IPAddressString (Eg. "0.0.0.0" in ".Net" format) for easy manipulation.
    /// </summary>
    [Arch.Attributes.RangeValue(15)]
    [System.ComponentModel.DefaultValue("255.255.255.255")]
    [Arch.Attributes.Documentation("Specify the IP Address string")]
    [Arch.Attributes.Model(false)]
    public string IPAddressString
    {
      get
      {
        // The string is not cached. Every read is a server round trip, and null is returned when
        // there is no session or the retries run out.
        string ipAddress = null;
        int retryAttempts = 0;

        // Without a session there is no channel, so null is returned instead of throwing.
        if (SessionInstance != null)
        {
          lock (this.LockObject)
          {
            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                {
                  Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                  continue;
                }

                ipAddress = GetChannel().get_IPAddressString_Long(this.OID_Long);
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (System.ServiceModel.CommunicationException exception)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException communicationExeption)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
              }
              catch (System.Exception error)
              {
                API.DoLog("Printer:string IPAddressString: Got exception!", Logger.LogLevel.Error, error);
                throw;
              }
            }
          }
        }

        return ipAddress;
      }

      set
      {
        // There is no equality check, no undo record and no local field. _fieldIPAddress changes
        // only later, through an update notification or a reload.
        using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
        {
          int retryAttempts = 0;
          lock (this.LockObject)
          {
            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                {
                  Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                  continue;
                }

                GetChannel().set_IPAddressString_Long(this.OID_Long, value);
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (System.ServiceModel.CommunicationException exception)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException communicationExeption)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
              }
              catch (System.Exception error)
              {
                API.DoLog("Printer:string IPAddressString: Got exception!", Logger.LogLevel.Error, error);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }
    #endregion

    #region IPName property with get and set

    /// <summary>
    /// This method returns the IPName string of the printer computer.
    /// </summary>
    [Arch.Attributes.RangeValue(50)]
    [System.ComponentModel.DefaultValue("")]
    [Arch.Attributes.Documentation("Printer computer or 'Host' name.")]
    [Arch.Attributes.Model(true)]
    [Arch.Attributes.PropertyStereoType(Arch.Types.PropertyType.Primitive)]
    public string IPName
    {
      get
      {
        return _fieldIPName;
      }

      set
      {
        // Setting the current value again makes no server call and records no undo step.
        if (_fieldIPName.Equals(value))
        {
          return;
        }

        using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
        {
          int retryAttempts = 0;
          lock (this.LockObject)
          {
            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                {
                  Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                  continue;
                }

                // Same order as IPAddress: server first, then the undo record with the old value,
                // then the local field.
                GetChannel().set_IPName_Long(this.OID_Long, value);
                RollbackManager.Set(_fieldIPName, Types.PropertyId.Printer_IPName, this);
                _fieldIPName = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (System.ServiceModel.CommunicationException exception)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException communicationExeption)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
              }
              catch (System.Exception error)
              {
                API.DoLog("Printer:string IPName: Got exception!", Logger.LogLevel.Error, error);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }
    #endregion

    #region SoftwareVersions property with get
    /// <summary>
    /// The method returns a collection of available software version which can be installed on a printer (PrinterType).
    /// </summary>
    [Arch.Attributes.Documentation("Returns a string Array of the available Software Versions for this Printer (Type)")]
    [Arch.Attributes.Model(false)]
    public ArrayList SoftwareVersions
    {
      get
      {
        // The list is not cached. It is fetched from the server on every read, and is null when
        // there is no session or the retries run out.
        ArrayList result = null;
        int retryAttempts = 0;

        if (SessionInstance != null)
        {
          lock (this.LockObject)
          {
            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                {
                  Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                  continue;
                }

                result = GetChannel().get_SoftwareVersions_Long(this.OID_Long);
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (System.ServiceModel.CommunicationException exception)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException communicationExeption)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
              }
              catch (System.Exception error)
              {
                API.DoLog("Printer:System.Collections.ArrayList SoftwareVersions: Got exception!", Logger.LogLevel.Error, error);
                throw;
              }
            }
          }
        }

        return result;
      }
    }
    #endregion

    #region SoftwareVersion property with get and set

    /// <summary>
    /// This method returns a string identifying the version of software installed on the printer.
    /// </summary>
    [Arch.Attributes.RangeValue(50)]
    [System.ComponentModel.DefaultValue("")]
    [Arch.Attributes.Documentation("Software version which is installed on the printer.")]
    [Arch.Attributes.Model(true)]
    public string SoftwareVersion
    {
      get
      {
        return _fieldSoftwareVersion;
      }

      set
      {
        // Setting the current value again makes no server call and records no undo step.
        if (_fieldSoftwareVersion.Equals(value))
        {
          return;
        }

        using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
        {
          int retryAttempts = 0;
          lock (this.LockObject)
          {
            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                {
                  Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                  continue;
                }

                // Same order as IPAddress: server first, then the undo record with the old value,
                // then the local field.
                GetChannel().set_SoftwareVersion_Long(this.OID_Long, value);
                RollbackManager.Set(_fieldSoftwareVersion, Types.PropertyId.Printer_SoftwareVersion, this);
                _fieldSoftwareVersion = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (System.ServiceModel.CommunicationException exception)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException communicationExeption)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
              }
              catch (System.Exception error)
              {
                API.DoLog("Printer:string SoftwareVersion: Got exception!", Logger.LogLevel.Error, error);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }
    #endregion

    #region Type property with get and set
    /// <summary>
    /// This method returns the Coupler to the PrinterType.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.ComponentModel.DefaultValue(null)]
    [Arch.Attributes.Documentation("Coupler containing the current (live) PrinterType object")]
    [Arch.Attributes.Model(true)]
    [Arch.Attributes.PropertyStereoType(Arch.Types.PropertyType.Coupler)]
    [Arch.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
    public PrinterType Type
    {
      get
      {
        try
        {
          // The PrinterType proxy is resolved on the first read after the coupler holds an OID.
          // Later reads return the stored instance.
          if (_fieldType == null && _fieldTypeId.IsLoaded == true)
          {
            _fieldType = Arch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterType>(SessionInstance, _fieldTypeId);
          }

          return _fieldType;
        }
        catch (Exception error)
        {
          API.DoLog("Printer:ProxyBiz.PrinterType Type: Got exception!", Logger.LogLevel.Error, error);
          throw;
        }
      }

      set
      {
        // Assigning the same type again, or null while no type is set, makes no server call.
        if ((_fieldType != null && _fieldType.Equals(value)) || (_fieldTypeId.IsLoaded == false && value == null))
        {
          return;
        }

        // The new type must belong to this printer's session. This check runs before the once-only
        // check.
        ValidateObjectSessionInstances(value);

        // Reading Type here may resolve the coupler first. Once a type is set, any other
        // assignment, including null, throws.
        if (Type != null)
        {
          throw new System.ArgumentException("Attempting to re-initialize object type [Printer] error. This type of object can only be initialized once.");
        }

        using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
        {
          int retryAttempts = 0;
          lock (this.LockObject)
          {
            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                {
                  Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                  continue;
                }

                if (value != null)
                {
                  // The reference is set on the server by OID. The coupler is then updated, so
                  // FindServerObject and undo see the same OID.
                  GetChannel().set_TypeRef_Long(this.OID_Long, value.OID_Long);
                  _fieldTypeId.SetOID(value.OID_Long, this.SessionInstance);
                  // The undo record stores the previous PrinterType instance, not its OID. The
                  // Undo method rebuilds the coupler from it.
                  RollbackManager.Set(_fieldType, Types.PropertyId.Printer_TypeRef, this);
                  _fieldType = value;
                }
                else
                {
                  // Clearing goes through set_Type_Long with null, and the coupler is reset to OID
                  // 0.
                  GetChannel().set_Type_Long(this.OID_Long, null);
                  _fieldTypeId.SetOID(0, this.SessionInstance);
                  RollbackManager.Set(_fieldType, Types.PropertyId.Printer_TypeRef, this);
                  _fieldType = null;
                }
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (System.ServiceModel.CommunicationException exception)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException communicationExeption)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
              }
              catch (System.Exception error)
              {
                API.DoLog("Printer:ProxyBiz.PrinterType Type: Got exception!", Logger.LogLevel.Error, error);
                throw;
              }
            }
          }
          transactionScope.Commit();
        }
      }
    }
    #endregion
    #endregion

    #region printer specific Methods

    #region GetIPAddressString
    /// <summary>
    /// This method returns the IPAddressString (Eg. "0.0.0.0" in ".Net" format) for easy manipulation.
    /// </summary>
    /// <returns>The IP address.</returns>
    public string GetIPAddressString()
    {
      try
      {
        // The outer try logs and rethrows anything the inner catches let through, including errors
        // that are not communication errors.
        string strIPAddressString = null;
        int retryAttempts = 0;

        lock (this.LockObject)
        {
          while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
              {
                Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                continue;
              }

              // Returns the address text from the server. Returns null if the retries run out.
              strIPAddressString = GetChannel().GetIPAddressString_Long(this.OID_Long);

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException exception)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException communicationExeption)
            {
              Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
            }
          }
        }

        return strIPAddressString;
      }
      catch (Exception error)
      {
        API.DoLog("Printer.GetIPAddressString(): Got exception!", Logger.LogLevel.Error, error);
        throw;
      }
    }
    #endregion

    #region PutIPAddressString
    /// <summary>
    /// This method stores a "0.0.0.0" formatted IPAddress.
    /// </summary>
    /// <param name="newVal">The iPAddressString to set.</param>
    public void PutIPAddressString(string newVal)
    {
      try
      {
        // A local copy of the argument is what gets sent inside the retry loop.
        string localStr = newVal;

        using (Arch.Objects.TransactionScope transactionScope = new Arch.Objects.TransactionScope(this.SessionInstance))
        {
          int retryAttempts = 0;

          lock (this.LockObject)
          {
            while (retryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                {
                  Arch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryAttempts);
                  continue;
                }

                GetChannel().PutIPAddressString_Long(this.OID_Long, localStr);

                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (System.ServiceModel.CommunicationException exception)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
              }
              catch (System.Net.Sockets.SocketException communicationExeption)
              {
                Arch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, communicationExeption, SessionInstance);
              }
            }
          }
          transactionScope.Commit();
        }

        // The rule hook runs only after the transaction has been committed. An exception from it
        // does not undo the stored address.
        OnPutIPAddressStringBusinessRuleCheck(newVal);
      }
      catch (Exception error)
      {
        API.DoLog("Printer.PutIPAddressString(): Got exception!", Logger.LogLevel.Error, error);
        throw;
      }
    }
    #endregion

    #region OnPutIPAddressStringBusinessRuleCheck
    /// <summary>
    /// This method is the hook for business rule checks after an IP address string was stored.
    /// </summary>
    /// <param name="newVal">The IP address string that was stored.</param>
    private void OnPutIPAddressStringBusinessRuleCheck(string newVal)
    {
    }
    #endregion

    #region GetChannel (private)
    /// <summary>
    /// This method returns a channel to the data service for this type.
    /// </summary>
    /// <returns>A channel connected to the data service.</returns>
    private ContractServBiz.IPrinter GetChannel()
    {
      // Each call asks the session manager for the IPrinter channel of this proxy's session.
      return Arch.Objects.SessionManager.GetChannel<ContractServBiz.IPrinter>("IPrinter", this.SessionInstance);
    }
    #endregion

    #region IProxy.GetProxy
    /// <summary>
    /// This method returns the client proxy of the server object.
    /// </summary>
    /// <returns>The client proxy of server object.</returns>
    object Arch.Interfaces.IProxy.GetProxy()
    {
      // The proxy requested through the interface is the service channel, not this object.
      return GetChannel();
    }
    #endregion

    #region ProcessCreateNotification
    /// <summary>
    /// Processes a create notification sent from client. This method will invoke an object instance creation,
    /// it may be either when it is a collection wiith pair of values, or when using AssociationType custom methods.
    /// </summary>
    /// <param name="notificationCreate">This object instance contains the data send to the server.</param>
    internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
      // The association ID routes the notification to the collection that owns the new sub-object.
      // Any other ID goes to the custom hook.
      switch ((Types.AssociationId)notificationCreate.AID_Int)
      {
          // If modifying this switch, do not forget to update both CreateSubObject methods !!!
        case Types.AssociationId.Printer_m_spComments:
          // _fieldComments is null before the first LoadData, so a notification for an unloaded
          // printer would throw here.
          _fieldComments.ProcessCreateNotification(notificationCreate);
          break;


        case Types.AssociationId.Printer_m_spExternalLinks:
          _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
          break;

        default:
          OnCustomProcessCreateNotification(notificationCreate);
          break;
      }
    }
    #endregion

    #region ProcessDeleteNotification
    /// <summary>
    /// This method processess a Delete notification (not Invalidate eg. removing only one child object instance in the object tree.)
    /// </summary>
    /// <param name="nDeleteSubObjectOid">The OID of the object to invalidate.</param>
    /// <returns>True if the object to invalidate was found.</returns>
    internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
    {
      // Comments are checked first and the first collection that claims the OID wins. The custom
      // hook is asked only when neither collection does.
      if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true)
      {
        return true;
      }

      if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) == true)
      {
        return true;
      }

      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }
    #endregion

    #region ProcessUpdateNotification
    /// <summary>
    /// This method processes a Update notification. Updates any internal object instances as these may have changed between sessions.
    /// </summary>
    /// <param name="notificationUpdate">This class instance contains the data for the update.</param>
    internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
      // Each packet carries one property change. Packets are applied in the order they arrive.
      foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket up in notificationUpdate.Packets)
      {
        int version = up.Version;

        switch ((Types.PropertyId)up.PropertyId_Int)
        {
          // The unboxing casts need the exact boxed type. An int property sent as a boxed long,
          // for example, throws InvalidCastException.
          case Types.PropertyId.Printer_IPAddress: SetVersionAndUpdate(Types.PropertyId.Printer_IPAddress, version, ref _fieldIPAddress, (Int32)up.NewValue); break;
          case Types.PropertyId.Printer_PrinterRecipeDownload: SetVersionAndUpdate(Types.PropertyId.Printer_PrinterRecipeDownload, version, ref _fieldPrinterRecipeDownload, (bool)up.NewValue); break;
          case Types.PropertyId.Printer_TraceabilitySystem: SetVersionAndUpdate(Types.PropertyId.Printer_TraceabilitySystem, version, ref _fieldTraceabilitySystem, (bool)up.NewValue); break;
          case Types.PropertyId.Printer_RecipeDownload: SetVersionAndUpdate(Types.PropertyId.Printer_RecipeDownload, version, ref _fieldRecipeDownload, (bool)up.NewValue); break;
          case Types.PropertyId.Printer_IPName: SetVersionAndUpdate(Types.PropertyId.Printer_IPName, version, ref _fieldIPName, (String)up.NewValue); break;
          case Types.PropertyId.Printer_SoftwareVersion: SetVersionAndUpdate(Types.PropertyId.Printer_SoftwareVersion, version, ref _fieldSoftwareVersion, (String)up.NewValue); break;
          // The type reference arrives as an OID. The helper updates both the coupler and the
          // cached PrinterType proxy.
          case Types.PropertyId.Printer_TypeRef: SetVersionAndUpdateReference<PrinterType>(Types.PropertyId.Printer_TypeRef, version, ref _fieldType, _fieldTypeId, (Int64)up.NewValue); break;
            


          default:
            // Any property not listed above is passed to the custom hook, so new properties must
            // be added to this switch or handled there.
            OnCustomProcessUpdateNotification(up);
            break;
        }
      }
    }
    #endregion
    #endregion

    #region proxy methods

    #region FindObject (proxy method)
    /// <summary>
    /// This method tries to find the object instance in this server object hierarchy.
    /// </summary>
    /// <param name="nOid">The server unique identifier to find.</param>
    /// <returns>The object proxy of interface IObject if object is found or null in case not found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Arch.Interfaces.IObject FindObject(int nOid)
    {
      // The int overload only widens the OID and forwards it to the long overload.
      return FindObject((long)nOid);
    }

    /// <summary>
    /// This method tries to find the object instance in this server object hierarchy.
    /// </summary>
    /// <param name="nOid">The server unique identifier to find.</param>
    /// <returns>The object proxy of interface IObject if object is found or null in case not found.</returns>
    public override Arch.Interfaces.IObject FindObject(Int64 nOid)
    {
      Arch.Interfaces.IObject result = null;

      // The start message is logged only when debug is enabled. The result message in finally is
      // always logged.
      if (Logger.IsDebugEnabled)
      {
        API.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
      }

      try
      {
        result = InternalFindObject(nOid);
        return result;
      }
      catch (Exception error)
      {
        API.DoLog("Printer.FindObject(): Got exception!", Logger.LogLevel.Error, error);
        throw;
      }
      finally
      {
        // The finally block runs after both a return and an exception. After an exception, result
        // is still null and "did not find" is logged.
        if (result != null)
        {
          API.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name, this.ToString());
        }
        else
        {
          API.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
        }
      }
    }
    #endregion
    #region FindObjectDeep (proxy method)
    /// <summary>
    /// This method tries to find the object instance in this server object hierarchy (done iteratively).
    /// </summary>
    /// <param name="nOid">The server unique identifier to find.</param>
    /// <returns>IObject if object is found, or null in case not found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Arch.Interfaces.IObject FindObjectDeep(int nOid)
    {
      return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// This method tries to find the object instance in this server object hierarchy (done iteratively).
    /// </summary>
    /// <param name="nOid">The server unique identifier to find.</param>
    /// <returns>IObject if object is found, or null in case not found.</returns>
    public override Arch.Interfaces.IObject FindObjectDeep(Int64 nOid)
    {
      Arch.Interfaces.IObject result = null;

      if (Logger.IsDebugEnabled)
      {
        API.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
      }

      try
      {
        result = InternalFindObjectDeep(nOid);
        return result;
      }
      catch (Exception error)
      {
        API.DoLog("Printer.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, error);
        throw;
      }
      finally
      {
        if (result != null)
        {
          API.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, this.ToString());
        }
        else
        {
          API.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
        }
      }
    }
    #endregion

    #region GetChildServerObjects (proxy)
    /// <summary>
    /// This method returns all server objects.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">indicating wether or not only loaded objects should be included.</param>
    /// <param name="nHierarchyLevel">The hierarchy level to get (n=1 only this ServerObject, n>1 infinit).</param>
    /// <param name="dictServerObjects">Dictionary reference of <OID, IServerObject> pairs.</param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Arch.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
      // This check sits outside the try so that the finally block, which reads
      // dictServerObjects.Count, never sees null.
      if (dictServerObjects == null)
        throw new ArgumentNullException("dictServerObjects");

      if (Logger.IsDebugEnabled)
      {
        API.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
      }

      try
      {
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception error)
      {
        API.DoLog("Printer.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, error);
        throw;
      }
      finally
      {
        API.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
      }
    }
    #endregion

    #region GetChildSubObjects (proxy)
    /// <summary>
    /// This method returns all sub objects (objects owned inthis type).
    /// </summary>
    /// <param name="childObjects">A list of loaded SubObjects that are children off this object.</param>
    public override void GetChildSubObjects(List<Arch.Interfaces.IObject> childObjects)
    {
      // A null list is rejected before anything is added.
      if (childObjects == null)
      {
        throw new System.ArgumentNullException("childObjects");
      }

      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception error)
      {
        API.DoLog("Printer.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, error);
        throw;
      }
    }
    #endregion

    #region FindServerObject (proxy method)
    /// <summary>
    /// This method returns the object instance in this type's object hierarchy.
    /// </summary>
    /// <param name="nServerObjectId">The object id to be searched for.</param>
    /// <returns>A server object with the OID or null if not found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Arch.Interfaces.IObject FindServerObject(int nServerObjectId)
    {
      return FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// This method returns the object instance in this type's object hierarchy.
    /// </summary>
    /// <param name="nServerObjectId">The object id to be searched for.</param>
    /// <returns>A server object with the OID or null if not found.</returns>
    public override Arch.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
    {
      Arch.Interfaces.IObject result = null;

      if (Logger.IsDebugEnabled)
      {
        API.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
      }

      try
      {
        result = InternalFindServerObject(nServerObjectId);
        return result;
      }
      catch (Exception error)
      {
        API.DoLog("Printer.FindServerObject(): Got exception!", Logger.LogLevel.Error, error);
        throw;
      }
      finally
      {
        if (result != null)
        {
          API.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, this.ToString());
        }
        else
        {
          API.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
        }
      }
    }
    #endregion

    #region IsReferencedInHierarchy (proxy method)
    /// <summary>
    /// This method searches for any object having the given oid in any part of the hierarchy.
    /// </summary>
    /// <param name="nOid">The oid to be searched for.</param>
    /// <returns>True if any object in the hierarchy has the given oid.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      return IsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// This method searches for any object having the given oid in any part of the hierarchy.
    /// </summary>
    /// <param name="nOid">The oid to be searched for.</param>
    /// <returns>True if any object in the hierarchy has the given oid.</returns>
    public override bool IsReferencedInHierarchy(Int64 nOid)
    {
      bool result = false;

      if (Logger.IsDebugEnabled)
      {
        API.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
      }

      try
      {
        result = InternalIsReferencedInHierarchy(nOid);
        return result;
      }
      catch (Exception error)
      {
        API.DoLog("Printer.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, error);
        throw;
      }
      finally
      {
        API.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.ToString());
      }
    }
    #endregion

    #region IUndo.Undo
    /// <summary>
    /// This method is used to undo a change on an internal value.
    /// </summary>
    /// <param name="operation">This class instance contains the data for the undo.</param>
    void Arch.Interfaces.IUndo.Undo(Arch.Rollback.UndoOperation operation)
    {
      // Only the first property of the operation is undone. Each undo record holds one property
      // change.
      Arch.Rollback.UndoProperty u = operation[0];
      Types.PropertyId prop = u.Id;
      object value = u.Value;

      switch (prop)
      {
        // Each case swaps the current field with the stored value and writes the current one back
        // into u.Value. Applying the operation again therefore redoes the change. The casts unbox,
        // so the stored value must have the exact field type.
        case Types.PropertyId.Printer_IPAddress: API.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + prop.ToString() + "] Value ] [" + _fieldIPAddress.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo"); object p_fieldIPAddress = _fieldIPAddress; _fieldIPAddress = ((Int32)(value)); value = p_fieldIPAddress; break;
        case Types.PropertyId.Printer_PrinterRecipeDownload: API.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + prop.ToString() + "] Value ] [" + _fieldPrinterRecipeDownload.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo"); object p_fieldPrinterRecipeDownload = _fieldPrinterRecipeDownload; _fieldPrinterRecipeDownload = ((bool)(value)); value = p_fieldPrinterRecipeDownload; break;
        case Types.PropertyId.Printer_TraceabilitySystem: API.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + prop.ToString() + "] Value ] [" + _fieldTraceabilitySystem.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo"); object p_fieldTraceabilitySystem = _fieldTraceabilitySystem; _fieldTraceabilitySystem = ((bool)(value)); value = p_fieldTraceabilitySystem; break;
        case Types.PropertyId.Printer_IPName: API.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + prop.ToString() + "] Value ] [" + _fieldIPName + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo"); String p_fieldIPName = _fieldIPName; _fieldIPName = ((String)(value)); value = p_fieldIPName; break;
        case Types.PropertyId.Printer_SoftwareVersion: API.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + prop.ToString() + "] Value ] [" + _fieldSoftwareVersion + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo"); String p_fieldSoftwareVersion = _fieldSoftwareVersion; _fieldSoftwareVersion = ((String)(value)); value = p_fieldSoftwareVersion; break;
        // Restoring the type also rebuilds the coupler from the restored instance, with OID 0 for
        // null, so the coupler and the cached proxy stay consistent.
        case Types.PropertyId.Printer_TypeRef: API.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + prop.ToString() + "] Value ] [" + _fieldType?.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo"); PrinterType p_fieldType = _fieldType; _fieldType = ((PrinterType)(value)); if (_fieldType != null) { _fieldTypeId.SetOID(_fieldType.OID_Long, this.SessionInstance); } else { _fieldTypeId.SetOID(0, this.SessionInstance); } value = p_fieldType; break;

        default:
          // Properties not listed, including IPAddressString, go to the custom undo hook, which
          // returns the value to store for redo.
          value = OnCustomUndo(prop, value);
          break;
      }

      // The swapped-out value is written back, so the same record can be replayed in the other
      // direction.
      u.Value = value;
    }
    #endregion
    #endregion

    #region internal find implementation

    #region InternalFindObject
    /// <summary>
    /// This method tries to find the object instance in this server object hierarchy.
    /// </summary>
    /// <param name="nOid">The server unique identifier to find.</param>
    /// <returns>The object proxy of interface IObject if object is found or null in case not found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Arch.Interfaces.IObject InternalFindObject(int nOid)
    {
      return InternalFindObject((long)nOid);
    }

    /// <summary>
    /// This method tries to find the object instance in this server object hierarchy.
    /// </summary>
    /// <param name="nOid">The server unique identifier to find.</param>
    /// <returns>The object proxy of interface IObject if object is found or null in case not found.</returns>
    public override Arch.Interfaces.IObject InternalFindObject(Int64 nOid)
    {
      try
      {
        // A match on the printer's own OID returns this object. Otherwise only sub-objects are
        // searched, and the type reference is not followed.
        if (this.OID_Long == nOid)
        {
          return this;
        }

        return InternalFindSubObject(nOid);
      }
      catch (Exception error)
      {
        API.DoLog("Printer.InternalFindObject(): Got exception!", Logger.LogLevel.Error, error);
        throw;
      }
    }
    #endregion

    #region InternalFindObjectDeep
    /// <summary>
    /// This method finds an object instance in the object tree (done iteratively).
    /// </summary>
    /// <param name="nOid">IOID of the instance to find.</param>
    /// <returns>An instance with the OID nOid in the object tree, null if not found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Arch.Interfaces.IObject InternalFindObjectDeep(int nOid)
    {
      return InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// This method finds an object instance in the object tree (done iteratively).
    /// </summary>
    /// <param name="nOid">IOID of the instance to find.</param>
    /// <returns>An instance with the OID nOid in the object tree, null if not found.</returns>
    public override Arch.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
    {
      try
      {
        Arch.Interfaces.IObject result = null;
        if (this.OID_Long == nOid)
          return this;

        // The search order is comments, then links, then the type, then the custom hook. The first
        // match wins.
        if (_fieldComments != null)
        {
          if (_fieldComments.OID_Long == nOid)
            return _fieldComments;

          result = (_fieldComments as Arch.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
          if (result != null)
            return result;
        }
        if (_fieldExternalLinks != null)
        {
          if (_fieldExternalLinks.OID_Long == nOid)
            return _fieldExternalLinks;

          result = (_fieldExternalLinks as Arch.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
          if (result != null)
            return result;
        }
        // The deep search resolves the type proxy as a side effect, which can create the
        // PrinterType proxy just to search inside it.
        if (_fieldType == null && _fieldTypeId.IsLoaded == true)
        {
          _fieldType = Arch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterType>(SessionInstance, _fieldTypeId);
        }
        if (_fieldType != null)
        {
          if (_fieldType.OID_Long == nOid)
            return _fieldType;

          result = (_fieldType as Arch.Interfaces.InternalIObject).InternalFindObjectDeep(nOid);
          if (result != null)
            return result;
        }
        result = OnInternalFindObjectDeep(nOid);
        return result;
      }
      catch (Exception error)
      {
        API.DoLog("Printer.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, error);
        throw;
      }
    }
    #endregion

    #region InternalFindServerObject
    /// <summary>
    /// This method returns the object instance in this type's object hierarchy.
    /// </summary>
    /// <param name="nServerObjectId">The object id to be searched for.</param>
    /// <returns>A server object with the OID or null if not found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Arch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
    {
      return InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// This method returns the object instance in this type's object hierarchy.
    /// </summary>
    /// <param name="nServerObjectId">The object id to be searched for.</param>
    /// <returns>A server object with the OID or null if not found.</returns>
    public override Arch.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
    {
      try
      {
        Arch.Interfaces.IObject result = null;
        if (this.OID_Long == nServerObjectId)
          return this;

        if (_fieldComments != null)
        {
          result = (_fieldComments as Arch.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);

          if (result != null)
            return result;
        }
        if (_fieldExternalLinks != null)
        {
          result = (_fieldExternalLinks as Arch.Interfaces.InternalIObject).InternalFindServerObject(nServerObjectId);

          if (result != null)
            return result;
        }
        // The type is matched by the OID held in the coupler, so its proxy is created only when
        // that OID is the one searched for.
        if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
        {
          if (_fieldType == null)
          {
            _fieldType = Arch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterType>(SessionInstance, _fieldTypeId);
          }
          API.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
          return _fieldType;
        }
        result = OnInternalFindServerObject(nServerObjectId);
        return result;
      }
      catch (Exception error)
      {
        API.DoLog("Printer.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, error);
        throw;
      }
    }
    #endregion

    #region InternalGetChildServerObjects
    /// <summary>
    /// This method returns all server objects in the object hierarchy.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">A flag indicating wether or not only loaded objects should be included.</param>
    /// <param name="nHierarchyLevel">The hierarchy level to get to (0 = out of specification, 1 = only this ServerObject, >1 unlimited).</param>
    /// <param name="dictServerObjects">Dictionary reference to <OID, IServerObject> pairs.</param>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Arch.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // The level is raised once here, before any collection is visited, so both collections
        // receive the same deeper level.
        nHierarchyLevel++;

        // internal get on all sub-elements.
        if (_fieldComments != null && _fieldComments.IsResourceObject == false)
        {
          (_fieldComments as Arch.Interfaces.InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (_fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject == false)
        {
          (_fieldExternalLinks as Arch.Interfaces.InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception error)
      {
        API.DoLog("Printer.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, error);
        throw;
      }
    }
    #endregion

    #region InternalGetChildSubObjects
    /// <summary>
    /// This method returns all sub objects (objects owned in this type).
    /// </summary>
    /// <param name="childObjects">A list of loaded SubObjects that are children off this object instance.</param>
    public override void InternalGetChildSubObjects(List<Arch.Interfaces.IObject> childObjects)
    {
      try
      {
        // Only collections that belong to this printer are walked. Named and resource collections
        // are skipped.
        if (_fieldComments != null && _fieldComments.IsResourceObject == false && _fieldComments.IsNamedObject == false)
        {
          (_fieldComments as Arch.Interfaces.InternalIObject).InternalGetChildSubObjects(childObjects);
        }
        if (_fieldExternalLinks != null && _fieldExternalLinks.IsResourceObject == false && _fieldExternalLinks.IsNamedObject == false)
        {
          (_fieldExternalLinks as Arch.Interfaces.InternalIObject).InternalGetChildSubObjects(childObjects);
        }

        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception error)
      {
        API.DoLog("Printer.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, error);
        throw;
      }
    }
    #endregion

    #region InternalIsReferencedInHierarchy
    /// <summary>
    /// This method internallyy searches oid recursively.
    /// </summary>
    /// <param name="nOid">The oid to be searched for.</param>
    /// <returns>True if any object in the hierarchy has the oid.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return InternalIsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// This method internallyy searches oid recursively.
    /// </summary>
    /// <param name="nOid">The oid to be searched for.</param>
    /// <returns>True if any object in the hierarchy has the oid.</returns>
    public override bool InternalIsReferencedInHierarchy(Int64 nOid)
    {
      try
      {
        if (this.OID_Long == nOid)
        {
          return true;
        }

        if (_fieldComments != null)
        {
          if (_fieldComments.OID_Long == nOid)
          {
            return true;
          }

          if ((_fieldComments as Arch.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
          {
            return true;
          }
        }
        if (_fieldExternalLinks != null)
        {
          if (_fieldExternalLinks.OID_Long == nOid)
          {
            return true;
          }

          if ((_fieldExternalLinks as Arch.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
          {
            return true;
          }
        }
        // Unlike the deep find, the type is checked only if it has already been resolved. An
        // unresolved coupler is not loaded here.
        if (_fieldType != null)
        {
          if (_fieldType.OID_Long == nOid)
          {
            return true;
          }

          if ((_fieldType as Arch.Interfaces.InternalIObject).InternalIsReferencedInHierarchy(nOid) == true)
          {
            return true;
          }
        }

        // The custom hook decides when nothing in the standard members matched.
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception error)
      {
        API.DoLog("Printer.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, error);
        throw;
      }
    }
    #endregion

    #endregion
  }
  #endregion
}
