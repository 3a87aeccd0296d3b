#region Using Statements
using System;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

using ProxyAssociationId       = Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// The Table Class contains all functionality related to the table object.
  /// </summary>
  #region Class Definition
  public sealed partial class Table
       : ServerObjectBase
       , IDeserializationCallback
       , Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy
       , Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
  {
    #region Public Methods

    /// <summary>
    /// Removes the feeder with the logical feeder number and type specified in pFeeder from the 
    /// table. The logical feeder number and type are identifying the feeder.
    /// </summary>
    /// <param name="pFeeder">IN - Feeder object which should be removed from the table
    /// </param>
    /// <returns>  	<c>TRUE</c> if the feeder could be removed<br/>
    /// <c>FALSE</c> otherwise </returns>
    /// <remarks>	Please note:
    /// - Test tapes and segment tapes in a tape feeder are not removed by default.
    ///   They are unloaded first
    ///   
    /// - Stacked components are not removed, they get assigned as first-layered
    /// </remarks>
    public bool RemoveFeeder(
      Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder  pFeeder  // in
    )
    {
      // The remote removal runs inside a session transaction. Afterwards the business rule check
      // gets the server's result and may replace it. The check runs after the scope has been
      // committed and disposed, so it sees the model after the change.
      try
      {        
        // The feeder must be an ObjectBase. A null argument fails here with a
        // NullReferenceException and any other IFeeder implementation fails with an
        // InvalidCastException, before any remote call. Both are logged and rethrown below.
        long pFeederOID = ((ObjectBase)pFeeder).OID_Long;
      
        Boolean ret = false;
        {
        Boolean tmpRet = false;
          // The transaction is opened before the first attempt and spans all retries, so every
          // attempt belongs to the same transaction.
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            // Each attempt either probes the service or calls it once. ForceCheckAlive and
            // HandleCommunicationError take the counter by ref, so they decide how many attempts
            // remain. The loop bound alone does not fix the number of attempts.
            for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; retryAttempts++)
            {
              try
              {
                // During initialization the call is made even when the service is flagged as not
                // alive. The alive probe is used only outside initialization.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                else
                {
                  // GetChannel is called on every attempt, so a retry after a communication error
                  // uses whatever channel the session manager hands out at that point.
                  tmpRet = GetChannel().RemoveFeeder_Long(OID_Long, pFeederOID );
    
                  // A successful call sets the flag on the shared session, so later calls through
                  // any proxy of this session skip the alive probe.
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
              catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
            }
          // If no attempt reaches the service, tmpRet keeps its initial false and the method
          // returns false rather than throwing, unless the error handler throws itself.
          ret = tmpRet;
          // Commit is reached once the loop ends, whether or not a call got through. An exception
          // leaving the loop skips Commit, and the scope is disposed uncommitted.
          transactionScope.Commit();
        }
      }

        // validate checks after model changes
        ret = OnRemoveFeederBusinessRuleCheck(ret, 

    
                                                                                       pFeeder
                                             
            );

    return ret;
      }
      catch (Exception e)
      {
        Logger.DoLog(
          "Table.RemoveFeeder(): Got exception!", 
          Logger.LogLevel.Error, e);

  // The bare throw rethrows with the original stack trace, so logging here does not swallow the
  // exception.
  throw;
      }
    }
    
    
    /// <summary>
    /// Gets the track area with the start track lStartTrack from the table. If lStartTrack equals zero 
    /// the track area with the lowest possible start track is determined.
    /// </summary>
    /// <param name="lStartTrack">IN - Start track of the track area
    /// </param>
    /// <param name="ppTrackArea">OUT - Track area object
    /// </param>
    /// <returns>TRUE if the track area with the specified start track could be retrieved
    /// FALSE otherwise
    /// </returns>
    public bool GetEmptyTrackArea(
      int  lStartTrack  // in
			, out TrackArea  ppTrackArea        // out
    )
    {
      // This is a read-only query, with no transaction scope and no business rule check.
      try
      {        
        int arg_lStartTrack = lStartTrack;
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea temp_ppTrackArea = null;
        // The out parameter is assigned before the remote call, so it holds null on every normal
        // return, including when all attempts fail.
        ppTrackArea = null;
        bool tmpRet = false;
        
        Boolean ret = false;
        {
            for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; retryAttempts++)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                else
                {
                  tmpRet = GetChannel().GetEmptyTrackArea_Long(OID_Long, arg_lStartTrack, out temp_ppTrackArea );
    
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
              catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
            }
        ret = tmpRet;
        // The proxy object is built only when the table has a named server parent and the server
        // returned an area. Otherwise ppTrackArea stays null even if ret is true, so callers must
        // check both.
        if (ServerParentNamed != null && temp_ppTrackArea != null)
        {
          ppTrackArea = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrackArea, TrackArea>(SessionInstance, temp_ppTrackArea, this, false);
        }
      }
      return ret;
      }
      catch (Exception e)
      {
        Logger.DoLog(
          "Table.GetEmptyTrackArea(): Got exception!", 
          Logger.LogLevel.Error, e);

  throw;
      }
    }
    
    
    /// <summary>Changes the start track andPlaceFixed property of the feeder 
	/// identified by the logical feeder number and type specified in pFeeder from the 
	/// table.
    /// </summary>
    /// <param name="pFeeder">IN - Feeder object to identify the feeder to change
    /// </param>
    /// <param name="lOldStartTrack">IN - Current track of the feeder to change
    /// </param>
    /// <returns>TRUE if the feeder could be changed
    /// FALSE otherwise
    /// </returns>
    public bool ChangeFeeder(
      Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder  pFeeder  // in
			, int  lOldStartTrack  // in
    )
    {
      // This follows the same order as RemoveFeeder. The change runs in a transaction, then the
      // business rule check receives the server's result together with the original
      // lOldStartTrack, and its return value is what the caller sees.
      try
      {        
        long pFeederOID = ((ObjectBase)pFeeder).OID_Long;
      
        int arg_lOldStartTrack = lOldStartTrack;
        
        Boolean ret = false;
        {
        Boolean tmpRet = false;
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; retryAttempts++)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                else
                {
                  tmpRet = GetChannel().ChangeFeeder_Long(OID_Long, pFeederOID
        , arg_lOldStartTrack);
    
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
              catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
            }
          ret = tmpRet;
          transactionScope.Commit();
        }
      }

        // validate checks after model changes
        ret = OnChangeFeederBusinessRuleCheck(ret, 

    
                                                                                       pFeeder, lOldStartTrack
                                             
            );
        
    return ret;
      }
      catch (Exception e)
      {
        Logger.DoLog(
          "Table.ChangeFeeder(): Got exception!", 
          Logger.LogLevel.Error, e);

  throw;
      }
    }
    /// <summary>Gets the lowest possible start track for the feeder 
	/// identified by the logical feeder number and type specified in pFeeder.
	/// </summary>
    /// <param name="pFeeder">IN - Feeder object to identify the feeder
    /// </param>
    /// <param name="plStartTrack">OUT - Current track of the feeder
    /// </param>
    /// <returns>TRUE if the start track could be determined
    /// FALSE otherwise
    /// </returns>
    public bool GetFirstPossibleStartTrack(
      Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder  pFeeder  // in
			, out int  plStartTrack        // out
    )
    {
      // This is a query without a transaction or business rule check; the server result goes
      // straight into ret.
      try
      {        
        long pFeederOID = ((ObjectBase)pFeeder).OID_Long;
      
        int temp_plStartTrack = 0;
        // The out parameter is assigned up front so it is defined on every normal return.
        plStartTrack = 0;
        
        Boolean ret = false;
        {
            for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; retryAttempts++)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                else
                {
                  ret = GetChannel().GetFirstPossibleStartTrack_Long(OID_Long, pFeederOID
        , out temp_plStartTrack );
    
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
              catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
            }
        }
        
   	      // The value is copied only after the loop. If no attempt succeeded, the caller gets 0
   	      // together with false, so a 0 here must be read together with the result.
   	      plStartTrack = temp_plStartTrack;
            
    return ret;
      }
      catch (Exception e)
      {
        Logger.DoLog(
          "Table.GetFirstPossibleStartTrack(): Got exception!", 
          Logger.LogLevel.Error, e);

  throw;
      }
    }
    
    /// <summary>Set FixedPlacement property for all feeders of this table and/or
	/// set FixedPlacement property for all components for which this rule is applicable
    /// </summary>
    /// <param name="bSetFeedersFixed">IN - Enables the set all feeders fixed function
    ///
    /// </param>
    /// <param name="bSetComponentsFixed">IN - Enables the set all components  fixed function
    /// </param>
    public void SetAllFixed(
      bool  bSetFeedersFixed  // in
			, bool  bSetComponentsFixed  // in
    )
    {
      // The remote call has no result, so the business rule check receives only the two flags. The
      // check also runs when no attempt got through.
      try
      {        
        bool arg_bSetFeedersFixed = bSetFeedersFixed;
        bool arg_bSetComponentsFixed = bSetComponentsFixed;
        
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; retryAttempts++)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              else
              {
                GetChannel().SetAllFixed_Long(OID_Long, arg_bSetFeedersFixed
        , arg_bSetComponentsFixed);
  
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
            catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
          }
          transactionScope.Commit();
        }

        // validate checks after model changes
        OnSetAllFixedBusinessRuleCheck(bSetFeedersFixed, bSetComponentsFixed);
        
      }
      catch (Exception e)
      {
        Logger.DoLog(
          "Table.SetAllFixed(): Got exception!", 
          Logger.LogLevel.Error, e);

  throw;
      }
    }
    /// <summary>Unset FixedPlacement property for all feeders of this table and/or
	/// set FixedPlacement property for all components for which this rule is applicable
    /// </summary>
    /// <param name="bSetFeedersUnFixed">IN - Enables the set all feeders unfixed function
    /// 
    /// </param>
    /// <param name="bSetComponentsUnFixed">IN - Enables the set all components unfixed function
    /// </param>
    public void SetAllUnFixed(
      bool  bSetFeedersUnFixed  // in
			, bool  bSetComponentsUnFixed  // in
    )
    {
      // This mirrors SetAllFixed, with the same order of transaction, retry loop and business rule
      // check.
      try
      {        
        bool arg_bSetFeedersUnFixed = bSetFeedersUnFixed;
        bool arg_bSetComponentsUnFixed = bSetComponentsUnFixed;
        
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; retryAttempts++)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              else
              {
                GetChannel().SetAllUnFixed_Long(OID_Long, arg_bSetFeedersUnFixed
        , arg_bSetComponentsUnFixed);
  
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
            catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
          }
          transactionScope.Commit();
        }

        // validate checks after model changes
        OnSetAllUnFixedBusinessRuleCheck(bSetFeedersUnFixed, bSetComponentsUnFixed);
        
      }
      catch (Exception e)
      {
        Logger.DoLog(
          "Table.SetAllUnFixed(): Got exception!", 
          Logger.LogLevel.Error, e);

  throw;
      }
    }
    /// <summary>Assigns the feeder
	/// identified by the logical feeder number and type specified in pFeeder from the 
	/// table. The station removes the specified feeder, if necessary, and loads it again.
    /// </summary>
    /// <param name="pFeeder">IN - Feeder object to identify the feeder to change
    /// </param>
    /// <param name="lStartTrack">IN - Current track of the feeder to change
    /// </param>
    /// <param name="bIsFixed">IN - TRUE if the placement should be fixed
    /// for the new feeder
    /// </param>
    /// <returns>TRUE if the feeder could be assigned
    /// FALSE otherwise
    /// </returns>
    public bool AssignFeeder(
      Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder  pFeeder  // in
			, int  lStartTrack  // in
			, bool  bIsFixed  // in
    )
    {
      // The business rule check receives the server result plus the original start track and fixed
      // flag, and its return value replaces the server's answer.
      try
      {        
        long pFeederOID = ((ObjectBase)pFeeder).OID_Long;
      
        int arg_lStartTrack = lStartTrack;
        bool arg_bIsFixed = bIsFixed;
        
        Boolean ret = false;
        {
        Boolean tmpRet = false;
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; retryAttempts++)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                else
                {
                  tmpRet = GetChannel().AssignFeeder_Long(OID_Long, pFeederOID
        , arg_lStartTrack
        , arg_bIsFixed);
    
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
              catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
            }
          ret = tmpRet;
          transactionScope.Commit();
        }
      }

        // validate checks after model changes
        ret = OnAssignFeederBusinessRuleCheck(ret, 

    
                                                                                       pFeeder
                                              , lStartTrack
                                              , bIsFixed 
                                             
            );

    return ret;
      }
      catch (Exception e)
      {
        Logger.DoLog(
          "Table.AssignFeeder(): Got exception!", 
          Logger.LogLevel.Error, e);

  throw;
      }
    }
    /// <summary>Gets the lowest possible start position of the feeder type specified 
	/// with pFeederType.
	/// </summary>
    /// <param name="pFeederType">IN - Feeder type to identify the feeder Type
    /// </param>
    /// <param name="plStartTrack">OUT - Lowest possible start position
    /// </param>
    /// <returns>TRUE if the start position could be determined
    /// FALSE otherwise
    /// </returns>
    public bool GetFirstPossibleStartTrack(
      Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType  pFeederType  // in
			, out int  plStartTrack        // out
    )
    {
      // This overload for a feeder type maps to GetFirstPossibleStartTrack2_Long on the channel.
      // Its log entry carries the name GetFirstPossibleStartTrack2, which tells the two overloads
      // apart in the log.
      try
      {        
        long pFeederTypeOID = ((ObjectBase)pFeederType).OID_Long;
      
        int temp_plStartTrack = 0;
        // The out parameter is assigned up front; with no successful attempt the caller gets 0 and
        // false.
        plStartTrack = 0;
        
        Boolean ret = false;
        {
            for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; retryAttempts++)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                else
                {
                  ret = GetChannel().GetFirstPossibleStartTrack2_Long(OID_Long, pFeederTypeOID
        , out temp_plStartTrack );
    
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
              catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
            }
        }
        
   	      plStartTrack = temp_plStartTrack;
            
    return ret;
      }
      catch (Exception e)
      {
        Logger.DoLog(
          "Table.GetFirstPossibleStartTrack2(): Got exception!", 
          Logger.LogLevel.Error, e);

  throw;
      }
    }
    /// <summary>Loads a feeder of the specified feeder type, you can also define the feeder position 
    /// and if the placement is fixed.
    /// </summary>
    /// <param name="feederType">IN - type of the feeder to load.
    /// </param>
    /// <param name="lStartTrack">IN - start track number.
    /// </param>
    /// <param name="bIsFixed">IN - TRUE if the placement should be fixed for the new feeder
    /// </param>
    /// <returns>TRUE if the feeder could be loaded
    /// FALSE otherwise
    /// </returns>
    /// <remarks>To load a dual feeder set the dual first track attribute of the IFeederType object
    /// to True. The first track number is 25
    /// </remarks>
    public bool LoadFeeder(
      Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType  feederType  // in
			, int  lStartTrack  // in
			, bool  bIsFixed  // in
    )
    {
      // This calls LoadFeeder2_Long and OnLoadFeeder2BusinessRuleCheck. The log text uses
      // LoadFeeder2, which is the name to search for in the log.
      try
      {        
        long feederTypeOID = ((ObjectBase)feederType).OID_Long;
      
        int arg_lStartTrack = lStartTrack;
        bool arg_bIsFixed = bIsFixed;
        
        Boolean ret = false;
        {
        Boolean tmpRet = false;
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; retryAttempts++)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                else
                {
                  tmpRet = GetChannel().LoadFeeder2_Long(OID_Long, feederTypeOID
        , arg_lStartTrack
        , arg_bIsFixed);
    
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
              catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
            }
          ret = tmpRet;
          transactionScope.Commit();
        }
      }

        // validate checks after model changes
        ret = OnLoadFeeder2BusinessRuleCheck(ret, 

    
                                                                                       feederType
                                               , lStartTrack
                                               , bIsFixed 
                                             
            );

    return ret;
      }
      catch (Exception e)
      {
        Logger.DoLog(
          "Table.LoadFeeder2(): Got exception!", 
          Logger.LogLevel.Error, e);

  throw;
      }
    }
    /// <summary>Loads a feeder of the specified feeder type at the first available track.
    /// </summary>
    /// <param name="feederType">IN - type of the feeder to load.
    /// </param>
    /// <returns>A TapeFeeder object is returned when the operation succeeds.
    /// NULL otherwise
    /// </returns>
    /// <remarks>The placement will be created unfixed.
    /// The first track number is 25. 
    /// </remarks>
    public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder LoadFeederOnFirstAvailableTrack(
      Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType  feederType  // in
    )
    {
      // Unlike the other loaders, this returns the feeder proxy. Null stands for failure, and the
      // business rule check may replace the returned object.
      try
      {        
        long feederTypeOID = ((ObjectBase)feederType).OID_Long;
      
        Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder ret = null;
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces.IFeeder temp_ret = null;
        
{
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; retryAttempts++)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                else
                {
                  temp_ret = GetChannel().LoadFeederOnFirstAvailableTrack_Long(OID_Long, feederTypeOID
        );
    
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
              catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
            }
        // Reload runs inside the transaction after the loop, whether or not the server loaded a
        // feeder. The table proxy is therefore reloaded before the new feeder is wrapped.
        Reload();
          if (temp_ret != null)
          {
              // The concrete contract type picks the proxy type. A non-null result of a type not
              // checked here leaves ret null, which looks the same to the caller as a failed load.
              if (temp_ret is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder)
              {
                  ret = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder, TapeFeeder>(
                      SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeeder)temp_ret, this, true);
              }
              
              else if (temp_ret is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder)
              {
                  ret = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder, LinearFeeder>(
                      SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder)temp_ret, this, true);
              }
              
              else if (temp_ret is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder)
              {
                  ret = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder, TrayFeeder>(
                      SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeeder)temp_ret, this, true);
              }
              
              else if (temp_ret is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder)
              {
                  ret = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder, MatrixTrayFeeder>(
                      SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder)temp_ret, this, true);
              }
              
              else if (temp_ret is Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder)
              {
                  ret = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder, ProcessingFeeder>(
                      SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeeder)temp_ret, this, true);
              }
              
        
      }
      
          transactionScope.Commit();
        }
      }

        // validate checks after model changes
        ret = OnLoadFeederOnFirstAvailableTrackBusinessRuleCheck(ret, 

    
                                                                                       feederType 
                                             
            );

    return ret;
      }
      catch (Exception e)
      {
        Logger.DoLog(
          "Table.LoadFeederOnFirstAvailableTrack(): Got exception!", 
          Logger.LogLevel.Error, e);

  throw;
      }
    }
    /// <summary>Loads a given feeder at the first available track after removing the specified uloaded feeder.
    /// </summary>
    /// <param name="feeder">IN - Feeder which should be loaded.
    /// </param>
    /// <returns>TRUE if the feeder could be loaded
    /// FALSE otherwise
    /// </returns>
    /// <remarks>The placement will be created unfixed.
    /// The first track number is 25. 
    /// </remarks>
    public bool LoadFeederOnFirstAvailableTrack(
      Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeeder  feeder  // in
    )
    {
      // This overload takes an existing feeder object and returns only success, not a proxy.
      // Unlike the feeder-type overload, it does not call Reload. Its log entry uses the name
      // LoadFeederOnFirstAvailableTrack2.
      try
      {        
        long feederOID = ((ObjectBase)feeder).OID_Long;
      
        Boolean ret = false;
        {
        Boolean tmpRet = false;
          using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
          {
            for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; retryAttempts++)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                else
                {
                  tmpRet = GetChannel().LoadFeederOnFirstAvailableTrack2_Long(OID_Long, feederOID
        );
    
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
              catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
            }
          ret = tmpRet;
          transactionScope.Commit();
        }
      }

        // validate checks after model changes
        ret = OnLoadFeederOnFirstAvailableTrack2BusinessRuleCheck(ret, 

    
                                                                                       feeder 
                                             
            );

    return ret;
      }
      catch (Exception e)
      {
        Logger.DoLog(
          "Table.LoadFeederOnFirstAvailableTrack2(): Got exception!", 
          Logger.LogLevel.Error, e);

  throw;
      }
    }
    /// <summary>Checks if a feeder type is allowed taking into account the boundary tracks.
    /// </summary>
    /// <param name="feederType">IN - type of the feeder to check.
    /// </param>
    /// <returns>TRUE if the feeder type is allowed
    /// FALSE otherwise
    /// </returns>
    public bool IsFeederTypeAllowed(
      Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType  feederType  // in
    )
    {
      // This is a read-only check with no transaction or business rule check. A false result also
      // comes back when every attempt failed, so it does not by itself show that the type is
      // disallowed.
      try
      {        
        long feederTypeOID = ((ObjectBase)feederType).OID_Long;
      
        Boolean ret = false;
        {
            for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; retryAttempts++)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                else
                {
                  ret = GetChannel().IsFeederTypeAllowed_Long(OID_Long, feederTypeOID
        );
    
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
              catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
            }
        }
    return ret;
      }
      catch (Exception e)
      {
        Logger.DoLog(
          "Table.IsFeederTypeAllowed(): Got exception!", 
          Logger.LogLevel.Error, e);

  throw;
      }
    }
    /// <summary>Accepts a feeder type and transfers it to the station controller that rules out a possible sequential or 
    /// automatic "LoadMagazine" process during placement.
    /// </summary>
    /// <param name="feederType">IN - type of the feeder to accept.
    /// </param>
    /// <param name="targetStartTrack">IN - target start track.
    /// </param>
    /// <returns>TRUE if the feeder could be loaded
    /// FALSE otherwise
    /// </returns>
    public bool AcceptFeederType(
      Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType  feederType  // in
			, int  targetStartTrack  // in
    )
    {
      // This runs without a transaction scope and without a business rule check, unlike the
      // loaders. ret is the server's answer directly, and it is false when no attempt succeeded.
      try
      {        
        long feederTypeOID = ((ObjectBase)feederType).OID_Long;
      
        int arg_targetStartTrack = targetStartTrack;
        
        Boolean ret = false;
        {
            for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; retryAttempts++)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                else
                {
                  ret = GetChannel().AcceptFeederType_Long(OID_Long, feederTypeOID
        , arg_targetStartTrack);
    
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch (System.ServiceModel.CommunicationException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
              catch (System.Net.Sockets.SocketException ex) {ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);}
            }
        }
    return ret;
      }
      catch (Exception e)
      {
        Logger.DoLog(
          "Table.AcceptFeederType(): Got exception!", 
          Logger.LogLevel.Error, e);

  throw;
      }
    }
    
    #endregion
    #region Communication

    /// <summary>
    /// The channel is looked up for this session by the contract name "ITable" on every call,
    /// rather than being held in a field.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITable GetChannel()
    {
      return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITable>
        ("ITable", SessionInstance);
    }

    /// <summary>
    /// This is an explicit IProxy implementation. Callers holding the table as IProxy get the live
    /// service channel, not the proxy object itself.
    /// </summary>
    object Architecture.Interfaces.IProxy.GetProxy()
    {
      return GetChannel();
    }

    internal override void ProcessCreateNotification(
      Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
      // The association id carried by the notification selects which child collection receives the
      // newly created object.
      switch ((ProxyAssociationId) notificationCreate.AID_Int)
      {
        case ProxyAssociationId.Table_m_spTrackAreas:
          _fieldTrackAreas.ProcessCreateNotification(notificationCreate);
          break;
        case ProxyAssociationId.Table_m_spComments:
          _fieldComments.ProcessCreateNotification(notificationCreate);
          break;
        case ProxyAssociationId.Table_m_spTrackInformations:
          _fieldTrackInformations.ProcessCreateNotification(notificationCreate);
          break;
        case ProxyAssociationId.Table_m_spExternalLinks:
          _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
          break;
        // Associations not listed here go to the OnCustomProcessCreateNotification hook. A new
        // child association of the table needs a case here or handling in that hook, or its create
        // notifications do not reach a collection.
        default:
          OnCustomProcessCreateNotification(notificationCreate);
          break;
      }
    }
    #endregion
  }
  #endregion
}
