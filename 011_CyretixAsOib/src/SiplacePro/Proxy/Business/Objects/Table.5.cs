/*
 * Client-side proxy members for a Table object that forward each request to a remote service
 * channel and hand back its answer. Every member follows the same path: arguments are reduced to
 * plain values or object OIDs, and a retry loop calls GetChannel() with the table's OID until one
 * call succeeds or the shared counter reaches SessionInstance.MaxNumberOfRetryAttempts. A success
 * marks the shared session as alive. The methods wrap that loop in a TransactionScope that is
 * committed afterwards, and several then pass the result through an On...BusinessRuleCheck call
 * whose value becomes the return value. Any exception that escapes is logged through Logger with
 * the member name and rethrown.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.Runtime.Serialization;
  using System.ServiceModel;
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
  using Objects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

/// <exclude/>
  public sealed partial class Table: ServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {

#region Methods

    /// <summary>
    /// Shifts the feeders from some blocked tracks, or returns <CODE>false</CODE> if no shift was possible.
    /// Returns <CODE>true</CODE> only if there are shifted feeders.
    /// </summary>
    /// <returns>true if there are feeders that have been moved</returns>
    public bool ShiftFeedersFromBlockedTracks()
    {
      // The outer try covers the remote call, the commit and the business rule check, so a failure
      // in any of them is logged once with the method name and then rethrown unchanged to the
      // caller.
      try
      {
        // Both flags start false. If the loop ends without a successful call, tempReturn is still
        // false, so the caller sees false in that case as well.
        bool returnValue = false;
        bool tempReturn = false;

        // The scope opens before the retry loop and is committed only after it. An exception that
        // escapes the loop leaves the using block without reaching Commit.
        using (var transactionScope = new TransactionScope(SessionInstance))
        {
              // cnt is the attempt counter. This method only passes it by ref to
              // ReliableChannelHelper and never changes it itself, so the helper calls decide when
              // the while condition fails and retrying stops.
              int cnt = 0;
              while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                  try
                  {
                      // When the session already knows the service is down and is not
                      // initializing, the remote call is skipped. ForceCheckAlive gets the counter
                      // by ref, and continue re-tests the loop condition and IsServiceAlive.
                      // During initialization the call is attempted even if the service is marked
                      // as not alive.
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                          continue;
                      }
          // The table is identified to the service only by its OID; the channel's boolean answer
          // is kept in tempReturn.
          tempReturn = GetChannel().ShiftFeedersFromBlockedTracks(OID);
          // Marking the shared session alive after a success lets later guarded calls on the same
          // SessionInstance go straight to the channel instead of through ForceCheckAlive.
          SessionInstance.IsServiceAlive = true;
          // break leaves the loop after the first success, so a succeeded call is never sent
          // again.
          break;
                      }
                      catch(CommunicationException cex)
                      {
                          // Communication and socket errors are handed to the helper together with
                          // the counter. Whether another attempt follows depends on how the helper
                          // changes cnt. Exceptions of any other type are not caught here and
                          // leave the loop at once.
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt,cex, SessionInstance); 
                      }
                      catch(System.Net.Sockets.SocketException sex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt, sex, SessionInstance);
                      }
              }  
        // The result is copied out before Commit. If Commit throws, the outer catch logs the
        // exception and no value is returned.
        returnValue = tempReturn;
          transactionScope.Commit();
        }
        // The business rule check runs after the commit and outside the scope. The value it
        // returns replaces the channel's answer as the method result.
        returnValue = OnShiftFeedersFromBlockedTracksBusinessRuleCheck(returnValue);
        return returnValue;
      }
      catch (Exception anException)
      {
        // throw; rethrows the same exception object with its original stack trace after logging.
        Logger.DoLog("Table.ShiftFeedersFromBlockedTracks(): Got exception!", Logger.LogLevel.Error, anException);
        throw;
      }
    }

#endregion Methods

#region Properties


    /// <exclude/>
  [Model(false)]
  public bool IsAnyComponentFixed
    {
        // A read-only query sent straight to the channel. Unlike the methods, the getter opens no
        // TransactionScope and runs no business rule check.
        get
        {
           // false is what the getter reports when the loop ends without a successful call.
           bool returnValue = false;
           // this is an execute of a servobject function
           int cnt = 0;
           // Same retry loop as the methods. cnt changes only through the ref calls into
           // ReliableChannelHelper.
           while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
           {
               try
               {
                   if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                   {
                       Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                       continue;
                   }
                   // get_IsAnyComponentFixed is the channel operation behind this property. It is
                   // called with the table's OID, so every read is a fresh round trip and nothing
                   // is cached.
                   returnValue = GetChannel().get_IsAnyComponentFixed(OID);
                   SessionInstance.IsServiceAlive = true;
                   break;
               }
               catch(CommunicationException cex)
               {
                   Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt,cex, SessionInstance); 
               }
               catch(System.Net.Sockets.SocketException sex)
               {
                   Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt, sex, SessionInstance);
               }
               catch (Exception e)
               {
                   // Unlike the methods, the getter catches every other exception inside the loop,
                   // logs it with the property name and rethrows. No further attempt is made after
                   // such an error.
                   Logger.DoLog("Table:bool IsAnyComponentFixed: Got exception!", Logger.LogLevel.Error, e);
                   throw;
               }
           }   
           return returnValue;
        }
        }

    /// <exclude/>
  [Model(false)]
  public bool IsAnyComponentUnfixed
    {
        // Mirrors IsAnyComponentFixed but calls get_IsAnyComponentUnfixed. Reading both properties
        // costs two separate remote calls, and the two answers are not taken at the same moment.
        get
        {
           // false is reported when no attempt succeeds.
           bool returnValue = false;
           // this is an execute of a servobject function
           int cnt = 0;
           while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
           {
               try
               {
                   if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                   {
                       Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                       continue;
                   }
                   // Only the table's OID is sent; the answer comes entirely from the service.
                   returnValue = GetChannel().get_IsAnyComponentUnfixed(OID);
                   SessionInstance.IsServiceAlive = true;
                   break;
               }
               catch(CommunicationException cex)
               {
                   Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt,cex, SessionInstance); 
               }
               catch(System.Net.Sockets.SocketException sex)
               {
                   Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt, sex, SessionInstance);
               }
               catch (Exception e)
               {
                   // Non-communication errors are logged with this property's name and rethrown,
                   // ending the loop.
                   Logger.DoLog("Table:bool IsAnyComponentUnfixed: Got exception!", Logger.LogLevel.Error, e);
                   throw;
               }
           }   
           return returnValue;
        }
        }

#endregion Properties

#region Methods

    /// <summary>
    /// Fixes or unfixes all feeders on all tracks and optionally also all components on all feeders.
    /// </summary>
    /// <param name="bFix">can take over the values</param>
    /// <param name="bApplyToComponentsAlso">can take over the values</param>
    public void FixFeedersAndComponents(bool bFix, bool bApplyToComponentsAlso)
    {
      try
      {
        // The copies of the flags are what travels over the channel. The original parameters are
        // what the business rule check receives.
        var tempbFix = bFix;
        var tempbApplyToComponentsAlso = bApplyToComponentsAlso;
        using (var transactionScope = new TransactionScope(SessionInstance))
        {
              int cnt = 0;
              while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                  try
                  {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                          continue;
                      }
          // The call returns nothing. Success is only visible as the absence of an exception,
          // after which the session is marked alive.
          GetChannel().FixFeedersAndComponents(OID, tempbFix, tempbApplyToComponentsAlso);
          SessionInstance.IsServiceAlive = true;
          break;
                      }
                      catch(CommunicationException cex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt,cex, SessionInstance); 
                      }
                      catch(System.Net.Sockets.SocketException sex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt, sex, SessionInstance);
                      }
              }  
          // Commit is reached even when the loop ended without a successful call, because
          // exhausting the attempts throws nothing here.
          transactionScope.Commit();
        }
        // The check gets the same two flags and runs after the commit. No value from it is used.
        OnFixFeedersAndComponentsBusinessRuleCheck(bFix, bApplyToComponentsAlso);
        return ;
      }
      catch (Exception anException)
      {
        Logger.DoLog("Table.FixFeedersAndComponents(): Got exception!", Logger.LogLevel.Error, anException);
        throw;
      }
    }

    /// <summary>
    /// Returns the endtrack of a feeder type, with respect to pads and blockedTracks.
    /// Feeders that entirely fit between two blocked tracks will not be shifted at all.
    /// </summary>
    /// <param name="nStartTrack">can take over the values</param>
    /// <param name="feederType">can take over the values</param>
    /// <returns>the end track</returns>
    public int GetEndTrack(int nStartTrack, IFeederType feederType)
    {
      try
      {
        var tempnStartTrack = nStartTrack;
        // The feeder type must be an ObjectBase, because only its OID is sent. A null argument or
        // another implementation throws at this cast, before the scope opens, and the outer catch
        // logs and rethrows it.
        var tempfeederType = ((ObjectBase)feederType).OID;
        // Both values start at 0. A loop that ends without a successful call therefore yields 0.
        var returnValue = 0;
        var tempReturn = 0;
        using (var transactionScope = new TransactionScope(SessionInstance))
        {
              int cnt = 0;
              while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                  try
                  {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                          continue;
                      }
          // The service computes the end track from the table OID, the start track and the feeder
          // type's OID.
          tempReturn = GetChannel().GetEndTrack(OID, tempnStartTrack, tempfeederType);
          SessionInstance.IsServiceAlive = true;
          break;
                      }
                      catch(CommunicationException cex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt,cex, SessionInstance); 
                      }
                      catch(System.Net.Sockets.SocketException sex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt, sex, SessionInstance);
                      }
              }  
        returnValue = tempReturn;
          transactionScope.Commit();
        }
        // No business rule check follows; the service's answer is returned as is.
        return returnValue;
      }
      catch (Exception anException)
      {
        Logger.DoLog("Table.GetEndTrack(): Got exception!", Logger.LogLevel.Error, anException);
        throw;
      }
    }

    /// <summary>
    /// Returns the endtrack of a feeder type, without any respect to additional blocked tracks.
    /// This gives the tracks with respect to the normal blocked tracks (e.g. tracks with changeovers)
    /// (e.g. (S2)3x8 returns (S2)(S3)(S4) while GetEndTrack() would have returned (S2)(S3)(S4)(S5) because of the blocked track (S5).
    /// </summary>
    /// <param name="nStartTrack">can take over the values</param>
    /// <param name="feederType">can take over the values</param>
    /// <returns>the end track</returns>
    public int GetEndTrackWithOutAdditionalBlockedTracks(int nStartTrack, IFeederType feederType)
    {
      try
      {
        var tempnStartTrack = nStartTrack;
        // As in GetEndTrack, a null or non-ObjectBase feeder type fails at this cast and is logged
        // and rethrown by the outer catch.
        var tempfeederType = ((ObjectBase)feederType).OID;
        var returnValue = 0;
        var tempReturn = 0;
        using (var transactionScope = new TransactionScope(SessionInstance))
        {
              int cnt = 0;
              while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                  try
                  {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                          continue;
                      }
          // Same arguments as GetEndTrack, but sent to the channel's separate operation that
          // leaves out the additional blocked tracks.
          tempReturn = GetChannel().GetEndTrackWithOutAdditionalBlockedTracks(OID, tempnStartTrack, tempfeederType);
          SessionInstance.IsServiceAlive = true;
          break;
                      }
                      catch(CommunicationException cex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt,cex, SessionInstance); 
                      }
                      catch(System.Net.Sockets.SocketException sex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt, sex, SessionInstance);
                      }
              }  
        returnValue = tempReturn;
          transactionScope.Commit();
        }
        // Unlike GetEndTrack, this result goes through a business rule check. The check receives
        // the original start track and feeder type object, not the OID, and its value is what the
        // caller gets.
        returnValue = OnGetEndTrackWithOutAdditionalBlockedTracksBusinessRuleCheck(returnValue, nStartTrack, feederType);
        return returnValue;
      }
      catch (Exception anException)
      {
        Logger.DoLog("Table.GetEndTrackWithOutAdditionalBlockedTracks(): Got exception!", Logger.LogLevel.Error, anException);
        throw;
      }
    }

    /// <summary>
    /// Returns the track count of a feeder type, with respect to pads and blockedTracks. Feeders that entirely fit between two blocked tracks will not be shifted at all.
    /// </summary>
    /// <param name="nStartTrack">can take over the values</param>
    /// <param name="feederType">can take over the values</param>
    /// <returns>the track count</returns>
    public int GetTrackCount(int nStartTrack, IFeederType feederType)
    {
      try
      {
        var tempnStartTrack = nStartTrack;
        // The feeder type is reduced to its OID. A null or non-ObjectBase argument throws here.
        var tempfeederType = ((ObjectBase)feederType).OID;
        var returnValue = 0;
        var tempReturn = 0;
        using (var transactionScope = new TransactionScope(SessionInstance))
        {
              int cnt = 0;
              while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                  try
                  {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                          continue;
                      }
          // The service returns the track count for the type placed at the start track. If no
          // attempt succeeds, the count stays 0.
          tempReturn = GetChannel().GetTrackCount(OID, tempnStartTrack, tempfeederType);
          SessionInstance.IsServiceAlive = true;
          break;
                      }
                      catch(CommunicationException cex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt,cex, SessionInstance); 
                      }
                      catch(System.Net.Sockets.SocketException sex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt, sex, SessionInstance);
                      }
              }  
        returnValue = tempReturn;
          transactionScope.Commit();
        }
        // Returned without a business rule check.
        return returnValue;
      }
      catch (Exception anException)
      {
        Logger.DoLog("Table.GetTrackCount(): Got exception!", Logger.LogLevel.Error, anException);
        throw;
      }
    }

    /// <summary>
    /// Checks if the given feeder type is allowed when inserted at the given track
    /// </summary>
    /// <param name="startTrack">can take over the values</param>
    /// <param name="feederType">can take over the values</param>
    /// <returns>tells if the feeder is allowed</returns>
    public bool IsFeederAllowed(int startTrack, IFeederType feederType)
    {
      try
      {
        var tempstartTrack = startTrack;
        // Only the feeder type's OID crosses the channel, so the argument must be a non-null
        // ObjectBase.
        var tempfeederType = ((ObjectBase)feederType).OID;
        var returnValue = false;
        var tempReturn = false;
        using (var transactionScope = new TransactionScope(SessionInstance))
        {
              int cnt = 0;
              while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                  try
                  {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                          continue;
                      }
          // The answer is the service's verdict for this table, start track and feeder type. false
          // is also the result when no attempt succeeds.
          tempReturn = GetChannel().IsFeederAllowed(OID, tempstartTrack, tempfeederType);
          SessionInstance.IsServiceAlive = true;
          break;
                      }
                      catch(CommunicationException cex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt,cex, SessionInstance); 
                      }
                      catch(System.Net.Sockets.SocketException sex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt, sex, SessionInstance);
                      }
              }  
        returnValue = tempReturn;
          transactionScope.Commit();
        }
        // Returned without a business rule check.
        return returnValue;
      }
      catch (Exception anException)
      {
        Logger.DoLog("Table.IsFeederAllowed(): Got exception!", Logger.LogLevel.Error, anException);
        throw;
      }
    }

    /// <summary>
    /// Gets the offset
    /// </summary>
    /// <param name="pdX">can take over the values</param>
    /// <param name="pdY">can take over the values</param>
    /// <param name="pdZ">can take over the values</param>
    public void GetOffset(out double pdX, out double pdY, out double pdZ)
    {
      try
      {
        // The channel writes into these temporaries. They start at 0, so a loop that ends without
        // success still leaves defined values.
        double tempX = 0;
        double tempY = 0;
        double tempZ = 0;
        // C# requires out parameters to be assigned before the method returns normally, so they
        // are zeroed up front and overwritten after the loop.
        pdX = 0;
        pdY = 0;
        pdZ = 0;
        using (var transactionScope = new TransactionScope(SessionInstance))
        {
              int cnt = 0;
              while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                  try
                  {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                          continue;
                      }
          // All three coordinates come back from one remote call through out arguments.
          GetChannel().GetOffset(OID, out tempX, out tempY, out tempZ);
          SessionInstance.IsServiceAlive = true;
          break;
                      }
                      catch(CommunicationException cex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt,cex, SessionInstance); 
                      }
                      catch(System.Net.Sockets.SocketException sex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt, sex, SessionInstance);
                      }
              }  
        // The outputs are copied only after the loop. The caller gets either all three values from
        // one successful call or all zeros.
        pdX = tempX;
        pdY = tempY;
        pdZ = tempZ;
          // The scope is committed even though this call only reads; no business rule check
          // follows.
          transactionScope.Commit();
        }
        return ;
      }
      catch (Exception anException)
      {
        Logger.DoLog("Table.GetOffset(): Got exception!", Logger.LogLevel.Error, anException);
        throw;
      }
    }

    /// <summary>
    /// Sets the offset
    /// </summary>
    /// <param name="dX">A precise x coordinate.</param>
    /// <param name="dY">A precise y coordinate.</param>
    /// <param name="dZ">A precise z coordinate.</param>
    public void SetOffset(double dX, double dY, double dZ)
    {
      try
      {
        // Copies of the coordinates are sent to the service; the original values go to the
        // business rule check afterwards.
        var tempdX = (double)dX;
        var tempdY = (double)dY;
        var tempdZ = (double)dZ;
        using (var transactionScope = new TransactionScope(SessionInstance))
        {
              int cnt = 0;
              while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                  try
                  {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                          continue;
                      }
          // The three coordinates are sent in a single call, so they cannot be applied one at a
          // time.
          GetChannel().SetOffset(OID, tempdX, tempdY, tempdZ);
          SessionInstance.IsServiceAlive = true;
          break;
                      }
                      catch(CommunicationException cex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt,cex, SessionInstance); 
                      }
                      catch(System.Net.Sockets.SocketException sex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt, sex, SessionInstance);
                      }
              }  
          transactionScope.Commit();
        }
        // The check runs after the commit with the caller's original coordinates. No value from it
        // is used.
        OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
        return ;
      }
      catch (Exception anException)
      {
        Logger.DoLog("Table.SetOffset(): Got exception!", Logger.LogLevel.Error, anException);
        throw;
      }
    }

    /// <summary>
    /// Loads the feeder. If no feeder is passed in it must be a black feeder.
    /// </summary>
    /// <param name="pFeeder">can take over the values</param>
    /// <param name="lStartTrack">can take over the values</param>
    /// <param name="bIsFixed">can take over the values</param>
    /// <returns>tells if the operation was successfull</returns>
    public bool LoadFeeder(IFeeder pFeeder, int lStartTrack, bool bIsFixed)
    {
      try
      {
        // pFeeder must be an ObjectBase instance. Its OID, not the object, crosses the channel;
        // a null feeder (blank feeder) is sent as a null OID.
        var temppFeeder = pFeeder == null ? (int?)null : ((ObjectBase)pFeeder).OID;
        // The start track and the fixed flag travel unchanged. Only the feeder is reduced to an
        // OID.
        var templStartTrack = lStartTrack;
        var tempbIsFixed = bIsFixed;
        var returnValue = false;
        var tempReturn = false;
        using (var transactionScope = new TransactionScope(SessionInstance))
        {
              int cnt = 0;
              while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                  try
                  {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                          continue;
                      }
          // The service's boolean is taken as the load result.
          tempReturn = GetChannel().LoadFeeder(OID, temppFeeder, templStartTrack, tempbIsFixed);
          SessionInstance.IsServiceAlive = true;
          break;
                      }
                      catch(CommunicationException cex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt,cex, SessionInstance); 
                      }
                      catch(System.Net.Sockets.SocketException sex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt, sex, SessionInstance);
                      }
              }  
        returnValue = tempReturn;
          transactionScope.Commit();
        }
        // The check receives the feeder object, which may be null, rather than its OID. Its value
        // replaces the service's answer.
        returnValue = OnLoadFeederBusinessRuleCheck(returnValue, pFeeder, lStartTrack, bIsFixed);
        return returnValue;
      }
      catch (Exception anException)
      {
        Logger.DoLog("Table.LoadFeeder(): Got exception!", Logger.LogLevel.Error, anException);
        throw;
      }
    }

    /// <summary>
    /// Removes the feeder from the given track
    /// </summary>
    /// <param name="lTrack">can take over the values</param>
    /// <returns>tells if the feeder was successfully removed</returns>
    public bool RemoveFeederFromTrack(int lTrack)
    {
      try
      {
        // Unlike RemoveFeeder, the feeder is chosen by track number, so no object cast is needed
        // and no argument can fail a cast.
        var templTrack = lTrack;
        var returnValue = false;
        var tempReturn = false;
        using (var transactionScope = new TransactionScope(SessionInstance))
        {
              int cnt = 0;
              while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                  try
                  {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                          continue;
                      }
          // The service decides whether a feeder on that track was removed; false is also the
          // result when no attempt succeeds.
          tempReturn = GetChannel().RemoveFeederFromTrack(OID, templTrack);
          SessionInstance.IsServiceAlive = true;
          break;
                      }
                      catch(CommunicationException cex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt,cex, SessionInstance); 
                      }
                      catch(System.Net.Sockets.SocketException sex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt, sex, SessionInstance);
                      }
              }  
        returnValue = tempReturn;
          transactionScope.Commit();
        }
        // The check receives the track number and its value is what the caller gets.
        returnValue = OnRemoveFeederFromTrackBusinessRuleCheck(returnValue, lTrack);
        return returnValue;
      }
      catch (Exception anException)
      {
        Logger.DoLog("Table.RemoveFeederFromTrack(): Got exception!", Logger.LogLevel.Error, anException);
        throw;
      }
    }

    /// <summary>
    /// Returns the feeder's start track
    /// </summary>
    /// <param name="pFeeder">can take over the values</param>
    /// <param name="plTrack">can take over the values</param>
    /// <returns>tells if the operation was successfull</returns>
    public bool GetFeederTrack(IFeeder pFeeder, out int plTrack)
    {
      try
      {
        // The feeder must be a non-null ObjectBase. A null here throws before any remote call and
        // is logged and rethrown.
        var temppFeeder = ((ObjectBase)pFeeder).OID;
        int temptrack = 0;
        // plTrack is zeroed up front so it is assigned on every normal return. It stays 0
        // alongside false when no attempt succeeds.
        plTrack = 0;
        bool returnValue = false;
        var tempReturn = false;
        using (var transactionScope = new TransactionScope(SessionInstance))
        {
              int cnt = 0;
              while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                  try
                  {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                          continue;
                      }
          // The channel returns the success flag and writes the start track into temptrack in the
          // same call.
          tempReturn = GetChannel().GetFeederTrack(OID, temppFeeder, out temptrack);
          SessionInstance.IsServiceAlive = true;
          break;
                      }
                      catch(CommunicationException cex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt,cex, SessionInstance); 
                      }
                      catch(System.Net.Sockets.SocketException sex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt, sex, SessionInstance);
                      }
              }  
        // Track and flag are copied together after the loop, so both come from the same successful
        // call or both keep their defaults.
        plTrack = temptrack;
        returnValue = tempReturn;
          transactionScope.Commit();
        }
        return returnValue;
      }
      catch (Exception anException)
      {
        Logger.DoLog("Table.GetFeederTrack(): Got exception!", Logger.LogLevel.Error, anException);
        throw;
      }
    }

    /// <summary>
    /// Checks if the given feeder is in the feeder table
    /// </summary>
    /// <param name="pFeeder">can take over the values</param>
    /// <returns>tells if the feeder was found</returns>
    public bool HasFeeder(IFeeder pFeeder)
    {
      try
      {
        // The feeder must be a non-null ObjectBase, since only its OID is sent.
        var temppFeeder = ((ObjectBase)pFeeder).OID;
        var returnValue = false;
        var tempReturn = false;
        using (var transactionScope = new TransactionScope(SessionInstance))
        {
              int cnt = 0;
              while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                  try
                  {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                          continue;
                      }
          // The service answers whether a feeder with that OID belongs to this table.
          tempReturn = GetChannel().HasFeeder(OID, temppFeeder);
          SessionInstance.IsServiceAlive = true;
          break;
                      }
                      catch(CommunicationException cex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt,cex, SessionInstance); 
                      }
                      catch(System.Net.Sockets.SocketException sex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt, sex, SessionInstance);
                      }
              }  
        returnValue = tempReturn;
          transactionScope.Commit();
        }
        // Returned without a business rule check.
        return returnValue;
      }
      catch (Exception anException)
      {
        Logger.DoLog("Table.HasFeeder(): Got exception!", Logger.LogLevel.Error, anException);
        throw;
      }
    }

    /// <summary>
    /// Explicit removal of the specific tray reserve from the table.
    /// </summary>
    /// <param name="pTrayReserve">can take over the values</param>
    /// <returns>reports if the the tray reserve yet has been fixed on table</returns>
    public bool RemoveTrayReserve(TrayReserve pTrayReserve)
    {
      try
      {
          int? temppTrayReserve;
          // Unlike the feeder methods, a null tray reserve is accepted and sent as a null OID. The
          // parameter is the concrete TrayReserve class, cast to ObjectBase only to read its OID.
          if (pTrayReserve != null) temppTrayReserve = ((ObjectBase)pTrayReserve).OID; else { int? nullTemp = null; temppTrayReserve = nullTemp; }
        var returnValue = false;
        var tempReturn = false;
        using (var transactionScope = new TransactionScope(SessionInstance))
        {
              int cnt = 0;
              while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                  try
                  {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                          continue;
                      }
          // The service receives the table OID and the possibly null reserve OID, and its boolean
          // is taken as the result.
          tempReturn = GetChannel().RemoveTrayReserve(OID, temppTrayReserve);
          SessionInstance.IsServiceAlive = true;
          break;
                      }
                      catch(CommunicationException cex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt,cex, SessionInstance); 
                      }
                      catch(System.Net.Sockets.SocketException sex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt, sex, SessionInstance);
                      }
              }  
        returnValue = tempReturn;
          transactionScope.Commit();
        }
        // The check receives the original TrayReserve object, which may be null, and its value is
        // returned to the caller.
        returnValue = OnRemoveTrayReserveBusinessRuleCheck(returnValue, pTrayReserve);
        return returnValue;
      }
      catch (Exception anException)
      {
        Logger.DoLog("Table.RemoveTrayReserve(): Got exception!", Logger.LogLevel.Error, anException);
        throw;
      }

    }

    /// <summary>
    /// Removes the feeder from the table's feeder collection
    /// </summary>
    /// <param name="pFeeder">can take over the values</param>
    /// <returns>tells if the feeder was successfully removed</returns>
    public bool RemoveFeeder(IFeeder pFeeder)
    {
      try
      {
        // Removes by feeder object rather than by track, unlike RemoveFeederFromTrack. A null
        // feeder throws at this cast.
        var temppFeeder = ((ObjectBase)pFeeder).OID;
        var returnValue = false;
        var tempReturn = false;
        using (var transactionScope = new TransactionScope(SessionInstance))
        {
              int cnt = 0;
              while (cnt < SessionInstance.MaxNumberOfRetryAttempts)
              {
                  try
                  {
                      if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                      {
                          Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref cnt);
                          continue;
                      }
          // The service receives the feeder's OID and reports whether it was removed from this
          // table.
          tempReturn = GetChannel().RemoveFeeder(OID, temppFeeder);
          SessionInstance.IsServiceAlive = true;
          break;
                      }
                      catch(CommunicationException cex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt,cex, SessionInstance); 
                      }
                      catch(System.Net.Sockets.SocketException sex)
                      {
                          Objects.ReliableChannelHelper.HandleCommunicationError(ref cnt, sex, SessionInstance);
                      }
              }  
        returnValue = tempReturn;
          transactionScope.Commit();
        }
        // The check receives the feeder object, and its value is what the caller gets.
        returnValue = OnRemoveFeederBusinessRuleCheck(returnValue, pFeeder);
        return returnValue;
      }
      catch (Exception anException)
      {
        Logger.DoLog("Table.RemoveFeeder(): Got exception!", Logger.LogLevel.Error, anException);
        throw;
      }
    }

#endregion Methods
}
}
