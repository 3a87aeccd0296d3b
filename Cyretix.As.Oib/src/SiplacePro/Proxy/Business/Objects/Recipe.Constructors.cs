/*
 * Builds Recipe proxy objects that mirror a recipe on the server, and resolves the boards, grid
 * boards and placement lists that a recipe links to. Each public constructor asks the service
 * channel to create a new recipe, either in a given folder or in the session's temporary folder
 * for recipes, optionally with a name and user text, and passes the returned data contract to
 * LoadData. The internal constructors load an existing recipe by id, by path or from a data
 * contract instead. Creation runs inside a log context scope, a transaction scope and LockObject,
 * and retries communication and socket errors up to the session's retry limit.
 * GetRecipeLinkReference looks up linked sub-objects in the session object cache and reloads
 * children under the same lock on a miss; OnLoadDataComplete clears the child dictionaries that
 * this lookup reads, and the deserialization callback binds the object to a session before
 * registering it in the cache.
 */
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.ServiceModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  public sealed partial class Recipe : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Interfaces.IReferableNamedObject, IDeserializationCallback
  {
    /// <summary>
    /// Resolves a linked sub-object of type T by its id in up to three cache lookups: first
    /// directly, then after loading the boards of BoardElements and Board2Elements and the grid
    /// boards of WaferLevelPackageBoardElements with their placement lists, then after reloading
    /// children whose stored time is more than two minutes old. bBoard picks which children the
    /// last step reloads: boards and grid boards when true, placement lists when false. Returns
    /// null when the id is 0 or every lookup misses.
    /// </summary>
    internal T GetRecipeLinkReference<T>(long nRefOid, bool bBoard)
      where T : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase
    {
      // An id of 0 returns null at once, before any logging or timing, so it never produces the
      // not-found warning at the end.
      if (nRefOid == 0) return null;   //link does not exist

      Logger.DoLog("GetRecipeLinkReference<{2}>({0}, {1}) started for recipe {3}", nRefOid, bBoard, typeof(T).Name, this);
      // Every elapsed time logged below is read from this trace, so it covers all load and reload
      // steps of this call.
      PerformanceTrace trace = new PerformanceTrace(true);

      // A cache hit here skips the lock and all loading, and goes straight to the final log entry.
      T retVal = this.SessionInstance.ObjectCache.GetSubObject<T>(nRefOid, false);
      if (retVal == null)
      {
        // Reload all (grid)boards and placementlists
        lock (LockObject)
        {
          // Each element collection is loaded only when it has entries, so an empty collection is
          // skipped; board and Board2 elements go through LoadBoardsAndPlacementLists, wafer-level
          // package elements through LoadGridBoardsAndPlacementLists.
          if (BoardElements.Count > 0)
          {
            LoadBoardsAndPlacementLists(BoardElements);
          }
          if (Board2Elements.Count > 0)
          {
            LoadBoardsAndPlacementLists(Board2Elements);
          }
          if (WaferLevelPackageBoardElements.Count > 0)
          {
            LoadGridBoardsAndPlacementLists(WaferLevelPackageBoardElements);
          }
          
          // Second lookup, made after the loads above.
          retVal = SessionInstance.ObjectCache.GetSubObject<T>(nRefOid, false);
          // The summary counts are taken here, before the age-based reloads, so both later log
          // entries report these counts; for example 3 boards and 1 grid board give "3 Boards and
          // 1 GridBoards", while bBoard false with 5 lists gives "5 PlacementLists".
          string sWhat = bBoard 
            ? string.Format("{0} Boards and {1} GridBoards", _childBoards.Count, _childGridBoards.Count) 
            : string.Format("{0} PlacementLists", _childPlacementLists.Count);
          
          if (retVal == null)
          {
            Logger.DoLog(Logger.LogLevel.Info, "GetRecipeLinkReference<{0}>({1}, {2}) did not find it with ObjectCache.GetSubObject, now reloading all {3} for recipe: {4}. Elapsed ms: {5}", typeof(T).Name, nRefOid, bBoard, sWhat, this, trace.ElapsedMiliseconds);

            // Only the kind chosen by bBoard is refreshed: with bBoard true a missing placement
            // list leads to reloads of boards and grid boards only, never of placement lists.
            if (bBoard)
            {
              foreach (var childBoard in _childBoards.Values)
              {
                // Each dictionary value pairs the child (Key) with a DateTime (Value); a child is
                // reloaded only when that time is more than two minutes before now, e.g. 10:00:00
                // checked at 10:02:30 is 2.5 minutes and reloads, while 10:01:00 is 1.5 minutes
                // and is skipped.
                if (DateTime.Now - childBoard.Value > TimeSpan.FromMinutes(2))
                {
                  childBoard.Key.Reload();
                }
              }
              // Grid boards are reloaded only when the recipe has wafer-level package board
              // elements, the same condition that governs their load above.
              if (WaferLevelPackageBoardElements.Count > 0)
              {
                foreach (var childGridBoard in _childGridBoards.Values)
                {
                  if (DateTime.Now - childGridBoard.Value > TimeSpan.FromMinutes(2))
                  {
                    childGridBoard.Key.Reload();
                  }
                }
              }
            }
            else
            {
              // Placement lists follow the same two-minute age rule as boards.
              foreach (var childPlacementList in _childPlacementLists.Values)
              {
                if (DateTime.Now - childPlacementList.Value > TimeSpan.FromMinutes(2))
                {
                  childPlacementList.Key.Reload();
                }
              }
            }
          }

          // Third lookup; it runs whenever the first one missed, including when the second one
          // already found the object, and its result replaces retVal either way.
          retVal = SessionInstance.ObjectCache.GetSubObject<T>(nRefOid, false);

          if (retVal == null)
          {
            Logger.DoLog(Logger.LogLevel.Info, "GetRecipeLinkReference<{0}>({1}, {2}) STILL did not find it with ObjectCache.GetSubObject, AFTER reloading all {3} for recipe {4}. Elapsed ms: {5}", typeof(T).Name, nRefOid, bBoard, sWhat, this, trace.ElapsedMiliseconds);
          }
        }
      }

      // Stopping the trace fixes the elapsed time for the final log entry.
      trace.Stop();
      if (retVal != null)
      {
        // A hit logs at Warn when it took more than 1000 ms and at Debug otherwise, so slow
        // resolutions stand out: 1500 ms logs Warn, 800 ms logs Debug.
        Logger.DoLog(trace.ElapsedMiliseconds > 1000 ? Logger.LogLevel.Warn : Logger.LogLevel.Debug, "GetRecipeLinkReference<{0}>({1}, {2}) for recipe {3} finished. Elapsed ms: {4}", typeof(T).Name, nRefOid, bBoard, this, trace.ElapsedMiliseconds);
      }
      else
      {
        // A miss always logs at Warn, whatever the elapsed time.
        Logger.DoLog(Logger.LogLevel.Warn, "GetRecipeLinkReference<{0}>({1}, {2}) DID NOT FIND Object for recipe {3}. Elapsed ms: {4}", typeof(T).Name, nRefOid, bBoard, this, trace.ElapsedMiliseconds);
      }

      return retVal;
    }

    /// <summary>
    /// Child boards of this recipe keyed by a long, each paired with the DateTime that
    /// GetRecipeLinkReference compares with the two-minute age limit; cleared by
    /// OnLoadDataComplete.
    /// </summary>
    private readonly Dictionary<long, KeyValuePair<Board, DateTime>> _childBoards = new Dictionary<long, KeyValuePair<Board, DateTime>>();
    /// <summary>
    /// Same shape for placement lists, which GetRecipeLinkReference refreshes when called with
    /// bBoard false.
    /// </summary>
    private readonly Dictionary<long, KeyValuePair<PlacementList, DateTime>> _childPlacementLists = new Dictionary<long, KeyValuePair<PlacementList, DateTime>>();
    /// <summary>
    /// Same shape for grid boards, which are refreshed only when WaferLevelPackageBoardElements has
    /// entries.
    /// </summary>
    private readonly Dictionary<long, KeyValuePair<GridBoard, DateTime>> _childGridBoards = new Dictionary<long, KeyValuePair<GridBoard, DateTime>>();

    /// <summary>
    /// Passes the proxy's own result through unchanged; nCompare is not read.
    /// </summary>
    private bool OnDoesPCBCountMatchBusinessRuleCheck(bool proxyReturn, int nCompare) => proxyReturn;

    /// <summary>
    /// The check for an unlimited quantity is handled entirely by BusinessRuleReload.
    /// </summary>
    private void OnBusinessRuleCheckSetQuantityUnlimited() => BusinessRuleReload();

    /// <summary>
    /// Holds the printer setup id from the data contract; OnLoadDataComplete sets it together with
    /// the session on each load.
    /// </summary>
    private readonly Architecture.Objects.Coupler _fieldPrinterSetupId = new Architecture.Objects.Coupler();               //<-> long_PrinterSetup_Long
    /// <summary>
    /// Runs after data has been taken from a data contract. Only a DataBiz.Recipe instance resets
    /// the printer setup id and drops the resolved printer setup object, so it is not kept for an
    /// old id; any other instance, including null, leaves both as they are. The three child
    /// dictionaries are cleared in every case.
    /// </summary>
    internal void OnLoadDataComplete(object dataContractInstance)
    {
      //This code is called, when proxy has loaded data from dataContractInstance
      //reset data
      DataBiz.Recipe data = dataContractInstance as DataBiz.Recipe;
      if (data != null)
      {
        _fieldPrinterSetupId.SetOID(data.PrinterSetup_Long, SessionInstance);
        _fieldPrinterSetup = null;
      }

      _childBoards.Clear();
      _childPlacementLists.Clear();
      _childGridBoards.Clear();
    }

    void IDeserializationCallback.OnDeserialization(object sender)
    {
      // _session is tested right after, so the session is assigned first.
      SetSessionInstance(Session.InitializingSessionForDeserialization);

      // Only resource objects are registered in the cache as static objects, under OID_Long; with
      // a null session registration is skipped, but parents are still set.
      if ((_session != null) && (IsResourceObject))
      {
        _session.ObjectCache.AddStaticObject(OID_Long, this);
      }

      SetParentsAfterDeserialization();
    }
    /// <summary>
    /// Field initializers run before any constructor body, so these defaults are in place before a
    /// constructor calls LoadData.
    /// </summary>
    private Types.ConveyorLaneType _fieldConveyorLane = Types.ConveyorLaneType.RightLane;    //<-> short_ConveyorLane_Long
    private double _fieldAverageUtilization = -1;     //<-- DOUBLE_AverageUtilization_Long
    private readonly Architecture.Objects.Coupler _fieldLineId = new Architecture.Objects.Coupler();                  //<-> long_Line_Long
    private readonly Architecture.Objects.Coupler _fieldSetupId = new Architecture.Objects.Coupler();                 //<-> long_Setup_Long
    private Types.SplitTableMode _fieldSplitTableModeSetting = Types.SplitTableMode.IgnoreSplitLevel;  //<-> short_SplitTableModeSetting_Long
    private Types.LotSizeCountUnit _fieldLotSizeCountUnit = Types.LotSizeCountUnit.CountBoards;  //<-> long_LotSizeCountUnit_Long
    private int _fieldFractionCount = 1;     //<-> INT_FractionCount_Long
    private bool _fieldCheckIntegrityForAllConveyorLanes = true;     //<-> bool_CheckIntegrityForAllConveyorLanes_Long
    private Types.RecipeBoard2OptimizationMode _fieldBoardElement2OptimzationMode = Types.RecipeBoard2OptimizationMode.SynchronousConveyorMode;     //<-> long_BoardElement2OptimzationMode_Long
    #region constructors

    ///<summary>
    ///Please use Recipe(ProxyArch.Session session) if you are connecting to more than one adapter.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Recipe(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Recipe() : base()
    {
      // Parameterless creation: base() receives no session, and the new recipe is created in the
      // temporary folder that the session gives for recipes.
      using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("Recipe()"))
      {
        // The transaction is committed only when the retry loop ends without an exception; a
        // rethrown exception leaves the using block before Commit is reached.
        using (TransactionScope tScope = new TransactionScope(SessionInstance))
        {
          // ntry bounds the loop against MaxNumberOfRetryAttempts; it is passed by ref so the
          // retry helpers below can change the count.
          int ntry = 0;
          // LockObject is the same lock that GetRecipeLinkReference takes for its reloads, so
          // creation and reloading on this object never overlap.
          lock (LockObject)
          {
            while (ntry < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                //Check if Service is alive, if not - do start new channel  
                if (this.SessionInstance.IsServiceAlive == false)
                {
                  // When the service is marked down, ForceCheckAlive runs and the attempt restarts
                  // at the loop test; while the session is initializing this check is skipped and
                  // the create call is tried anyway.
                  if (!this.SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref ntry); continue; }
                }
                // The temporary folder is fetched inside the try, so a communication failure here
                // is handled like one in the create call.
                long nTempFolder = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Recipe).OID_Long;

                DataBiz.Recipe data;
                // The server creates the recipe in the temporary folder and returns its data
                // contract, which LoadData copies into this proxy.
                data = this.GetChannel().CreateFromFolder_Long(nTempFolder);
                LoadData(data); //Load fields from  generated Data Contract Class
                // After a successful call the session is marked alive, so later calls that test
                // IsServiceAlive skip the ForceCheckAlive path.
                this.SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException comEx)
              {
                // Communication and socket failures go to the shared handler with the retry
                // counter; the loop goes round again while ntry stays below the limit.
                ReliableChannelHelper.HandleCommunicationError(ref ntry, comEx, SessionInstance);
              }
              catch (SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, sockEx, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("Recipe(): Got exception!", Logger.LogLevel.Error, ex);
                // Any other exception, for example a NullReferenceException, is logged and
                // rethrown unchanged, which ends construction without a commit.
                throw;
              }
            }
          }

          // Commit also runs when the loop used up all attempts without a successful create,
          // because no exception is raised for that case here.
          tScope.Commit();
        }
      }
    }

    ///<summary>
    ///Please use Recipe(ProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use RecipeProxyBiz.Folder folder, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Recipe(Folder folder) : base()
    {
      // Same retry pattern as Recipe(), but the recipe is created in the given folder instead of
      // the temporary folder.
      using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("Recipe(ProxyBiz.Folder folder)"))
      {
        using (TransactionScope tScope = new TransactionScope(SessionInstance))
        {
          int ntry = 0;
          lock (LockObject)
          {
            while (ntry < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                //Check if Service is alive, if not - do start new channel  
                if (this.SessionInstance.IsServiceAlive == false)
                {
                  if (!this.SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref ntry); continue; }
                }
                DataBiz.Recipe data;
                // A null folder throws NullReferenceException here; the general catch logs and
                // rethrows it, and no retry is made.
                data = this.GetChannel().CreateFromFolder_Long(folder.OID_Long);
                LoadData(data); //Load fields from  generated Data Contract Class
                this.SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException comEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, comEx, SessionInstance);
              }
              catch (SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, sockEx, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("Recipe(ProxyBiz.Folder folder): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          tScope.Commit();
        }
      }
    }

    ///<summary>
    ///Please use Recipe(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Recipe(string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Recipe(string strName, string strUserText) : base()
    {
      // Same as Recipe(), but the new recipe gets a name and user text on creation.
      using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("Recipe(string strName,string strUserText)"))
      {
        using (TransactionScope tScope = new TransactionScope(SessionInstance))
        {
          int ntry = 0;
          lock (LockObject)
          {
            while (ntry < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                //Check if Service is alive, if not - do start new channel  
                if (this.SessionInstance.IsServiceAlive == false)
                {
                  if (!this.SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref ntry); continue; }
                }
                long nTempFolder = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Recipe).OID_Long;

                DataBiz.Recipe data;
                // Both strings are passed to the server as given, in the temporary folder for
                // recipes.
                data = this.GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolder, strName, strUserText);
                LoadData(data); //Load fields from  generated Data Contract Class
                this.SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException comEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, comEx, SessionInstance);
              }
              catch (SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, sockEx, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("Recipe(string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          tScope.Commit();
        }
      }
    }

    ///<summary>
    ///Please use Recipe(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Recipe(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Recipe(Folder folder, string strName, string strUserText) : base()
    {
      // Creates the recipe in the given folder with both a name and a user text.
      using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("Recipe(ProxyBiz.Folder folder,string strName,string strUserText)"))
      {
        using (TransactionScope tScope = new TransactionScope(SessionInstance))
        {
          int ntry = 0;
          lock (LockObject)
          {
            while (ntry < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                //Check if Service is alive, if not - do start new channel  
                if (this.SessionInstance.IsServiceAlive == false)
                {
                  if (!this.SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref ntry); continue; }
                }
                DataBiz.Recipe data;
                // A null folder fails here with NullReferenceException, which is rethrown without
                // a retry.
                data = this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
                LoadData(data); //Load fields from  generated Data Contract Class
                this.SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException comEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, comEx, SessionInstance);
              }
              catch (SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, sockEx, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("Recipe(ProxyBiz.Folder folder,string strName,string strUserText): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          tScope.Commit();
        }
      }
    }

    ///<summary>
    ///Please use Recipe(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Recipe(ProxyBiz.Folder folder,string strName, ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Recipe(Folder folder, string strName) : base()
    {
      // Creates the recipe in the given folder with a name only; no user text is sent.
      using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("Recipe(ProxyBiz.Folder folder,string strName)"))
      {
        using (TransactionScope tScope = new TransactionScope(SessionInstance))
        {
          int ntry = 0;
          lock (LockObject)
          {
            while (ntry < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                //Check if Service is alive, if not - do start new channel  
                if (this.SessionInstance.IsServiceAlive == false)
                {
                  if (!this.SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref ntry); continue; }
                }
                DataBiz.Recipe data;
                // Uses the name-only create call rather than the one with user text.
                data = this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
                LoadData(data); //Load fields from  generated Data Contract Class
                this.SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException comEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, comEx, SessionInstance);
              }
              catch (SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, sockEx, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("Recipe(ProxyBiz.Folder folder,string strName): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          tScope.Commit();
        }
      }

    }

    /// <summary>
    /// Session-aware counterpart of Recipe(): the session goes to the base class and the recipe is
    /// created in the temporary folder for recipes.
    /// </summary>
    public Recipe(Session session) : base(session)
    {
      using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("Recipe(ProxyArch.Session session)"))
      {
        using (TransactionScope tScope = new TransactionScope(SessionInstance))
        {
          int ntry = 0;
          lock (LockObject)
          {
            while (ntry < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                //Check if Service is alive, if not - do start new channel  
                if (this.SessionInstance.IsServiceAlive == false)
                {
                  if (!this.SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref ntry); continue; }
                }
                // The temporary folder is asked for on each attempt, inside the try, so a failure
                // here is retried.
                long nTempFolder = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Recipe).OID_Long;

                DataBiz.Recipe data;
                data = this.GetChannel().CreateFromFolder_Long(nTempFolder);
                LoadData(data); //Load fields from  generated Data Contract Class
                this.SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException comEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, comEx, SessionInstance);
              }
              catch (SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, sockEx, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("Recipe(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          tScope.Commit();
        }
      }
    }

    /// <summary>
    /// Session-aware counterpart of Recipe(Folder): creates the recipe in the given folder with no
    /// name or user text.
    /// </summary>
    public Recipe(Folder folder, Session session) : base(session)
    {
      using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("Recipe(ProxyBiz.Folder folder, ProxyArch.Session session)"))
      {
        using (TransactionScope tScope = new TransactionScope(SessionInstance))
        {
          int ntry = 0;
          lock (LockObject)
          {
            while (ntry < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                //Check if Service is alive, if not - do start new channel  
                if (this.SessionInstance.IsServiceAlive == false)
                {
                  if (!this.SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref ntry); continue; }
                }
                DataBiz.Recipe data;
                // A null folder throws NullReferenceException here, which the general catch
                // rethrows after logging.
                data = this.GetChannel().CreateFromFolder_Long(folder.OID_Long);
                LoadData(data); //Load fields from  generated Data Contract Class
                this.SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException comEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, comEx, SessionInstance);
              }
              catch (SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, sockEx, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("Recipe(ProxyBiz.Folder folder, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          tScope.Commit();
        }
      }
    }


    /// <summary>
    /// Session-aware counterpart of Recipe(string, string): name and user text, temporary folder.
    /// </summary>
    public Recipe(string strName, string strUserText, Session session) : base(session)
    {
      using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("Recipe(string strName,string strUserText, ProxyArch.Session session)"))
      {
        using (TransactionScope tScope = new TransactionScope(SessionInstance))
        {
          int ntry = 0;
          lock (LockObject)
          {
            while (ntry < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                //Check if Service is alive, if not - do start new channel  
                if (this.SessionInstance.IsServiceAlive == false)
                {
                  if (!this.SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref ntry); continue; }
                }
                long nTempFolder = SessionInstance.GetTempFolder(ProxyTypes.ObjectServerType.Recipe).OID_Long;

                DataBiz.Recipe data;
                // The temporary folder id is taken from the session on each attempt before this
                // call.
                data = this.GetChannel().CreateFromFolderWithNameUserText_Long(nTempFolder, strName, strUserText);
                LoadData(data); //Load fields from  generated Data Contract Class
                this.SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException comEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, comEx, SessionInstance);
              }
              catch (SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, sockEx, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("Recipe(string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          tScope.Commit();
        }
      }
    }

    /// <summary>
    /// Session-aware counterpart with folder, name and user text.
    /// </summary>
    public Recipe(Folder folder, string strName, string strUserText, Session session) : base(session)
    {
      using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("Recipe(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session)"))
      {
        using (TransactionScope tScope = new TransactionScope(SessionInstance))
        {
          int ntry = 0;
          lock (LockObject)
          {
            while (ntry < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                //Check if Service is alive, if not - do start new channel  
                if (this.SessionInstance.IsServiceAlive == false)
                {
                  if (!this.SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref ntry); continue; }
                }
                DataBiz.Recipe data;
                // A communication or socket failure here repeats the whole attempt, including the
                // liveness check.
                data = this.GetChannel().CreateFromFolderWithNameUserText_Long(folder.OID_Long, strName, strUserText);
                LoadData(data); //Load fields from  generated Data Contract Class
                this.SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException comEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, comEx, SessionInstance);
              }
              catch (SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, sockEx, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("Recipe(ProxyBiz.Folder folder,string strName,string strUserText, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          tScope.Commit();
        }
      }
    }

    /// <summary>
    /// Session-aware counterpart with folder and name only.
    /// </summary>
    public Recipe(Folder folder, string strName, Session session) : base(session)
    {
      using (Log4NetRuntimeContextScope logScope = new Log4NetRuntimeContextScope("Recipe(ProxyBiz.Folder folder,string strName, ProxyArch.Session session)"))
      {
        using (TransactionScope tScope = new TransactionScope(SessionInstance))
        {
          int ntry = 0;
          lock (LockObject)
          {
            while (ntry < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                //Check if Service is alive, if not - do start new channel  
                if (this.SessionInstance.IsServiceAlive == false)
                {
                  if (!this.SessionInstance.IsInitializing) { ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref ntry); continue; }
                }
                DataBiz.Recipe data;
                // Same name-only create call as Recipe(Folder, string).
                data = this.GetChannel().CreateFromFolderWithName_Long(folder.OID_Long, strName);
                LoadData(data); //Load fields from  generated Data Contract Class
                this.SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException comEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, comEx, SessionInstance);
              }
              catch (SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref ntry, sockEx, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("Recipe(ProxyBiz.Folder folder,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          tScope.Commit();
        }
      }
    }


    /// <summary>
    /// The internal constructors load an existing recipe rather than creating one: by object id, by
    /// path, or straight from a data contract; none of them uses the retry loop, lock or
    /// transaction scope of the public constructors.
    /// </summary>
    internal Recipe(long nOid, Session session) : base(session) { Load(nOid); }
    internal Recipe(string strPath, Session session) : base(session) { Load(strPath); }
    internal Recipe(DataBiz.Recipe data, Session session) : base(session) { LoadData(data); }
    /// <summary>
    /// The explicit cast throws InvalidCastException when data is a NamedObjectBase of another
    /// type; null data is passed to LoadData as null.
    /// </summary>
    internal Recipe(DataArch.NamedObjectBase data, Session session) : base(session) { LoadData((DataBiz.Recipe)data); }
    #endregion



  }



}
