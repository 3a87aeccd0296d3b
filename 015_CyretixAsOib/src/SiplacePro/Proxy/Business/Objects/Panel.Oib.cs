/*
 * Forwards a panel's properties and operations to a remote service over a channel, addressing each
 * call by this object's OID_Long, ParentId_Long and ServerObjectId. Each channel call runs in the
 * same retry loop: under LockObject, while the session's retry counter is below
 * MaxNumberOfRetryAttempts, it first asks ReliableChannelHelper to check liveness if the session
 * is neither alive nor initializing; otherwise it makes the call, marks the session alive and
 * leaves the loop. Communication and socket failures go back to the helper with the counter passed
 * by reference. Setters and the state-changing operations wrap that loop in a session
 * TransactionScope that is committed afterwards, and those operations then call a matching
 * On...BusinessRuleCheck hook outside the transaction. Fiducial results are wrapped as non-server
 * objects parented to this panel, while the placement list is cached locally and each change to it
 * is recorded with the RollbackManager.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Managers;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.CommandControllers;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Orders;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Trace;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Utilities;
using System.ServiceModel;
using System.ComponentModel;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  public sealed partial class Panel: Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
      /// <summary>
      /// Nothing is cached for this property: every get is a full retried server read, and the
      /// result is whatever object GetOrCreateNonserver yields for the data returned at that
      /// moment.
      /// </summary>
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
      public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement BarcodeFiducial {
        get {
          using(new Log4NetRuntimeContextScope("get_ProxyBiz.FiducialPlacement BarcodeFiducial"))
          {
          // retVal stays null when the server sends no fiducial, and also when the loop ends
          // without a successful call, so a null result alone does not show which of the two
          // happened.
          Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement retVal = null;
          // The shown code changes retry only through the ReliableChannelHelper calls, which
          // receive it by reference, so those helpers decide how many passes the loop makes.
          int retry = 0;
          // LockObject is held for the whole loop, so among members that lock it only one channel
          // call runs at a time, and the liveness test and the call see the same session flags.
          lock(this.LockObject)
          {
          while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // When the session is marked dead and is not starting up, this pass only probes the
              // service; the read itself is attempted on a later pass, if the counter still allows
              // one.
              if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
              {
                ReliableChannelHelper.ForceCheckAlive (this.SessionInstance, ref retry);
              }
              else
              {
              // The object is identified by three values together (own OID, parent id and server
              // object id); all three are sent with every channel call in this class.
              Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement res =
                this.GetChannel().get_BarcodeFiducialNi_Long(
                this.OID_Long, 
                this.ParentId_Long, 
                this.ServerObjectId);
              // A null contract object is passed on as null rather than wrapped.
              if ( res != null )
                {
                  // The contract data is turned into a client object whose parent is this panel,
                  // and that object may take on the panel's session.
                  retVal = ObjectInstanceHelper.GetOrCreateNonserver
                    <Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement,
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance,
                    res, this /* parent*/, true /* isOk to set parent session*/ );
                }

                // Setting the flag after a successful call lets later calls on this session skip
                // the liveness probe.
                this.SessionInstance.IsServiceAlive = true;
              break;
              }
          }
          catch (CommunicationException ex)
          {
            // A transport failure does not end the loop here. The helper gets the counter and the
            // session, and the loop repeats while retry stays below the limit.
            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
          }
          catch(Exception ex)
          {
                                                        // Any other exception is logged and rethrown
                                                        // unchanged. Throwing leaves the loop and releases
                                                        // the lock.
                                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
          }
          }
          }
          return retVal;}
        }
        set {
          using (new Log4NetRuntimeContextScope("set_ProxyBiz.FiducialPlacement BarcodeFiducial"))
          {
            // The current value comes from the getter, which is itself a retried server read, so
            // even a set that changes nothing costs one round trip.
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement actValue = this.BarcodeFiducial;
            // && binds tighter than ||, so this means (current non-null and equal to value) or
            // (both null). For example, current X and value X returns, but current X and value
            // null falls through and clears the property.
            if (actValue != null && actValue.Equals(value) || actValue == null && value == null)
            {
              return;
            }

            // Validation runs before the transaction opens and before any channel call, so an
            // exception from it leaves the server value untouched.
            this.ValidateObjectSessionInstances(value);

          // The transaction spans the whole retry loop. It is committed only after the loop ends.
          using (TransactionScope ts = new TransactionScope(this.SessionInstance))
          {          int retry = 0;
          lock(this.LockObject)
          {
          while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
              {
                ReliableChannelHelper.ForceCheckAlive (this.SessionInstance, ref retry);
              }
              else
              {
                // A non-null value is sent by its OID through the Ref variant of the setter.
                // Clearing uses the plain setter with null.
                if(value != null)
                {
                        this.GetChannel().set_BarcodeFiducialRef_Long(
                        this.OID_Long, 
                        this.ParentId_Long, 
                        this.ServerObjectId, 
                        value.OID_Long);
                      }
                      else
                      {
                        this.GetChannel().set_BarcodeFiducial_Long(
                        this.OID_Long, 
                        this.ParentId_Long, 
                        this.ServerObjectId, 
                        null);
                      }

                this.SessionInstance.IsServiceAlive = true;
              break;
              }
          }
          catch (CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
          }
          catch(Exception ex)
          {
                                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
          }
          }
          }
          // Commit runs once the loop has ended. An exception thrown out of the loop skips it, and
          // the scope is disposed uncommitted.
          ts.Commit();} 
      }
    }
    }

      /// <summary>
      /// A boolean flag that is read and written straight through the channel. There is no local
      /// copy and no check for an unchanged value.
      /// </summary>
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
      public bool IsRigidBodyPositionCorrection {
        get {
          using(new Log4NetRuntimeContextScope("get_bool IsRigidBodyPositionCorrection"))
          {
          // false is returned both when the server reports false and when no pass of the loop
          // succeeds.
          bool retVal = false;
          int retry = 0;
          // With no session, the getter makes no call and returns false. The setter below has no
          // such guard and dereferences SessionInstance directly.
          if (this.SessionInstance != null) {
            lock(this.LockObject)
            {
          while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
              {
                ReliableChannelHelper.ForceCheckAlive (this.SessionInstance, ref retry);
              }
              else
              {
                        System.Boolean res = this.GetChannel().get_IsRigidBodyPositionCorrection_Long(
                        this.OID_Long, 
                        this.ParentId_Long, 
                        this.ServerObjectId);
                retVal = res;

                this.SessionInstance.IsServiceAlive = true;
              break;
              }
          }
          catch (CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
          }
          catch(Exception ex)
          {
                                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:bool IsRigidBodyPositionCorrection: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
          }
          }
          }
          }
          return retVal;}
        }
        // Every set is sent to the server, even when the value already matches, because unlike the
        // reference setters this one first reads nothing.
        set {
          using (new Log4NetRuntimeContextScope("set_bool IsRigidBodyPositionCorrection"))
          {
          using (TransactionScope ts = new TransactionScope(this.SessionInstance))
          {          int retry = 0;
          lock(this.LockObject)
          {
          while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
              {
                ReliableChannelHelper.ForceCheckAlive (this.SessionInstance, ref retry);
              }
              else
              {
                        this.GetChannel().set_IsRigidBodyPositionCorrection_Long(
                        this.OID_Long, 
                        this.ParentId_Long, 
                        this.ServerObjectId, 
                        value);
                // The session is marked alive only after the write call returns without an
                // exception.
                this.SessionInstance.IsServiceAlive = true;
              break;
              }
          }
          catch (CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
          }
          catch(Exception ex)
          {
                                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:bool IsRigidBodyPositionCorrection: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
          }
          }
          }
          // The commit follows the loop whether the loop ended by break or by the counter reaching
          // the limit.
          ts.Commit();} 
      }
    }
    }

      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("A Placement list contains all the necessary component placement data to place components on a board (via board sides and panels).  Use this type of link to maintain a live connection to a placement list.")]
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
      [DefaultValue(null)]
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
      [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
      public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacementList PlacementList {
        // The getter makes no channel call. The first time the cache is empty and the coupler id
        // is loaded, it resolves the id through GetOrCreateServerFromCoupler; after that it
        // returns the cached object.
        get {
          using(new Log4NetRuntimeContextScope("get_ProxyBiz.PlacementList PlacementList"))
          {
          try
          {
            // If the id is not loaded, null is returned without a lookup and the cache stays
            // empty.
            if (this._fieldPlacementList == null && this._fieldPlacementListId.IsLoaded) {
              this._fieldPlacementList =
                ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(this.SessionInstance, this._fieldPlacementListId);
            }
            return this._fieldPlacementList;
          }
          catch(Exception ex)
          {
            // Exceptions from the coupler lookup are logged and rethrown; the cache is left as it
            // was.
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:ProxyBiz.PlacementList PlacementList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
          }}
        }
        set {
          using (new Log4NetRuntimeContextScope("set_ProxyBiz.PlacementList PlacementList"))
          {            if (this._fieldPlacementList != null && this._fieldPlacementList.Equals(value) || this._fieldPlacementListId.IsLoaded == false && value == null) {
              return;
            }

            // Validation happens before the transaction and the lock are taken.
            this.ValidateObjectSessionInstances(value);

          using (TransactionScope ts = new TransactionScope(this.SessionInstance))
          {          int retry = 0;
          lock(this.LockObject)
          {
          while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if(!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing )
              {
                ReliableChannelHelper.ForceCheckAlive (this.SessionInstance, ref retry);
              }
              else
              {
          {
            // Local state changes only after the channel call returns, so a failed or retried call
            // leaves the cache, the id and the rollback record unchanged.
            if (value != null) {
              this.GetChannel().set_PlacementListRef_Long(
                this.OID_Long, 
                this.ParentId_Long, 
                this.ServerObjectId, 
                value.OID_Long);
              // The id is updated first, so a later get finds a loaded id that matches the new
              // cache.
              this._fieldPlacementListId.SetOID(value.OID_Long, this.SessionInstance);
              // The old cached object must be handed to RollbackManager before the next line
              // overwrites the cache. In the reverse order, the new value would be recorded
              // instead of the old one.
              this.RollbackManager.Set(this._fieldPlacementList, PropertyId.Panel_PlacementListRef, this);
              this._fieldPlacementList = value;
                          } else {
              this.GetChannel().set_PlacementList_Long(
                this.OID_Long, 
                this.ParentId_Long, 
                this.ServerObjectId, 
                null);
              // Clearing stores OID 0 as the local id and records the old cached object for
              // rollback before setting the cache to null.
              this._fieldPlacementListId.SetOID(0, this.SessionInstance);
              this.RollbackManager.Set(this._fieldPlacementList, PropertyId.Panel_PlacementListRef, this);
              this._fieldPlacementList = null;
            }
            }

                // This line is reached only after the whole block above has run without throwing,
                // so the alive flag reflects a completed write.
                this.SessionInstance.IsServiceAlive = true;
              break;
              }
          }
          catch (CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
          }
          catch(Exception ex)
          {
                                                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Panel:ProxyBiz.PlacementList PlacementList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
          }
          }
          }
          // Commit follows the loop. The cache and id were already changed inside it, before this
          // commit.
          ts.Commit();} 
      }
    }
    }

    /// <summary>
    /// Runs the server's RotateCenter_Long for this panel inside a committed transaction, then
    /// calls OnRotateCenterBusinessRuleCheck. The operation takes no arguments beyond the object's
    /// identity.
    /// </summary>
    public void RotateCenter()
    {

      using (new Log4NetRuntimeContextScope("RotateCenter_Long"))
      {
        try
        {
          // The inner loop catches only transport errors. Anything else leaves through the outer
          // catch, which skips Commit.
          using (TransactionScope ts = new TransactionScope(this.SessionInstance))
          {
            int retry = 0;
            lock (this.LockObject)
            {
              while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                  {
                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                  }
                  else
                  {
                                    this.GetChannel().RotateCenter_Long(
                                    this.OID_Long,
                                    this.ParentId_Long,
                                    this.ServerObjectId);

                    this.SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
              }
            }

            ts.Commit();
          }
          // The hook runs after the scope has been committed and disposed, and outside the lock.
          // Its exceptions still reach the outer catch below.
          this.OnRotateCenterBusinessRuleCheck();
        }
        catch (Exception ex)
        {
          // The outer catch logs and rethrows everything, including errors from the hook and from
          // the transaction scope itself.
          Logger.DoLog("Panel.RotateCenter(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Same shape as RotateCenter, but calls RotateOrigin_Long and then
    /// OnRotateOriginBusinessRuleCheck once the transaction is committed.
    /// </summary>
    public void RotateOrigin()
    {

      using (new Log4NetRuntimeContextScope("RotateOrigin_Long"))
      {
        try
        {
          using (TransactionScope ts = new TransactionScope(this.SessionInstance))
          {
            int retry = 0;
            lock (this.LockObject)
            {
              while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                  {
                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                  }
                  else
                  {
                                    this.GetChannel().RotateOrigin_Long(
                                    this.OID_Long,
                                    this.ParentId_Long,
                                    this.ServerObjectId);

                    this.SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
              }
            }

            ts.Commit();
          }
          // Runs only if the transaction block completed without throwing.
          this.OnRotateOriginBusinessRuleCheck();
        }
        catch (Exception ex)
        {
          Logger.DoLog("Panel.RotateOrigin(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Writes a name for one row and column cell on the server. No range check is made here, so the
    /// indices go to the server exactly as given.
    /// </summary>
    public void SetNameAt(System.String strName, System.Int32 nRow, System.Int32 nColumn)
    {

      using (new Log4NetRuntimeContextScope("SetNameAt_Long"))
      {
        try
        {
                // The arguments are copied into locals that the channel call uses. The hook below
                // still receives the original parameters, which hold the same values.
                System.String p_strName = strName;
               System.Int32 p_nRow = nRow;
               System.Int32 p_nColumn = nColumn;


          using (TransactionScope ts = new TransactionScope(this.SessionInstance))
          {
            int retry = 0;
            lock (this.LockObject)
            {
              while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                  {
                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                  }
                  else
                  {
                                    this.GetChannel().SetNameAt_Long(
                                    this.OID_Long,
                                    this.ParentId_Long,
                                    this.ServerObjectId,
                                    p_strName,
                                    p_nRow,
                                    p_nColumn);

                    this.SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
              }
            }

            ts.Commit();
          }
          // The hook gets the same name, row and column that were sent, after the commit.
          this.OnSetNameAtBusinessRuleCheck(strName, nRow, nColumn);
        }
        catch (Exception ex)
        {
          Logger.DoLog("Panel.SetNameAt(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// The read-only counterpart of SetNameAt: it has no transaction and no hook, only the retried
    /// read of the cell at nRow and nColumn.
    /// </summary>
    public System.String GetNameAt(System.Int32 nRow, System.Int32 nColumn)
    {
      using (new Log4NetRuntimeContextScope("GetNameAt_Long"))
      {
        try
        {
               System.Int32 p_nRow = nRow;
               System.Int32 p_nColumn = nColumn;

            // default(string) is null, so the method returns null if no pass of the loop succeeds.
            System.String retVal = default(System.String);
            int retry = 0;
            lock (this.LockObject)
            {
              while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                  {
                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                  }
                  else
                  {
                                    System.String res =
                                    this.GetChannel().GetNameAt_Long(
                                    this.OID_Long,
                                    this.ParentId_Long,
                                    this.ServerObjectId,
                                    p_nRow,
                                    p_nColumn);
                            // Whatever the server returns, including null or an empty string, is
                            // passed through unchanged.
                            retVal = res ;

                    this.SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
              }
            }

            return retVal;
        }
        catch (Exception ex)
        {
          Logger.DoLog("Panel.GetNameAt(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Asks the server to add a fiducial of the given type and key to this panel, reloads the
    /// panel, wraps the returned data as a child of this panel, and lets the business-rule hook
    /// have the final say on the result.
    /// </summary>
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement AddNewFiducial(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType fiducialType, System.String strKeyRef)
    {

      using (new Log4NetRuntimeContextScope("AddNewFiducial_Long"))
      {
        try
        {
          // A null fiducialType is sent as a null OID rather than rejected. For example, a type
          // with OID_Long 7 sends 7, while null sends null.
          long? p_fiducialType = null;
          if (fiducialType != null)
          {
            p_fiducialType = fiducialType.OID_Long;
          }

               System.String p_strKeyRef = strKeyRef;


          Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement retVal = null;
          // res is declared outside the loop so the wrapping step after the loop can see it. It
          // stays null if no call succeeds.
          Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement res = null;
          using (TransactionScope ts = new TransactionScope(this.SessionInstance))
          {
            int retry = 0;
            lock (this.LockObject)
            {
              while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                  {
                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                  }
                  else
                  {
                    res = this.GetChannel().AddNewFiducial_Long(
                                    this.OID_Long,
                                    this.ParentId_Long,
                                    this.ServerObjectId,
                                    p_fiducialType, p_strKeyRef);

                    this.SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
              }

              // Reload runs once after the loop, still under the lock and inside the transaction,
              // and before the new fiducial is wrapped. It runs whether or not the add succeeded.
              this.Reload();

            // set result instance
            if (res != null)
            {
              // The returned fiducial is parented to this panel in the same way as the
              // BarcodeFiducial getter's result. A null res leaves retVal null.
              retVal = ObjectInstanceHelper.GetOrCreateNonserver
                    <Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement,
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(this.SessionInstance,
                res, this /* parent*/, true /* isOk to set parent session*/ );
            }
            }

            // Commit comes after both the reload and the wrapping. An exception from either skips
            // it.
            ts.Commit();
          }
          // The hook's return value replaces retVal, so the caller gets whatever the hook hands
          // back, which may differ from the wrapped object.
          retVal = this.OnAddNewFiducialBusinessRuleCheck(retVal, fiducialType, strKeyRef);
          return retVal;
        }
        catch (Exception ex)
        {
          Logger.DoLog("Panel.AddNewFiducial(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Calls UpdateInkspotsFromMatrixDimensionChange_Long for this panel in a committed
    /// transaction, then OnUpdateInkspotsFromMatrixDimensionChangeBusinessRuleCheck. No arguments
    /// are sent beyond the object's identity.
    /// </summary>
    public void UpdateInkspotsFromMatrixDimensionChange()
    {

      using (new Log4NetRuntimeContextScope("UpdateInkspotsFromMatrixDimensionChange_Long"))
      {
        try
        {
          using (TransactionScope ts = new TransactionScope(this.SessionInstance))
          {
            int retry = 0;
            lock (this.LockObject)
            {
              while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                  {
                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                  }
                  else
                  {
                  this.GetChannel().UpdateInkspotsFromMatrixDimensionChange_Long(
                                    this.OID_Long,
                                    this.ParentId_Long,
                                    this.ServerObjectId);
                    // Unlike most members here, there is no blank line before this flag, but the
                    // order is the same: the flag is set only after the call returns.
                    this.SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
              }
            }

            ts.Commit();
          }
          // The hook runs after the commit and outside the lock. Its exceptions reach the outer
          // catch.
          this.OnUpdateInkspotsFromMatrixDimensionChangeBusinessRuleCheck();
        }
        catch (Exception ex)
        {
          Logger.DoLog("Panel.UpdateInkspotsFromMatrixDimensionChange(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// A retried read with no transaction and no hook. It returns 0.0 when the loop ends without a
    /// successful call, which cannot be told apart from a real zero result.
    /// </summary>
    public System.Double GetMaxThicknessOfPanels()
    {

      using (new Log4NetRuntimeContextScope("GetMaxThicknessOfPanels_Long"))
      {
        try
        {
            System.Double retVal = default(System.Double);
            int retry = 0;
            lock (this.LockObject)
            {
              while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                  {
                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                  }
                  else
                  {
                                    System.Double res =
                                    this.GetChannel().GetMaxThicknessOfPanels_Long(
                                    this.OID_Long,
                                    this.ParentId_Long,
                                    this.ServerObjectId);
                            // The server's double is returned as is. No rounding or unit change
                            // happens here.
                            retVal = res ;

                    this.SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
              }
            }

            return retVal;
        }
        catch (Exception ex)
        {
          Logger.DoLog("Panel.GetMaxThicknessOfPanels(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Calls Mirror_Long for this panel in a committed transaction, then OnMirrorBusinessRuleCheck,
    /// in the same order as the rotate operations.
    /// </summary>
    public void Mirror()
    {

      using (new Log4NetRuntimeContextScope("Mirror_Long"))
      {
        try
        {
          using (TransactionScope ts = new TransactionScope(this.SessionInstance))
          {
            int retry = 0;
            lock (this.LockObject)
            {
              while (retry < this.SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                  {
                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retry);
                  }
                  else
                  {
                                    this.GetChannel().Mirror_Long(
                                    this.OID_Long,
                                    this.ParentId_Long,
                                    this.ServerObjectId);

                    this.SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }
                catch (CommunicationException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref retry, ex, this.SessionInstance);
                }
              }
            }

            ts.Commit();
          }
          // Reached only after a committed transaction. The hook can still throw, and its
          // exception is logged and rethrown below.
          this.OnMirrorBusinessRuleCheck();
        }
        catch (Exception ex)
        {
          Logger.DoLog("Panel.Mirror(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }
  }
}
