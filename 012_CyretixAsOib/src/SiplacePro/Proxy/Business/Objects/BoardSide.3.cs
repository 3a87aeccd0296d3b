#pragma warning disable 618

using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region BoardSide

    /// <summary>
    /// BoardSide
    /// </summary>
    public sealed partial class BoardSide : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Simple properties

        #region SubPanelCount
        
        /// <summary>
        /// SubPanelCount
        /// </summary>
        [Model(false)]
        public int SubPanelCount
        {
            get
            {
                // Stays 0 and is returned if the loop ends without a successful server call.
                var retValue = (int)0;
                #region Reliable channel
                // n counts attempts and is passed by reference to the helper methods, so they can
                // advance it; the loop ends on break, on a rethrown exception, or once n reaches
                // SessionInstance.MaxNumberOfRetryAttempts.
                var n = 0;
                while (n < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session marks the service as not alive and is not
                        // initializing, no server call is made; ForceCheckAlive receives the
                        // counter, and continue re-tests the loop condition so the attempt limit
                        // still applies.
                        if (!SessionInstance.IsServiceAlive &&
                            !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                            continue;
                        }

                        // Every server call in this class identifies the board side by the same
                        // three values: OID_Long, ParentId_Long and ServerObjectId.
                        retValue = GetChannel().get_SubPanelCount_Long(OID_Long, ParentId_Long, ServerObjectId);

                        // The liveness flag is on SessionInstance, not on this object, so setting
                        // it after a success affects every later call that checks the same
                        // session.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        // Transport failures do not leave the loop: the helper gets the counter
                        // and the exception, and the loop tries again while n stays below the
                        // limit.
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception is logged with the property name and rethrown
                        // unchanged, with no retry.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:int SubPanelCount: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                #endregion

                return retValue;
            }
        }

        #endregion

        #region Name

        /// <summary>
        /// Name
        /// </summary>
        [Documentation("Name string of the board side. Required for backward-compatibility with the Line Computer.")]
        [DefaultValue("")]
        [RangeValue(50)]
        [Model(true)]
        public string Name
        {
            get { return _fieldName; }
            set
            {
                // The static string.Equals accepts null on either side, so an equal value,
                // including null replacing null, returns before any transaction or server call.
                if (string.Equals(_fieldName, value))
                    return;

                
                // Commit is called only at the end of the block; an exception that escapes the
                // loop leaves through the using statement without reaching Commit.
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    #region Reliable channel
                    var n = 0;
                    while (n < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                                continue;
                            }

                            // The server is updated first; the rollback entry and the local field
                            // change only after this call returns, so a failed call leaves
                            // _fieldName as it was.
                            GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                            
                            #region Rollback support

                            // Must run before the assignment below, because it records the current
                            // (old) value of _fieldName under PropertyId.BoardSide_Name; swapping
                            // the two lines would record the new value.
                            RollbackManager.Set(_fieldName, PropertyId.BoardSide_Name, this);

                            #endregion

                            _fieldName = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref n, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:string Name: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    #endregion

                    // Reached whenever the loop ends without an exception, including when all
                    // attempts were used without a successful call.
                    transactionScope.Commit();
                }
            }

        }

        #endregion
        
        #endregion

        #region Complex properties

        #region BarcodeFiducial
        
        /// <summary>
        /// BarcodeFiducial. Returns the barcode fiducial of the boardside. There can only be one barcode fiducial per boardside, so this is a 1-to-1 relation between boardside and fiducial.
        /// </summary>
        [Model(false)]
        public FiducialPlacement BarcodeFiducial
        {
            get
            {
                // Stays null when the server returns no fiducial or when no attempt succeeds.
                FiducialPlacement retValue = null;
                #region Reliable channel
                var n = 0;
                while (n < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive &&
                            !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                            continue;
                        }

                        // The server returns a contract data object, not a proxy; null means the
                        // board side has no barcode fiducial.
                        var result = GetChannel().get_BarcodeFiducialNi_Long(OID_Long, ParentId_Long, ServerObjectId);

                        if (result != null)
                        {
                            // Wraps the contract object in a proxy FiducialPlacement through
                            // ObjectInstanceHelper, passing the session and this board side.
                            retValue = ObjectInstanceHelper.GetOrCreateNonserver
                               <Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(
                          SessionInstance, result, this, true);
                        }

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                #endregion

                return retValue;
            }
            set
            {
              // Reads through the getter, so this comparison costs a full server round trip and
              // compares against the server's current value; no local copy of this property
              // exists.
              FiducialPlacement oldValue = BarcodeFiducial;
            // && binds tighter than ||, so this is (old not null and equal) or (both null).
            // Example: old null and value null returns; old null and value X proceeds; old A and
            // value null proceeds because A.Equals(null) is expected to be false.
            if (oldValue != null && oldValue.Equals(value) || oldValue == null && value == null)
                return;

            // Runs before the transaction is opened and before any server call; value may be null
            // here.
            ValidateObjectSessionInstances(value);

            using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    #region Reliable channel
                    var n = 0;
                    while (n < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                                continue;
                            }

                            // A non-null value is sent only as its OID through the Ref setter;
                            // null goes through the other setter to clear the link. This setter
                            // keeps no local field and records no rollback entry.
                            if (value != null)
                                GetChannel().set_BarcodeFiducialRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                            else
                                GetChannel().set_BarcodeFiducial_Long(OID_Long, ParentId_Long, ServerObjectId, null);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref n, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:ProxyBiz.FiducialPlacement BarcodeFiducial: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    #endregion

                    // Commit follows the same rule as in Name: reached only if no exception leaves
                    // the loop.
                    transactionScope.Commit();
                }
            }
        }

        #endregion

        #region TotalPanelCount
        
        /// <summary>
        /// TotalPanelCount
        /// </summary>
        [Model(false)]
        public int TotalPanelCount
        {
            get
            {
                // Returned as 0 if no attempt succeeds; the value is never cached, so each read
                // asks the server again.
                var retValue = (int)0;
                #region Reliable channel
                var n = 0;
                while (n < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive &&
                            !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                            continue;
                        }

                        // Same three identifiers as every other call; the result is returned
                        // directly without conversion.
                        retValue = GetChannel().get_TotalPanelCount_Long(OID_Long, ParentId_Long, ServerObjectId);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:int TotalPanelCount: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                #endregion

                return retValue;
            }
        }

        #endregion

        #region IsRigidBodyPositionCorrection
        
        /// <summary>
        /// IsRigidBodyPositionCorrection
        /// </summary>
        [Model(false)]
        public bool IsRigidBodyPositionCorrection
        {
            get
            {
                // Stays false if no attempt succeeds.
                var retValue = (bool)false;
                #region Reliable channel
                var n = 0;
                while (n < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive &&
                            !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                            continue;
                        }

                        retValue = GetChannel().get_IsRigidBodyPositionCorrection_Long(OID_Long, ParentId_Long, ServerObjectId);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:bool IsRigidBodyPositionCorrection: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                #endregion

                return retValue;
            }
            set
            {
                
                // Unlike Name, this setter has no equality check, so assigning the current value
                // still opens a transaction and calls the server.
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    #region Reliable channel
                    var n = 0;
                    while (n < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                                continue;
                            }

                            // Only the server is updated; there is no local field and no rollback
                            // entry for this flag.
                            GetChannel().set_IsRigidBodyPositionCorrection_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref n, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:bool IsRigidBodyPositionCorrection: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    #endregion

                    transactionScope.Commit();
                }
            }
        }

        #endregion

        #region PlacementList
        
        /// <summary>
        /// PlacementList
        /// </summary>
        [Documentation("A Placement list contains all the necessary component placement data to place components on a board (via board sides and panels).  Use this type of link to maintain a live connection to a placement list.")]
        [PropertyStereoType(PropertyType.Coupler)]
        [DefaultValue((string)null)]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public PlacementList PlacementList
        {
            get
        {
          // This getter has no retry loop: any failure, including from the coupler lookup, is
          // logged and rethrown.
          try
          {
            // Lazy load: the proxy is resolved only when the cache is empty and the coupler id is
            // loaded, and later reads reuse the cached object. If the id is not loaded, null is
            // returned without any server call.
            if (_fieldPlacementList == null && _fieldPlacementListId.IsLoaded)
              _fieldPlacementList = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PlacementList>(SessionInstance,
                                                                                     _fieldPlacementListId);

            return _fieldPlacementList;
          }
          catch (Exception e)
          {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:ProxyBiz.PlacementList PlacementList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
            throw;
          }
        }
            set
            {
              // Compares against the cached field, not the getter, so no lazy load happens here;
              // the cache can still be null while the coupler id is loaded.
              PlacementList oldValue = _fieldPlacementList;
              // Example: cache A and value A returns early; cache null, id not loaded and value
              // null returns early; cache null, id loaded and value null goes on to clear the link
              // on the server.
              if (oldValue != null && oldValue.Equals(value) || _fieldPlacementListId.IsLoaded == false && value == null)
                return;

              // Runs before the transaction and any server call; value may be null.
              ValidateObjectSessionInstances(value);

              using (var transactionScope = new TransactionScope(SessionInstance))
              {
                  #region Reliable channel
                  var n = 0;
                  while (n < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                      try
                      {
                          if (!SessionInstance.IsServiceAlive &&
                              !SessionInstance.IsInitializing)
                          {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                              continue;
                          }

                          if (value != null)
                          {
                            // The server link is set first; the coupler id, rollback entry and
                            // cache change only after the call returns, so a failed call leaves
                            // them unchanged.
                            GetChannel().set_PlacementListRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                            // Keeps the coupler id in step with the new object, so a later getter
                            // with an empty cache would resolve the same list.
                            _fieldPlacementListId.SetOID(value.OID_Long, SessionInstance);

                            #region Rollback support

                            // Records the old cached object before the next line overwrites it;
                            // swapping the two lines would record the new list instead.
                            RollbackManager.Set(_fieldPlacementList, PropertyId.BoardSide_PlacementListRef, this);

                            #endregion

                            _fieldPlacementList = value;

                          }
                          else
                          {
                            // Clears the link on the server; the coupler id is then set to OID 0
                            // to match.
                            GetChannel().set_PlacementList_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                            _fieldPlacementListId.SetOID(0, SessionInstance);

                            #region Rollback support

                            // Records the old cached object for rollback, as in the non-null
                            // branch, before the cache is cleared.
                            RollbackManager.Set(_fieldPlacementList, PropertyId.BoardSide_PlacementListRef, this);

                            #endregion

                            _fieldPlacementList = null;
                          }

                          SessionInstance.IsServiceAlive = true;
                          break;
                      }
                      catch (CommunicationException e)
                      {
                          ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                      }
                      catch (SocketException se)
                      {
                          ReliableChannelHelper.HandleCommunicationError(ref n, se, SessionInstance);
                      }
                      catch (Exception e)
                      {
                          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:ProxyBiz.PlacementList PlacementList: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                          throw;
                      }
                  }
                  #endregion

                  // Commit runs only if no exception left the loop.
                  transactionScope.Commit();
              }
            }
        }

        #endregion

        #region IsBoardSideHeavy
        
        /// <summary>
        /// IsBoardSideHeavy
        /// </summary>
        [Model(false)]
        public bool IsBoardSideHeavy
        {
            get
            {
                // Stays false if no attempt succeeds.
                var retValue = (bool)false;
                #region Reliable channel
                var n = 0;
                while (n < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive &&
                            !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                            continue;
                        }

                        retValue = GetChannel().get_IsBoardSideHeavy_Long(OID_Long, ParentId_Long, ServerObjectId);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref n, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:bool IsBoardSideHeavy: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }
                #endregion

                return retValue;
            }
            set
            {
                
                // No equality check: every assignment, even of the current value, runs a
                // transaction and a server call.
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    #region Reliable channel
                    var n = 0;
                    while (n < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive &&
                                !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                                continue;
                            }

                            // Only the server holds this flag; nothing local is updated or
                            // recorded for rollback.
                            GetChannel().set_IsBoardSideHeavy_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref n, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide:bool IsBoardSideHeavy: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    #endregion

                    transactionScope.Commit();
                }
            }
        }

        #endregion

        #endregion

        #region Methods

        #region IsPanelInkSpot

        /// <summary>
        /// IsPanelInkSpot. Determines whether the given ref des is an inkspot on this panel side
        /// </summary>
        /// <param name="strRefDes">Reference designator (example: C23)</param>
        /// <returns>True if it is, false if not</returns>
        public bool IsPanelInkSpot(string strRefDes)
        {
            // The outer try covers the whole method, while the inner catch takes only transport
            // exceptions, so any other exception leaves the loop, is logged once here and
            // rethrown.
            try
            {
          // The reference designator goes to the server unchanged; this method does not check it
          // for null or empty.
          var _strRefDes = strRefDes;

          var returnValue = (bool)false;
          #region Reliable channel
          var n = 0;
          while (n < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                  if (!SessionInstance.IsServiceAlive &&
                      !SessionInstance.IsInitializing)
                  {
                      ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                      continue;
                  }

                  // A read-only query, so no TransactionScope is opened.
                  returnValue = GetChannel().IsPanelInkSpot_Long(OID_Long, ParentId_Long, ServerObjectId, _strRefDes);

                  SessionInstance.IsServiceAlive = true;
                  break;
              }
              catch (CommunicationException e)
              {
                  ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
              }
              catch (SocketException se)
              {
                  ReliableChannelHelper.HandleCommunicationError(ref n, se, SessionInstance);
              }
            }
            #endregion

            // false either when the server answers false or when no attempt succeeds.
            return returnValue;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.IsPanelInkSpot(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #region IsComponentPlacementOnSide

        /// <summary>
        /// IsComponentPlacementOnSide. Determines whether the given componentplacement is on this boardside
        /// </summary>
        /// <param name="cp">Componentplacement to check for</param>
        /// <returns>True if it is, false if not</returns>
        public bool IsComponentPlacementOnSide(ComponentPlacement cp)
        {
            try
            {
          // Only the placement's OID is sent. Example: a placement with OID_Long 42 is sent as 42,
          // and a null placement as null, without a local check.
          var _cp = cp!=null?new System.Nullable<long>(cp.OID_Long):null;

          var returnValue = (bool)false;
          #region Reliable channel
          var n = 0;
          while (n < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                  if (!SessionInstance.IsServiceAlive &&
                      !SessionInstance.IsInitializing)
                  {
                      ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                      continue;
                  }

                  // A read-only query with no transaction; the server decides membership from the
                  // OID.
                  returnValue = GetChannel().IsComponentPlacementOnSide_Long(OID_Long, ParentId_Long, ServerObjectId, _cp);

                  SessionInstance.IsServiceAlive = true;
                  break;
              }
              catch (CommunicationException e)
              {
                  ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
              }
              catch (SocketException se)
              {
                  ReliableChannelHelper.HandleCommunicationError(ref n, se, SessionInstance);
              }
            }
            #endregion

            return returnValue;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.IsComponentPlacementOnSide(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion
        #region AddNewFiducial

        /// <summary>
        /// AddNewFiducial. Add a new fiducial to the boardside
        /// </summary>
        /// <param name="fiducialType">Type of fiducial to add</param>
        /// <param name="strKeyRef">Reference designator (example: "C23")</param>
        /// <returns>The created fiducial</returns>
        public FiducialPlacement AddNewFiducial(FiducialType fiducialType, string strKeyRef)
        {
            try
            {
          // Only the type's OID is sent: a type with OID_Long 7 becomes 7, and a null type becomes
          // null, which is passed on to the server.
          var _fiducialType = fiducialType!=null?new System.Nullable<long>(fiducialType.OID_Long):null;
           var _strKeyRef = strKeyRef;

          FiducialPlacement returnValue = null;
          // Declared outside the loop so the raw server result is still available after the loop
          // for wrapping.
          Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement result = null;

          // The server-side creation and the wrapping below run inside one scope; an exception
          // before Commit leaves through the using statement without committing.
          using (var transactionScope = new TransactionScope(SessionInstance))
              {
                  #region Reliable channel
                  var n = 0;
                  while (n < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                      try
                      {
                          if (!SessionInstance.IsServiceAlive &&
                              !SessionInstance.IsInitializing)
                          {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                              continue;
                          }

                          // Creates the fiducial on the server; the result is a contract data
                          // object, not a proxy.
                          result = GetChannel().AddNewFiducial_Long(OID_Long, ParentId_Long, ServerObjectId, _fiducialType, _strKeyRef);

                          SessionInstance.IsServiceAlive = true;
                          break;
                      }
                      catch (CommunicationException e)
                      {
                          ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                      }
                      catch (SocketException se)
                      {
                          ReliableChannelHelper.HandleCommunicationError(ref n, se, SessionInstance);
                      }
                  }
                  #endregion

                  // Reload is called after the loop on every path that leaves it without an
                  // exception, including when no attempt succeeded, and before the result is
                  // wrapped.
                  Reload();

          // If the server returned null, or no attempt succeeded, returnValue stays null.
          if (result != null)
          returnValue = ObjectInstanceHelper.GetOrCreateNonserver
                <Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(
                SessionInstance, result, this, true);

          // Commits only after the Reload and the wrapping have both finished without an
          // exception.
          transactionScope.Commit();
              }

              // The hook runs after the scope is committed and disposed. It receives the wrapped
              // result and the original arguments (the type object, not its OID), and its return
              // value replaces the result.
              returnValue = OnAddNewFiducialBusinessRuleCheck(returnValue, fiducialType, strKeyRef);

              return returnValue;
            }
            catch (Exception e)
            {
                // Exceptions from any step, including Reload, the wrapping and the hook, are
                // logged once and rethrown.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.AddNewFiducial(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion
        #region AddNewInkspot

        /// <summary>
        /// AddNewInkspot. Add a new inkspot to the boardside
        /// </summary>
        /// <param name="fiducialType">Type of fiducial for the inkspot</param>
        /// <param name="strKeyRef">Reference designator (example: "C23")</param>
        /// <returns>Creates inkspot</returns>
        public FiducialPlacement AddNewInkspot(FiducialType fiducialType, string strKeyRef)
        {
            try
            {
          // Same conversion as in AddNewFiducial: only the OID of the type is sent, and null stays
          // null.
          var _fiducialType = fiducialType!=null?new System.Nullable<long>(fiducialType.OID_Long):null;
           var _strKeyRef = strKeyRef;

          FiducialPlacement returnValue = null;
          Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement result = null;

          using (var transactionScope = new TransactionScope(SessionInstance))
              {
                  #region Reliable channel
                  var n = 0;
                  while (n < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                      try
                      {
                          if (!SessionInstance.IsServiceAlive &&
                              !SessionInstance.IsInitializing)
                          {
                              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref n);
                              continue;
                          }

                          // Creates the inkspot on the server inside the transaction; the returned
                          // contract object is wrapped below in the same way as a fiducial.
                          result = GetChannel().AddNewInkspot_Long(OID_Long, ParentId_Long, ServerObjectId, _fiducialType, _strKeyRef);

                          SessionInstance.IsServiceAlive = true;
                          break;
                      }
                      catch (CommunicationException e)
                      {
                          ReliableChannelHelper.HandleCommunicationError(ref n, e, SessionInstance);
                      }
                      catch (SocketException se)
                      {
                          ReliableChannelHelper.HandleCommunicationError(ref n, se, SessionInstance);
                      }
                  }
                  #endregion

                  // As in AddNewFiducial, Reload runs after the loop on every path that leaves it
                  // without an exception, before wrapping and commit.
                  Reload();

          if (result != null)
          returnValue = ObjectInstanceHelper.GetOrCreateNonserver
                <Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialPlacement, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialPlacement>(
                SessionInstance, result, this, true);

          transactionScope.Commit();
              }

              // The inkspot hook runs outside the committed transaction, gets the original
              // arguments, and its return value is what the caller receives.
              returnValue = OnAddNewInkspotBusinessRuleCheck(returnValue, fiducialType, strKeyRef);

              return returnValue;
            }
            catch (Exception e)
            {
                // Any exception, whether from the loop, Reload, the wrapping or the hook, is
                // logged with the method name and rethrown.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BoardSide.AddNewInkspot(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #endregion
    }

    #endregion
}
