/*
 * Keeps a client-side GridBoard proxy in step with the server copy identified by OID_Long. Reload
 * and ReloadInitialize fetch the whole object over the channel and hand it to LoadData. The
 * owned-collection handlers forward each add, remove, clear, swap or move to the matching channel
 * call. The property setters push one scalar to the server before storing it locally. Writes run
 * inside a TransactionScope on SessionInstance and hold LockObject around the channel traffic, and
 * Reload and the setters share one retry loop driven by SessionInstance.IsServiceAlive,
 * IsInitializing and MaxNumberOfRetryAttempts.
 */
#region Global imports

using System;
using System.Reflection;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.ServiceModel;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  public sealed partial class GridBoard : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
  {
    #region Construction / initialization
  
    #region ReloadInitialize

    /// <summary>
    /// Loads the server state once, with no alive check and no retry loop, unlike Reload. Any
    /// failure, including communication errors, is logged and rethrown to the caller, so a failed
    /// load leaves the local fields as they were.
    /// </summary>
    internal override void ReloadInitialize()
    {
        try
        {
            // Holding LockObject across both the fetch and LoadData keeps other calls on this
            // instance from reading or writing fields while they are being replaced.
            lock (LockObject)
            {
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard _data = this.GetChannel().LoadNi_Long(OID_Long);
                this.LoadData(_data);
                   // Reaching this line proves the channel answered, so the session is marked
                   // alive for the next caller's retry checks.
                   SessionInstance.IsServiceAlive = true;
            }
        }
        catch (Exception ex)
        {
            // The log entry is written before the rethrow so the failure is recorded even if the
            // caller swallows it.
            Logger.DoLog("GridBoard.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
    }

    #region Reload
          
    /// <summary>
    /// Fetches the full server copy and replaces the local fields through LoadData, retrying on
    /// communication or socket errors. If the loop ends because the attempt limit is reached, the
    /// method returns without loading anything, unless a helper throws. Any other exception is
    /// logged and rethrown.
    /// </summary>
    public override void Reload()
    {
      // Tags log output produced inside this block with the current method's name. The scope is
      // disposed when the method leaves the block, on success or on failure.
      using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
      {
        // The counter is never incremented in this method; only ReliableChannelHelper changes it
        // through the ref arguments. Loop termination on repeated failures therefore depends on
        // those helpers advancing it.
        var retryCounter = 0;
        lock (LockObject)
        {
          // With MaxNumberOfRetryAttempts at 0 or less the body never runs and nothing is loaded.
          // With 3, the loop keeps going while the helpers leave the counter at 0, 1 or 2.
          while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // The load is attempted while the service is believed alive, or while the session is
              // still initializing. Otherwise the loop first asks the helper to probe the service
              // instead of calling the channel.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                // No data is loaded on this pass; the next pass re-reads IsServiceAlive to decide
                // whether to try the load.
                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retryCounter);
              }
              else
              {
                // The server object is fetched by its long OID and copied into this proxy by
                // LoadData, which runs under the same lock.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GridBoard _data = this.GetChannel().LoadNi_Long(OID_Long);
                this.LoadData(_data);
                  SessionInstance.IsServiceAlive = true;
                // The break is the only normal exit before the attempt limit; without it the
                // object would be loaded again on every pass.
                break;
              }
            }
            catch (CommunicationException ex)
            {
              // Both transport exception types go to the same helper with the counter by
              // reference, and the loop then continues. The helper decides whether the counter
              // advances.
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
            }
            catch (Exception ex)
            {
              // Errors that are not transport failures are not retried; they end the loop and
              // leave Reload after being logged.
              Logger.DoLog("GridBoard.Reload(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }

    #endregion

    #endregion

    #endregion

    #region eventhandlers for owned collections

    #region GridPanelTypes

    /// <summary>
    /// Pushes a GridPanelTypes dictionary insert to the server: the string key and the added
    /// object's OID. It always returns -1 because nothing is assigned to created. An
    /// InvalidCastException results if the key is not a string or the value is not a GridPanelType.
    /// </summary>
    private long OnGridPanelTypesAdding(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            // Only the Comments add handler overwrites this value; every other handler in this
            // file returns it unchanged.
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                // The added object is checked against this proxy's session before any server call,
                // so a failure here happens before the channel is touched and before Commit.
                this.ValidateObjectSessionInstances(args.Value);
                // The lock covers only the channel call; the session check and the commit run
                // outside it.
                lock (LockObject)
                {
                    this.GetChannel().GridPanelTypesAdd_Long(this.OID_Long, (System.String)args.Key, ((GridPanelType)args.Value).OID_Long);
                }
                // Commit is reached only when the channel call returned normally; an exception
                // leaves the using block without committing.
                transactionScope.Commit();
            }
            // A return of -1 is the common result for all handlers here except a Comments insert.
            return created;
        }
    }

    /// <summary>
    /// Sends only the key to the server, so the removed value is neither validated nor cast.
    /// Removal happens on the server side by key under this board's OID.
    /// </summary>
    private long OnGridPanelTypesRemoving(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The key must be a string, matching the type used by the add handler.
                    this.GetChannel().GridPanelTypesRemove_Long(this.OID_Long, (System.String)args.Key);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    /// <summary>
    /// Empties the server-side GridPanelTypes map of this board in one call, with no per-entry
    /// calls. The args are not read.
    /// </summary>
    private long OnGridPanelTypesClearing(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().GridPanelTypesClear_Long(this.OID_Long);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    #endregion

    #region GridPanels

    /// <summary>
    /// Same flow as the GridPanelTypes add: session check, then the string key and the GridPanel's
    /// OID go to the server inside a transaction. It returns -1.
    /// </summary>
    private long OnGridPanelsAdding(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                // Runs before the lock and before the channel call, so an object from another
                // session is rejected without any server traffic.
                this.ValidateObjectSessionInstances(args.Value);
                lock (LockObject)
                {
                    // The value must be a GridPanel; the server receives its OID, not the object
                    // itself.
                    this.GetChannel().GridPanelsAdd_Long(this.OID_Long, (System.String)args.Key, ((GridPanel)args.Value).OID_Long);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    /// <summary>
    /// Removes a GridPanels entry on the server by its string key alone.
    /// </summary>
    private long OnGridPanelsRemoving(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().GridPanelsRemove_Long(this.OID_Long, (System.String)args.Key);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    /// <summary>
    /// Clears the whole GridPanels map on the server in a single call; the args are ignored.
    /// </summary>
    private long OnGridPanelsClearing(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().GridPanelsClear_Long(this.OID_Long);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    #endregion

    #region Comments

    /// <summary>
    /// Comment entries use an int key and a plain string value, so no session validation is needed.
    /// This is the only handler whose return value comes from the server.
    /// </summary>
    private long OnCommentsAdding(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                  // Whatever CommentsAdd2_Long returns is passed back to the collection that
                  // raised the event. If the call throws, created stays -1 but the exception still
                  // propagates.
                  created = this.GetChannel().CommentsAdd2_Long(this.OID_Long, (int)args.Key, (System.String)args.Value);
                }
                transactionScope.Commit();
            }
            // Returns the server's result for a successful insert; -1 is returned only if no call
            // completed, which cannot happen without an exception.
            return created;
        }
    }

    /// <summary>
    /// Removes one comment by its int key; a key of another type fails the cast before any server
    /// call.
    /// </summary>
    private long OnCommentsRemoving(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The cast to int is unboxing, so a boxed long or short key fails here rather
                    // than being converted.
                    this.GetChannel().CommentsRemove_Long(this.OID_Long, (int)args.Key);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    /// <summary>
    /// Clears all comments of this board on the server in one call.
    /// </summary>
    private long OnCommentsClearing(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().CommentsClear_Long(this.OID_Long);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    #endregion

    #region ExternalLinks

    /// <summary>
    /// Appends an ExternalLink on the server by its OID. A list add carries no position, so any
    /// placement is left to the server call.
    /// </summary>
    private long OnExternalLinksAdding(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                // List handlers validate args.Item, the counterpart of args.Value in the
                // dictionary handlers.
                this.ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    // Only the OID crosses the channel; the local ExternalLink object itself stays
                    // on the client side.
                    this.GetChannel().ExternalLinksAdd_Long(this.OID_Long, ((ExternalLink)args.Item).OID_Long);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    /// <summary>
    /// The server removes by position, not by OID. The position is taken from the local
    /// ExternalLinks list, so that list must still hold the item, at the same index as on the
    /// server, when this handler runs.
    /// </summary>
    private long OnExternalLinksRemoving(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Example: if the item sits third locally, IndexOf yields 2 and the server
                    // removes its entry at 2. If local and server order differ, a different entry
                    // would be addressed.
                    this.GetChannel().ExternalLinksRemove_Long(this.OID_Long, this.ExternalLinks.IndexOf((ExternalLink)args.Item));
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    /// <summary>
    /// Clears every ExternalLink of this board on the server; the args are not used.
    /// </summary>
    private long OnExternalLinksClearing(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().ExternalLinksClear_Long(this.OID_Long);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    /// <summary>
    /// Forwards both values carried by the args to the server unchanged. No range or equality check
    /// is made here, so bounds handling is left to the server.
    /// </summary>
    private long OnExternalLinksSwapping(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The order of Value1 and Value2 is passed through as received.
                    this.GetChannel().ExternalLinksSwap_Long(this.OID_Long, args.Value1, args.Value2);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    /// <summary>
    /// Like the swap handler, but calls the move operation; the two values from the args reach the
    /// server as given.
    /// </summary>
    private long OnExternalLinksMoving(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // The lock serializes this call with other channel calls made on the same
                    // instance.
                    this.GetChannel().ExternalLinksMove_Long(this.OID_Long, args.Value1, args.Value2);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    #endregion

    #region VacuumToolList
    /// <summary>
    /// Appends a VacuumToolSettings entry on the server by its OID after checking it belongs to
    /// this session.
    /// </summary>
    private long OnVacuumToolListAdding(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                this.ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    // A non-VacuumToolSettings item throws InvalidCastException here, inside the
                    // transaction and before Commit.
                    this.GetChannel().VacuumToolListAdd_Long(this.OID_Long, ((VacuumToolSettings)args.Item).OID_Long);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    /// <summary>
    /// Removal by position again: the index comes from the local VacuumToolList, so that list must
    /// still contain the item.
    /// </summary>
    private long OnVacuumToolListRemoving(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // IndexOf is evaluated inside the lock, so the index is read and sent while
                    // other writers on this instance are held off.
                    this.GetChannel().VacuumToolListRemove_Long(this.OID_Long, this.VacuumToolList.IndexOf((VacuumToolSettings)args.Item));
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    /// <summary>
    /// Clears the server-side VacuumToolList of this board in one call.
    /// </summary>
    private long OnVacuumToolListClearing(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().VacuumToolListClear_Long(this.OID_Long);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    /// <summary>
    /// Passes the two values from the args unchanged to the server's swap operation for
    /// VacuumToolList.
    /// </summary>
    private long OnVacuumToolListSwapping(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().VacuumToolListSwap_Long(this.OID_Long, args.Value1, args.Value2);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    /// <summary>
    /// Passes the two values from the args unchanged to the server's move operation for
    /// VacuumToolList.
    /// </summary>
    private long OnVacuumToolListMoving(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().VacuumToolListMove_Long(this.OID_Long, args.Value1, args.Value2);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    #endregion

    #region BoardHoles
    /// <summary>
    /// Appends a BoardHole on the server by its OID, after the session check.
    /// </summary>
    private long OnBoardHolesAdding(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                this.ValidateObjectSessionInstances(args.Item);
                lock (LockObject)
                {
                    // A cast failure or channel exception here skips Commit for this transaction.
                    this.GetChannel().BoardHolesAdd_Long(this.OID_Long, ((BoardHole)args.Item).OID_Long);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    /// <summary>
    /// Sends the local index of the BoardHole, read from BoardHoles, as the position to remove on
    /// the server.
    /// </summary>
    private long OnBoardHolesRemoving(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    // Positions are zero-based as returned by IndexOf; the first hole is sent as
                    // 0.
                    this.GetChannel().BoardHolesRemove_Long(this.OID_Long, this.BoardHoles.IndexOf((BoardHole)args.Item));
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    /// <summary>
    /// Clears all BoardHoles of this board on the server in one call.
    /// </summary>
    private long OnBoardHolesClearing(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().BoardHolesClear_Long(this.OID_Long);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    /// <summary>
    /// Forwards the two values from the args to the server's BoardHoles swap without checking them.
    /// </summary>
    private long OnBoardHolesSwapping(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().BoardHolesSwap_Long(this.OID_Long, args.Value1, args.Value2);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    /// <summary>
    /// Forwards the two values from the args to the server's BoardHoles move without checking them.
    /// </summary>
    private long OnBoardHolesMoving(Object sender, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
    {
        using (new Log4NetRuntimeContextScope(MethodInfo.GetCurrentMethod().Name))
        {
            long created = -1;
            using (var transactionScope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
                    this.GetChannel().BoardHolesMove_Long(this.OID_Long, args.Value1, args.Value2);
                }
                transactionScope.Commit();
            }
            return created;
        }
    }

    #endregion
    #endregion
    #region Exposed properties
    
    /// <summary>
    /// Length in millimetres. The range and default are attribute metadata; this setter sends the
    /// value to the server as given. Reading returns only the cached field and makes no server
    /// call.
    /// </summary>
    [RangeValue(1, 2000),
    System.ComponentModel.DefaultValue(310),
    Documentation("Board Length (X) in mm"),
    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
    PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public double Length 
    {
        get
        {
            return _fieldLength;
        }
        set
        {
            using (new Log4NetRuntimeContextScope("set_double Length"))
            {
                // An unchanged value returns at once: no transaction, no server call and no
                // rollback entry. double.Equals treats NaN as equal to NaN, so setting NaN over
                // NaN is also a no-op.
                if (_fieldLength.Equals(value))
                    return;
                // The transaction spans the whole retry loop, so all attempts belong to one
                // transaction and only one Commit follows.
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    // As in Reload, only ReliableChannelHelper changes this counter, through the
                    // ref arguments.
                    var retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                          try
                          {
                            // While the service is thought down and the session is not
                            // initializing, no write is sent; the helper probes the service and
                            // the loop tries again.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                              Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                              // The server is updated before anything local. If this call throws,
                              // neither the rollback entry nor _fieldLength is touched, so the
                              // local state still matches the server's last known value.
                              this.GetChannel().set_Length_Long(this.OID_Long, value);
                              //Make an entry for potential rollback
                              RollbackManager.Set(_fieldLength, PropertyId.GridBoard_Length, this);
                              // The rollback entry captured the old value first. Example: going
                              // from 310 to 320 records 310 under GridBoard_Length, then stores
                              // 320.
                              _fieldLength = value;
                                // A completed write proves the channel works, so the session is
                                // marked alive before leaving the loop.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                          }
                          catch (CommunicationException ex)
                          {
                            // Transport failures are retried: the helper gets the counter by
                            // reference and the loop repeats.
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                          }
                          catch (System.Net.Sockets.SocketException ex)
                          {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                          }
                          catch (Exception ex)
                          {
                            // Any other exception is logged with the property name and rethrown,
                            // leaving the transaction without Commit.
                            Logger.DoLog("GridBoard:double Length: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                          }
                        }
                    }
                    // Commit runs after the loop however it ended normally, including when the
                    // attempt limit was reached without a successful write. In that case the field
                    // keeps its old value.
                    transactionScope.Commit();
                }
            }
        }
    }

    /// <summary>
    /// Width in millimetres; same setter flow as Length, with its own field, channel call and
    /// rollback id.
    /// </summary>
    [RangeValue(1, 2000),
    System.ComponentModel.DefaultValue(310),
    Documentation("Board Width (Y) in mm"),
    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
    PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public double Width 
    {
        get
        {
            return _fieldWidth;
        }
        set
        {
            using (new Log4NetRuntimeContextScope("set_double Width"))
            {
                // An equal value skips all work, as in Length.
                if (_fieldWidth.Equals(value))
                    return;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                          try
                          {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                              Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                              // Server write first, then the rollback entry with the old width,
                              // then the local field, so a thrown call changes nothing locally.
                              this.GetChannel().set_Width_Long(this.OID_Long, value);
                              //Make an entry for potential rollback
                              RollbackManager.Set(_fieldWidth, PropertyId.GridBoard_Width, this);
                              _fieldWidth = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                          }
                          catch (CommunicationException ex)
                          {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                          }
                          catch (System.Net.Sockets.SocketException ex)
                          {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                          }
                          catch (Exception ex)
                          {
                            Logger.DoLog("GridBoard:double Width: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                          }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
    }

    /// <summary>
    /// Height in millimetres, declared range 0 to 100 with default 1.5; same write-then-cache
    /// setter flow as Length.
    /// </summary>
    [RangeValue(0, 100),
    System.ComponentModel.DefaultValue(1.5),
    Documentation("Board Height (Z) in mm"),
    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
    PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public double Height 
    {
        get
        {
            return _fieldHeight;
        }
        set
        {
            using (new Log4NetRuntimeContextScope("set_double Height"))
            {
                // Returning early here also avoids creating a transaction for a no-op assignment.
                if (_fieldHeight.Equals(value))
                    return;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                          try
                          {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                              Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                              // Same order as the other setters: server, rollback entry holding
                              // the old height, then _fieldHeight.
                              this.GetChannel().set_Height_Long(this.OID_Long, value);
                              //Make an entry for potential rollback
                              RollbackManager.Set(_fieldHeight, PropertyId.GridBoard_Height, this);
                              _fieldHeight = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                          }
                          catch (CommunicationException ex)
                          {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                          }
                          catch (System.Net.Sockets.SocketException ex)
                          {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                          }
                          catch (Exception ex)
                          {
                            Logger.DoLog("GridBoard:double Height: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                          }
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }
    }

    /// <summary>
    /// Flag for trace data generation; the setter follows the same retry, rollback and commit
    /// pattern as the numeric properties.
    /// </summary>
    [System.ComponentModel.DefaultValue(false),
    Documentation("Attribute that signals if a board requires the generation of trace data for the components when the board is produced on the station"),
    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
    PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public bool RequiresTraceInformation 
    {
        get
        {
            return _fieldRequiresTraceInformation;
        }
        set
        {
            using (new Log4NetRuntimeContextScope("set_bool RequiresTraceInformation"))
            {
                // bool.Equals compares values, so assigning the current flag returns without any
                // server call.
                if (_fieldRequiresTraceInformation.Equals(value))
                    return;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    var retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                          try
                          {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                              Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                              // The flag reaches the server before the rollback entry and local
                              // field are updated.
                              this.GetChannel().set_RequiresTraceInformation_Long(this.OID_Long, value);
                              //Make an entry for potential rollback
                              RollbackManager.Set(_fieldRequiresTraceInformation, PropertyId.GridBoard_RequiresTraceInformation, this);
                              _fieldRequiresTraceInformation = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                          }
                          catch (CommunicationException ex)
                          {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                          }
                          catch (System.Net.Sockets.SocketException ex)
                          {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                          }
                          catch (Exception ex)
                          {
                            Logger.DoLog("GridBoard:bool RequiresTraceInformation: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                          }
                        }
                    }
                    // Reached after a successful write or after the attempts run out; an exception
                    // thrown from the loop bypasses it.
                    transactionScope.Commit();
                }
            }
        }
    }


    #endregion

	}
}
