using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using BizType = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DcType = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using DCTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Component
  /// </summary>
  public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase
  {
    #region Methods

    /// <summary>
    /// Attempts to reload the object without checking the value of
    /// SessionInstance.IsServiceAlive before making the attempt.
    /// </summary>
    internal override void ReloadInitialize()
    {
      // Unlike Reload, this makes a single attempt with no retry, so any failure, communication
      // errors included, is logged and rethrown to the caller.
      try
      {
        lock (LockObject)
        {
          // This path is used while the session may still be marked not alive, which is why it
          // skips the IsServiceAlive check.
          Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component proxy = GetChannel().LoadNi_Long(OID_Long);
          LoadData(proxy);
          // A successful load proves the channel works, so the session is marked alive again for
          // later calls that check the flag.
          SessionInstance.IsServiceAlive = true;
        }
      }
      catch (Exception ex)
      {
        Logger.DoLog("Component.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Attempts to reload the object with proxy layer exception handling if a TransportSession
    /// is open.  If a TransportSession is not open, the exception handling will not occur.
    /// </summary>
    public override void Reload()
    {
      // The retry counter is passed by ref to the helper calls, which advance it; the loop ends
      // once it reaches SessionInstance.MaxNumberOfRetryAttempts.
      int retryCount = 0;

      // The lock is held across every retry, so no other call on this object can use the channel
      // until the reload finishes or gives up.
      lock (LockObject)
      {
        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // While the session is initializing, the load is attempted even if the service is
            // marked dead, so startup is not stalled by a liveness probe.
            if (!SessionInstance.IsServiceAlive &&
                !SessionInstance.IsInitializing)
            {   // Check if the channel is functioning OK, if not, re-open the channel.
              // This probe replaces the load on this pass; the loop goes round again, and the load
              // only happens once the session reports alive.
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
            }
            else
            {
              Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component proxy = GetChannel().LoadNi_Long(OID_Long);
              // Local state is replaced only after the server returned the object, so a failed
              // call leaves the previous values in place.
              LoadData(proxy);
              SessionInstance.IsServiceAlive = true;
              // Leaving here is the only way the loop ends early after a successful load.
              break;
            }
          }
          catch (CommunicationException ex)
          {
            // Communication and socket errors are handed to the helper and the loop retries; any
            // other exception is logged and rethrown at once.
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
          }
          catch (SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("Component.Reload(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Change event handler for the Barcodes collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnBarcodesAdding(object sender, ListChangeArgs args)
    {
      // This stays -1 because the server call returns nothing here; only OnCommentsAdding returns
      // an id from the server.
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        // The item must belong to the same session as this component, and this is checked before
        // anything is sent to the server.
        ValidateObjectSessionInstances(args.Item);
        lock (LockObject)
        {
          GetChannel().BarcodesAdd_Long(OID_Long, ((Barcode)(args.Item)).OID_Long);
        }
        // The commit happens only if the server call returned; an exception leaves the scope
        // uncommitted when it is disposed.
        ts.Commit();
      }
      return transId;
    }


    /// <summary>
    /// Change event handler for the Barcodes collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnBarcodesRemoving(object sender, ListChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          // The server removes by position, taken from the local list, so this must run while the
          // item is still in Barcodes. Once the item is gone, IndexOf returns -1.
          GetChannel().BarcodesRemove_Long(OID_Long, Barcodes.IndexOf((Barcode)args.Item));
        }
        ts.Commit();
      }
      return transId;

    }


    /// <summary>
    /// Change event handler for the Barcodes collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnBarcodesClearing(object sender, ListChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().BarcodesClear_Long(OID_Long);
        }
        ts.Commit();
      }
      return transId;

    }

    /// <summary>
    /// Change event handler for the Barcodes collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnBarcodesSwapping(object sender, ListChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          // Value1 and Value2 are passed to the server unchanged as the two positions, so they
          // must follow the local list's indexing.
          GetChannel().BarcodesSwap_Long(OID_Long, args.Value1, args.Value2);
        }
        ts.Commit();
      }
      return transId;

    }


    /// <summary>
    /// Change event handler for the Barcodes collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnBarcodesMoving(object sender, ListChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          // The server gets the same two values the collection raised, which keeps the server list
          // in the same order as the local one.
          GetChannel().BarcodesMove_Long(OID_Long, args.Value1, args.Value2);
        }
        ts.Commit();
      }
      return transId;

    }


    /// <summary>
    /// Change event handler for the ReserveTypes collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnReserveTypesAdding(object sender, DictionaryChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        // Both the key and the value are objects that must belong to this session, so both are
        // checked before the call.
        ValidateObjectSessionInstances(args.Key);
        ValidateObjectSessionInstances(args.Value);
        lock (LockObject)
        {
          // The key is sent by its base ObjectBase OID, so any object kind usable as a key is
          // accepted; the value must be a FeederOffset.
          GetChannel().ReserveTypesAdd_Long(OID_Long, ((ObjectBase)(args.Key)).OID_Long, ((FeederOffset)(args.Value)).OID_Long);
        }
        ts.Commit();
      }
      // The business rule check runs after the transaction is committed and outside its scope, so
      // it sees the entry already stored on the server.
      OnReserveTypesAddingBusinessRuleCheck(args);
      return transId;

    }


    /// <summary>
    /// Change event handler for the ReserveTypes collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnReserveTypesRemoving(object sender, DictionaryChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          // Dictionary entries are removed by the key's OID, not by position, so the value is not
          // needed here.
          GetChannel().ReserveTypesRemove_Long(OID_Long, ((ObjectBase)(args.Key)).OID_Long);
        }
        ts.Commit();
      }
      // As with adding, the rule check runs only after a successful commit; if the server call
      // throws, the check is skipped.
      OnReserveTypesRemovingBusinessRuleCheck(args);
      return transId;

    }


    /// <summary>
    /// Change event handler for the ReserveTypes collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnReserveTypesClearing(object sender, DictionaryChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().ReserveTypesClear_Long(OID_Long);
        }
        ts.Commit();
      }
      return transId;

    }


    /// <summary>
    /// Change event handler for the Comments collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnCommentsAdding(object sender, DictionaryChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          // This is the only handler that takes its return value from the server, and that id is
          // passed back to the collection.
          transId = GetChannel().CommentsAdd2_Long(OID_Long, ((int)(args.Key)), ((String)(args.Value)));
        }
        ts.Commit();
      }
      return transId;

    }


    /// <summary>
    /// Change event handler for the Comments collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnCommentsRemoving(object sender, DictionaryChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          // Comments are keyed by an int, so the raw key is sent instead of an object OID.
          GetChannel().CommentsRemove_Long(OID_Long, ((int)(args.Key)));
        }
        ts.Commit();
      }
      return transId;

    }


    /// <summary>
    /// Change event handler for the Comments collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnCommentsClearing(object sender, DictionaryChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().CommentsClear_Long(OID_Long);
        }
        ts.Commit();
      }
      return transId;

    }


    /// <summary>
    /// Change event handler for the ExternalLinks collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnExternalLinksAdding(object sender, ListChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        // External links go through the same session check as barcodes before they are linked on
        // the server.
        ValidateObjectSessionInstances(args.Item);
        lock (LockObject)
        {
          GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)(args.Item)).OID_Long);
        }
        ts.Commit();
      }
      return transId;

    }


    /// <summary>
    /// Change event handler for the ExternalLinks collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnExternalLinksRemoving(object sender, ListChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          // The position is looked up in the local ExternalLinks list, so that list must still
          // match the server's order at this point.
          GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
        }
        ts.Commit();
      }
      return transId;

    }


    /// <summary>
    /// Change event handler for the ExternalLinks collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnExternalLinksClearing(object sender, ListChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().ExternalLinksClear_Long(OID_Long);
        }
        ts.Commit();
      }
      return transId;

    }

    /// <summary>
    /// Change event handler for the ExternalLinks collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnExternalLinksSwapping(object sender, ListChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
        }
        ts.Commit();
      }
      return transId;

    }


    /// <summary>
    /// Change event handler for the ExternalLinks collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnExternalLinksMoving(object sender, ListChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
        }
        ts.Commit();
      }
      return transId;

    }


    /// <summary>
    /// Change event handler for the AdditionalProcessingSteps collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnAdditionalProcessingStepsAdding(object sender, ListChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        ValidateObjectSessionInstances(args.Item);
        lock (LockObject)
        {
          // The item is linked by its OID; a ProcessingStep from another session would be rejected
          // by the check above.
          GetChannel().AdditionalProcessingStepsAdd_Long(OID_Long, ((ProcessingStep)(args.Item)).OID_Long);
        }
        ts.Commit();
      }
      return transId;

    }

    /// <summary>
    /// Change event handler for the AdditionalProcessingSteps collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnAdditionalProcessingStepsRemoving(object sender, ListChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          // The index is taken from the local AdditionalProcessingSteps list, which must still
          // contain the item being removed.
          GetChannel().AdditionalProcessingStepsRemove_Long(OID_Long, AdditionalProcessingSteps.IndexOf((ProcessingStep)args.Item));
        }
        ts.Commit();
      }
      return transId;

    }


    /// <summary>
    /// Change event handler for the AdditionalProcessingSteps collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnAdditionalProcessingStepsClearing(object sender, ListChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().AdditionalProcessingStepsClear_Long(OID_Long);
        }
        ts.Commit();
      }
      return transId;

    }


    /// <summary>
    /// Change event handler for the AdditionalProcessingSteps collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnAdditionalProcessingStepsSwapping(object sender, ListChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().AdditionalProcessingStepsSwap_Long(OID_Long, args.Value1, args.Value2);
        }
        ts.Commit();
      }
      return transId;

    }


    /// <summary>
    /// Change event handler for the AdditionalProcessingSteps collection.
    /// </summary>
    /// <param name="sender">The collection sending the event.</param>
    /// <param name="args">Message containing the changed event's arguments.</param>
    private long OnAdditionalProcessingStepsMoving(object sender, ListChangeArgs args)
    {
      long transId = -1;
      using (TransactionScope ts = new TransactionScope(SessionInstance))
      {
        lock (LockObject)
        {
          GetChannel().AdditionalProcessingStepsMove_Long(OID_Long, args.Value1, args.Value2);
        }
        ts.Commit();
      }
      return transId;

    }

    #endregion Methods

    #region Properties

    /// <summary>
    /// Bit-packed values corresponding to t_COProperties (View them in 
    /// VB's object browser), which affect how the component will be placed on a
    /// board.  Default:  CO_GLUE | CO_PLACE  (Glue and Place).
    /// </summary>
    [DefaultValue(3)]
    [Documentation("Bit-packed values corresponding to t_COProperties (View them in " + "VB\'s object browser), which affect how the component will be placed on a " + "board.  Default: CO_GLUE | CO_PLACE/3 (Glue and Place).")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int ActionProperties
    {
      get
      {
        return _fieldActionProperties;
      }
      set
      {
        // Setting the value it already has returns early, with no server call and no transaction.
        if (_fieldActionProperties.Equals(value))
        {
          return;
        }

        // The transaction scope wraps the whole retry loop, so every attempt belongs to one
        // transaction and it commits only once.
        using (Architecture.Objects.TransactionScope ts = new TransactionScope(SessionInstance))
        {
          int retryCount = 0;
          lock (LockObject)
          {
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // While initializing, the write is sent without probing first; otherwise a dead
                // session is probed before the next attempt.
                if (!SessionInstance.IsServiceAlive &&
                    !SessionInstance.IsInitializing)
                {   // Check if the channel is functioning OK, if not, re-open the channel.
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                }
                else
                {
                  // The server is updated first. If it throws, the rollback entry is never
                  // recorded and the field keeps its old value.
                  GetChannel().set_ActionProperties_Long(OID_Long, value);
                  // The old value is recorded for rollback before the field is overwritten, so
                  // aborting the transaction can restore it.
                  RollbackManager.Set(_fieldActionProperties, BizType.PropertyId.Component_ActionProperties, this);
                  _fieldActionProperties = value;
                  // A successful write also clears any earlier dead mark on the session.
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              }
              catch (SocketException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              }
              catch (Exception ex)
              {
                // Errors that are not communication errors end the loop. The scope is disposed
                // without reaching Commit.
                Logger.DoLog("Component:int ActionProperties: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          // Commit is reached only when no exception escapes the lock block.
          ts.Commit();
        }
      }
    }

    /// <summary>
    /// Limits the number of feeders an optimizer will configure per component
    /// in a setup.  This is useful if, for example, you only have one reel of a
    /// particular component available.  In this case, you would set the 
    /// MaxSetupCount = '1'.
    /// </summary>
    [RangeValue(1, 999)]
    [DefaultValue(10)]
    [Documentation("Limits the number of feeders an optimizer will configure per component " + "in a setup.  This is useful if, for example, you only have one reel of a " + "particular component available.  In this case, you would set the " + "MaxSetupCount = \'1\'.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int MaxSetupCount
    {
      get
      {
        return _fieldMaxSetupCount;
      }
      set
      {
        // Repeated assignments of the same count cost no round trip.
        if (_fieldMaxSetupCount.Equals(value))
        {
          return;
        }

        using (Architecture.Objects.TransactionScope ts = new TransactionScope(SessionInstance))
        {
          int retryCount = 0;
          lock (LockObject)
          {
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive &&
                    !SessionInstance.IsInitializing)
                {   // Check if the channel is functioning OK, if not, re-open the channel.
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                }
                else
                {
                  // The RangeValue limits of 1 to 999 are not checked in this setter; the value is
                  // sent as given.
                  GetChannel().set_MaxSetupCount_Long(OID_Long, value);
                  // The server write, the rollback record and the field assignment keep the same
                  // order as in ActionProperties.
                  RollbackManager.Set(_fieldMaxSetupCount, BizType.PropertyId.Component_MaxSetupCount, this);
                  _fieldMaxSetupCount = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              }
              catch (SocketException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("Component:int MaxSetupCount: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          ts.Commit();
        }
      }
    }

    /// <summary>
    /// Barcodes can uniquely identify a board, components for re-supply, or 
    /// track location.  This property enables you to work with the BarcodeCollection 
    /// to which you may add, remove, etc. different barcodes.
    /// </summary>
    [Documentation("Barcodes can uniquely identify a board, components for re-supply, or " + "track location.  This property enables you to work with the BarcodeCollection " + "to which you may add, remove, etc. different barcodes.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType("Barcode", CollectionTypeAttribute.PartType.Key, 1, BizType.ObjectStereotype.Object, BizType.PropertyId.BarcodeCollection_Token1)]
    [PropertyStereoType(PropertyType.Collection)]
    public ListProxy<Barcode> Barcodes
    {
      get // Getter
      {
        // The same collection instance is always returned. Edits to it reach the server through
        // the Barcodes change handlers.
        return _fieldBarcodes;
      }
    }


    /// <summary>
    /// Accesses a list of allowed waffle pack trays and feeder reserves for a 
    /// particular component/component shape.
    /// </summary>
    [Documentation("Accesses a list of allowed waffle pack trays and feeder reserves for a " + "particular component/component shape.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType("IReserveType", CollectionTypeAttribute.PartType.Key, 1, BizType.ObjectStereotype.Object, BizType.PropertyId.ReserveTypeCollection_Token1)]
    [CollectionType("FeederOffset", CollectionTypeAttribute.PartType.Key, 1, BizType.ObjectStereotype.Object, BizType.PropertyId.ReserveTypeCollection_Token2)]
    [PropertyStereoType(PropertyType.Collection)]
    public DictionaryProxy<IReserveType, FeederOffset> ReserveTypes
    {
      get // Getter
      {
        // Changes to this dictionary are sent through the ReserveTypes handlers, which use the
        // keys' OIDs.
        return _fieldReserveTypes;
      }
    }


    /// <summary>
    /// Sets the number of components per reel to support slice detection.  
    /// Note:This property assumes you will be working with reels with a 
    /// known number of components (e.g., new reels).  An information 
    /// message with be generated towards the end of the reel to ensure 
    /// easy splicing.
    /// </summary>
    [RangeValue(0, 999999)]
    [DefaultValue(0)]
    [Documentation("Sets the number of components per reel to support slice detection.  " + "Note:This property assumes you will be working with reels with a " + "known number of components (e.g., new reels).  An information " + "message with be generated towards the end of the reel to ensure " + "easy splicing.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int ComponentsPerReel
    {
      get
      {
        return _fieldComponentsPerReel;
      }
      set
      {
        // The default is 0 and the range starts at 0, so 0 is a valid stored value, not a sentinel
        // for unset.
        if (_fieldComponentsPerReel.Equals(value))
        {
          return;
        }

        using (Architecture.Objects.TransactionScope ts = new TransactionScope(SessionInstance))
        {
          int retryCount = 0;
          lock (LockObject)
          {
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive &&
                    !SessionInstance.IsInitializing)
                {   // Check if the channel is functioning OK, if not, re-open the channel.
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                }
                else
                {
                  // The value is sent unchecked against the RangeValue limits of 0 to 999999.
                  GetChannel().set_ComponentsPerReel_Long(OID_Long, value);
                  RollbackManager.Set(_fieldComponentsPerReel, BizType.PropertyId.Component_ComponentsPerReel, this);
                  _fieldComponentsPerReel = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              }
              catch (SocketException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("Component:int ComponentsPerReel: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          ts.Commit();
        }
      }
    }

    /// <summary>
    /// Related to traceability, this flag turns on/off validation of component 
    /// barcodes.  Prior to 1.3, users would need to delete the barcodes to prevent 
    /// checking them.  Now, the flag enables you to define the barcode data and 
    /// turn on the validation separately.
    /// </summary>
    [DefaultValue(ValidationMode.None)]
    [Documentation("Related to traceability, this flag turns on/off validation of component " + "barcodes.  Prior to 1.3, users would need to delete the barcodes to prevent " + "checking them.  Now, the flag enables you to define the barcode data and " + "turn on the validation separately.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public ProxyBizTypes.ValidationMode ValidationMode
    {
      get
      {
        return _fieldValidationMode;
      }
      set
      {
        // This is an enum compare, so only a change of mode reaches the server.
        if (_fieldValidationMode.Equals(value))
        {
          return;
        }

        using (Architecture.Objects.TransactionScope ts = new TransactionScope(SessionInstance))
        {
          int retryCount = 0;
          lock (LockObject)
          {
            while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive &&
                    !SessionInstance.IsInitializing)
                {   // Check if the channel is functioning OK, if not, re-open the channel.
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                }
                else
                {
                  // The enum goes over the wire as its int value, so the client and server enum
                  // numbering must stay aligned.
                  GetChannel().set_ValidationMode_Int_Long(OID_Long, ((int)(value)));
                  // The typed enum is what gets recorded for rollback, not the int sent to the
                  // server.
                  RollbackManager.Set(_fieldValidationMode, BizType.PropertyId.Component_ValidationMode, this);
                  _fieldValidationMode = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              }
              catch (SocketException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("Component:ProxyBizTypes.ValidationMode ValidationMode: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          ts.Commit();
        }
      }
    }

    #endregion Properties
  }
}
