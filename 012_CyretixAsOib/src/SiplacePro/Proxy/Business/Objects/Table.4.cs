/// <summary>
///    Proxy for <see cref="Table" />.
/// </summary>

using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Net.Sockets;
using System.Messaging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Actions;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.Common.Proxy.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  public sealed partial class Table : ServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    #region properties

    #region public properties
    /// <summary>
    ///    Checks if any feeder is fixed on the table.
    /// </summary>
    /// <value>
    ///    <see cref="Boolean" />
    ///    <para>
    ///    	<b>true</b> if a feeder on the Table is fixed; 
    ///    	<b>false</b> if no feeder is fixed. 
    ///    </para>
    /// </value>
    /// <remarks>
    ///    <para>
    ///    	If no Feeder is loaded on the track, the FeederFixedState is undefined.
    ///	</para>
    /// </remarks>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    [Model(false)]
    public Boolean IsAnyFeederFixed
    {
      get
      {
        Boolean lRv = false;

        // The same retry pattern as IsAnyFeederFixed, with the fixed result replaced by the
        // unfixed one.
        for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            // The liveness probe runs only when the service is marked dead and no session
            // initialization is in progress. During initialization the call is attempted directly.
            // The for header never advances lRetryAttempts; it changes only through the ref calls
            // to ReliableChannelHelper, so those calls are what end the loop.
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
              // Goes straight back to the loop condition so the remote call is retried only after
              // the probe has had its turn.
              continue;
            }

            // This is the only remote call in the loop. If the retry budget runs out without it
            // succeeding, the false set above is returned unchanged.
            lRv = GetChannel().get_IsAnyFeederFixed_Long(OID_Long);
            // The service is marked alive again only after a call has completed, so later calls
            // skip the probe.
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException lEx)
          {
            // Communication and socket failures are handed to the helper, which is given the
            // counter by ref. Execution then falls back to the loop condition for another attempt.
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
          catch (SocketException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
          catch (Exception lEx)
          {
            // Any other exception is not retried. It is logged and rethrown with throw, which
            // keeps the original stack trace.
            Logger.DoLog("Table:bool IsAnyFeederFixed: Got exception!", Logger.LogLevel.Error, lEx);
            throw;
          }
        }
        return lRv;
      }
    }


    /// <summary>
    ///    Checks if any feeder is unfixed on the table.
    /// </summary>
    /// <value>
    ///    <see cref="Boolean" />
    ///    <para>
    ///    	<b>true</b> if a feeder on the Table is unfixed; 
    ///    	<b>false</b> if no feeder is fixed. 
    ///    </para>
    /// </value>
    /// <remarks>
    ///    <para>
    ///    	If no Feeder is loaded on the track, the FeederFixedState is undefined.
    ///	</para>
    /// </remarks>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    [Model(false)]
    public Boolean IsAnyFeederUnfixed
    {
      get
      {
        Boolean lRv = false;

        for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            // The probe is skipped during initialization. Otherwise a dead service is probed
            // before the call is retried.
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
              continue;
            }
            // If every attempt fails, false is returned, which reads the same as "no feeder
            // unfixed".
            lRv = GetChannel().get_IsAnyFeederUnfixed_Long(OID_Long);
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
          catch (SocketException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
          catch (Exception lEx)
          {
            Logger.DoLog("Table:bool IsAnyFeederUnfixed: Got exception!", Logger.LogLevel.Error, lEx);
            throw;
          }
        }
        return lRv;
      }
    }


    /// <summary>
    ///    Checks if any component on the feeder is fixed.
    /// </summary>
    /// <value>
    ///    <see cref="Boolean" />
    ///    <para>
    ///    	<b>true</b> if a component on the Feeder on the Table is fixed; 
    ///    	<b>false</b> if non of the components is fixed. 
    ///    </para>
    /// </value>
    /// <remarks>
    ///    <para>
    ///    	If no Feeder is loaded on the track, the FeederFixedState is undefined.
    ///	</para>
    /// </remarks>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    [Model(false)]
    public Boolean IsAnyComponentFixed
    {
      get
      {
        Boolean lRv = false;

        for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
              continue;
            }
            // If every attempt fails, false is returned, which reads the same as "no component
            // fixed".
            lRv = GetChannel().get_IsAnyComponentFixed_Long(OID_Long);
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
          catch (SocketException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
          catch (Exception lEx)
          {
            Logger.DoLog("Table:bool IsAnyComponentFixed: Got exception!", Logger.LogLevel.Error, lEx);
            throw;
          }
        }
        return lRv;
      }
    }


    /// <summary>
    ///    Checks if any component on the feeder is unfixed.
    /// </summary>
    /// <value>
    ///    <see cref="Boolean" />
    ///    <para>
    ///    	<b>true</b> if a component on the Feeder on the Table is unfixed; 
    ///    	<b>false</b> if non of the components is fixed. 
    ///    </para>
    /// </value>
    /// <remarks>
    ///    <para>
    ///    	If no Feeder is loaded on the track, the FeederFixedState is undefined.
    ///	</para>
    /// </remarks>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    [Model(false)]
    public Boolean IsAnyComponentUnfixed
    {
      get
      {
        Boolean lRv = false;

        for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
              continue;
            }
            // If every attempt fails, false is returned, which reads the same as "no component
            // unfixed".
            lRv = GetChannel().get_IsAnyComponentUnfixed_Long(OID_Long);
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
          catch (SocketException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
          catch (Exception lEx)
          {
            Logger.DoLog("Table:bool IsAnyComponentUnfixed: Got exception!", Logger.LogLevel.Error, lEx);
            throw;
          }
        }
        return lRv;
      }
    }
    #endregion public properties

    #endregion properties

    #region methods

    #region public methods
    /// <summary>
    ///    Removes the following feeders which have to drive to forbidden regions.
    /// </summary>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    public Boolean ShiftFeedersFromBlockedTracks()
    {
      try
      {
        Boolean lRv = false;
        Boolean lRv_Long = false;
        // The remote mutation runs inside a session transaction scope. Commit is reached only if
        // nothing escapes the retry loop. Here only the two communication exception types are
        // caught inside the loop, so any other exception skips Commit and lands in the outer
        // catch.
        using (TransactionScope lTransactionScope = new TransactionScope(SessionInstance))
        {
          for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
                continue;
              }
              // If the retry budget runs out without success, lRv_Long keeps false, and that value
              // is still committed and passed on.
              lRv_Long = GetChannel().ShiftFeedersFromBlockedTracks_Long(OID_Long);
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException lEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
            }
            catch (SocketException lEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
            }
          }

          lRv = lRv_Long;
          lTransactionScope.Commit();
        }

        // The business-rule hook runs after the scope has closed and outside the retry loop. Its
        // return value replaces the server result, so the caller sees the hook's answer.
        lRv = OnShiftFeedersFromBlockedTracksBusinessRuleCheck(lRv);
        return lRv;
      }
      catch (Exception lEx)
      {
        // The outer catch logs and rethrows everything, including exceptions from the scope, the
        // hook, or the retry helper.
        Logger.DoLog("Table.ShiftFeedersFromBlockedTracks(): Got exception!", Logger.LogLevel.Error, lEx);
        throw;
      }
    }


    /// <summary>
    ///    Fixes or unfixes all Feeders and optionally all Components on this table.
    /// </summary>
    /// <param name="bFix">The fix or unfix state.</param>
    /// <param name="bApplyToComponentsAlso">
    ///    <see cref="Boolean" />
    ///    <para>
    ///    	<b>true</b> also components
    ///    </para>
    ///    <para>
    ///    	<b>false</b> only feeders.
    ///    </para>
    /// </param>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    public void FixFeedersAndComponents(Boolean bFix, Boolean bApplyToComponentsAlso)
    {
      try
      {
        Boolean lbFix = bFix;
        Boolean lbApplyToComponentsAlso = bApplyToComponentsAlso;
        using (TransactionScope lTransactionScope = new TransactionScope(SessionInstance))
        {
          for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
                continue;
              }
              // This is a void remote call, so a run of failed retries looks the same to the
              // caller as success unless the helper throws.
              GetChannel().FixFeedersAndComponents_Long(OID_Long, lbFix, lbApplyToComponentsAlso);
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException lEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
            }
            catch (SocketException lEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
            }
          }

          lTransactionScope.Commit();
        }
        // The hook receives the original arguments, not the local copies. Both hold the same
        // values because booleans are copied by value.
        OnFixFeedersAndComponentsBusinessRuleCheck(bFix, bApplyToComponentsAlso);
      }
      catch (Exception lEx)
      {
        Logger.DoLog("Table.FixFeedersAndComponents(): Got exception!", Logger.LogLevel.Error, lEx);
        throw;
      }
    }


    /// <summary>
    ///    Returns the track count of the last track feeders of the given feeder type can be put on.
    /// </summary>
    /// <param name="nStartTrack">The first track of the range.</param>
    /// <param name="feederType">The feeder type.</param>
    /// <returns>
    ///    <see cref="Int32" />The last track.
    /// </returns>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    public Int32 GetEndTrack(Int32 nStartTrack, IFeederType feederType)
    {
      try
      {
        Int32 nlStartTrack = nStartTrack;
        // The cast to ObjectBase runs before any remote call. A feederType that is not an
        // ObjectBase throws InvalidCastException, and a null one throws NullReferenceException.
        // Either is logged and rethrown by the outer catch.
        Int64 nlFeederType = ((ObjectBase)feederType).OID_Long;
        Int32 lRv_Long = 0;
        // This is a read-only query: there is no transaction scope and no business-rule hook, so
        // the server value is returned as is.
        for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
              continue;
            }
            lRv_Long = GetChannel().GetEndTrack_Long(OID_Long, nlStartTrack, nlFeederType);
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
          catch (SocketException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
        }
        // 0 is returned both when the server answers 0 and when every attempt failed.
        return lRv_Long;
      }
      catch (Exception lEx)
      {
        Logger.DoLog("Table.GetEndTrack(): Got exception!", Logger.LogLevel.Error, lEx);
        throw;
      }
    }


    /// <summary>
    ///    Returns the track count of the last track feeders of the given feeder type can be put on without considering
    ///    the way feeders can drive.
    /// </summary>
    /// <param name="nStartTrack">The first track of the range.</param>
    /// <param name="feederType">The feeder type.</param>
    /// <returns>
    ///    <see cref="Int32" />The last track.
    /// </returns>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    public Int32 GetEndTrackWithOutAdditionalBlockedTracks(Int32 nStartTrack, IFeederType feederType)
    {
      try
      {
        Int32 nlStartTrack = nStartTrack;
        // The same cast rule as GetEndTrack applies: feederType must be a non-null ObjectBase
        // before anything is sent.
        Int64 nlFeederType = ((ObjectBase)feederType).OID_Long;
        Int32 lRv = 0;
        Int32 lRv_Long = 0;
        // Unlike GetEndTrack, this query is wrapped in a transaction scope and then passed through
        // a business-rule hook.
        using (TransactionScope lTransactionScope = new TransactionScope(SessionInstance))
        {
          for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
                continue;
              }
              lRv_Long = GetChannel().GetEndTrackWithOutAdditionalBlockedTracks_Long(OID_Long, nlStartTrack, nlFeederType);
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException lEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
            }
            catch (SocketException lEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
            }
          }

          lRv = lRv_Long;
          lTransactionScope.Commit();
        }

        // The hook gets the server result together with the original start track and feeder type,
        // and may replace the returned track.
        lRv = OnGetEndTrackWithOutAdditionalBlockedTracksBusinessRuleCheck(lRv, nStartTrack, feederType);
        return lRv;
      }
      catch (Exception lEx)
      {
        Logger.DoLog("Table.GetEndTrackWithOutAdditionalBlockedTracks(): Got exception!", Logger.LogLevel.Error, lEx);
        throw;
      }
    }


    /// <summary>
    ///    Returns whether the track taken by a feeder is feasible or not.
    /// </summary>
    /// <param name="nStartTrack">The track referring to any position of the feeder.</param>
    /// <param name="feederType">The feeder type.</param>
    /// <returns>
    ///    <see cref="Int32" />The track count of the feeder type, or 0 when not feasible.
    /// </returns>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    public Int32 GetTrackCount(Int32 nStartTrack, IFeederType feederType)
    {
      try
      {
        Int32 nlStartTrack = nStartTrack;
        // feederType must be a non-null ObjectBase, or the call fails before reaching the server.
        Int64 nlFeederType = ((ObjectBase)feederType).OID_Long;
        Int32 lRv_Long = 0;
        for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
              continue;
            }
            lRv_Long = GetChannel().GetTrackCount_Long(OID_Long, nlStartTrack, nlFeederType);
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
          catch (SocketException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
        }
        // 0 is the documented "not feasible" answer, and it is also what an exhausted retry loop
        // leaves here.
        return lRv_Long;
      }
      catch (Exception lEx)
      {
        Logger.DoLog("Table.GetTrackCount(): Got exception!", Logger.LogLevel.Error, lEx);
        throw;
      }
    }


    /// <summary>
    ///    Returns whether the track taken by a feeder is feasible or not.
    /// </summary>
    /// <param name="startTrack">The track referring to any position of the feeder.</param>
    /// <param name="feederType">The feeder type.</param>
    /// <returns>
    ///    <see cref="Boolean" />
    ///    <para>
    ///    	<b>true</b> if the feeder would be allowed at this position; 
    ///    	<b>false</b> whether not.
    ///    </para>
    /// </returns>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    public Boolean IsFeederAllowed(Int32 startTrack, IFeederType feederType)
    {
      try
      {
        Int32 nlStartTrack = startTrack;
        // feederType must be a non-null ObjectBase, or the call fails before reaching the server.
        Int64 nlFeederType = ((ObjectBase)feederType).OID_Long;
        Boolean lRv = false;
        Boolean lRv_Long = false;
        for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
              continue;
            }
            // This is a query with no transaction scope and no hook. After exhausted retries,
            // false comes back as if the feeder were not allowed.
            lRv_Long = GetChannel().IsFeederAllowed_Long(OID_Long, nlStartTrack, nlFeederType);
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
          catch (SocketException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
        }

        lRv = lRv_Long;
        return lRv;
      }
      catch (Exception lEx)
      {
        Logger.DoLog("Table.IsFeederAllowed(): Got exception!", Logger.LogLevel.Error, lEx);
        throw;
      }
    }


    /// <summary>
    ///    Returns positioning on the table.
    /// </summary>
    /// <param name="pdX">Reference to the X position.</param>
    /// <param name="pdY">Reference to the Y position.</param>
    /// <param name="pdZ">Reference to the Z position.</param>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    public void GetOffset(out Double pdX, out Double pdY, out Double pdZ)
    {
      try
      {
        Double lX = 0;
        Double lY = 0;
        Double lZ = 0;
        // Out parameters must be assigned before a normal return. They start at 0, and the
        // caller's variables receive real values only after the loop. If every attempt fails, the
        // caller gets 0, 0, 0.
        pdX = 0;
        pdY = 0;
        pdZ = 0;
        for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
              continue;
            }
            // The server writes into locals, and they are copied out only after the loop has left.
            // A failed attempt therefore never leaves partial values in the caller's variables.
            GetChannel().GetOffset_Long(OID_Long, out lX, out lY, out lZ);
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
          catch (SocketException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
        }
        pdX = lX;
        pdY = lY;
        pdZ = lZ;
      }
      catch (Exception lEx)
      {
        Logger.DoLog("Table.GetOffset(): Got exception!", Logger.LogLevel.Error, lEx);
        throw;
      }
    }


    /// <summary>
    ///    Sets the positioning the complete table gets unloaded.
    /// </summary>
    /// <param name="dX">The absolute X position.</param>
    /// <param name="dY">The absolute Y position.</param>
    /// <param name="dZ">The absolute Z position.</param>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    public void SetOffset(Double dX, Double dY, Double dZ)
    {
      try
      {
        Double ldX = dX;
        Double ldY = dY;
        Double ldZ = dZ;
        // The offset is written inside a transaction scope and checked by a hook afterwards. The
        // hook sees the values exactly as passed in.
        using (TransactionScope lTransactionScope = new TransactionScope(SessionInstance))
        {
          for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
                continue;
              }
              GetChannel().SetOffset_Long(OID_Long, ldX, ldY, ldZ);
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException lEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
            }
            catch (SocketException lEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
            }
          }

          lTransactionScope.Commit();
        }
        OnSetOffsetBusinessRuleCheck(dX, dY, dZ);
      }
      catch (Exception lEx)
      {
        Logger.DoLog("Table.SetOffset(): Got exception!", Logger.LogLevel.Error, lEx);
        throw;
      }
    }


    /// <summary>
    ///    Loads given feeder onto table to specified track. Start track, the feeder occupies all the tracks depending
    ///    on feeder size.
    /// </summary>
    /// <param name="pFeeder">the feeder instance to be loaded</param>
    /// <param name="lStartTrack">the track number from where the feeder needs to be loaded</param>
    /// <param name="bIsFixed">the boolean value to indicate is loaded feeder is fixed</param>
    /// <returns>
    ///    <see cref="Boolean" />
    ///    <para>
    ///    	<b>true</b> if loading successfull; 
    ///    	<b>false</b> if loading failed.
    ///    </para>
    /// </returns>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    public Boolean LoadFeeder(IFeeder pFeeder, Int32 lStartTrack, Boolean bIsFixed)
    {
      try
      {
        // pFeeder must be an ObjectBase, or null for a blank feeder. The cast happens before the
        // transaction scope is opened.
        Int64? nlFeeder = pFeeder == null ? (Int64?)null : ((ObjectBase)pFeeder).OID_Long;
        Int32 nlStartTrack = lStartTrack;
        Boolean nbIsFixed = bIsFixed;
        Boolean lRv = false;
        Boolean lRv_Long = false;
        using (TransactionScope lTransactionScope = new TransactionScope(SessionInstance))
        {
          for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
                continue;
              }
              // Only the feeder's id, start track and fixed flag go to the server. Which tracks
              // the feeder occupies depends on its size and is decided by the server.
              lRv_Long = GetChannel().LoadFeeder_Long(OID_Long, nlFeeder, nlStartTrack, nbIsFixed);
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException lEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
            }
            catch (SocketException lEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
            }
          }

          lRv = lRv_Long;
          lTransactionScope.Commit();
        }

        // The hook may override the load result. For example, a server true can still be turned
        // into false here.
        lRv = OnLoadFeederBusinessRuleCheck(lRv, pFeeder, lStartTrack, bIsFixed);
        return lRv;
      }
      catch (Exception lEx)
      {
        Logger.DoLog("Table.LoadFeeder(): Got exception!", Logger.LogLevel.Error, lEx);
        throw;
      }
    }


    /// <summary>
    ///    Removes the feeder at the specified track from the table.
    /// </summary>
    /// <param name="lTrack">The track to specify the feeder to remove.</param>
    /// <returns>
    ///    <see cref="Boolean" />
    ///    <para>
    ///    	<b>true</b> if the feeder got removed successfully; 
    ///    	<b>false</b> if the given feeder was not loaded or the removable failed.
    ///    </para>
    /// </returns>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    public Boolean RemoveFeederFromTrack(Int32 lTrack)
    {
      try
      {
        Int32 nlTrack = lTrack;
        Boolean lRv = false;
        Boolean lRv_Long = false;
        using (TransactionScope lTransactionScope = new TransactionScope(SessionInstance))
        {
          for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
                continue;
              }
              // A false result covers both "no feeder on that track" and a failed removal. After
              // exhausted retries it is false as well.
              lRv_Long = GetChannel().RemoveFeederFromTrack_Long(OID_Long, nlTrack);
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException lEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
            }
            catch (SocketException lEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
            }
          }

          lRv = lRv_Long;
          lTransactionScope.Commit();
        }

        // The hook sees the server result and the requested track, and its value is what the
        // caller gets.
        lRv = OnRemoveFeederFromTrackBusinessRuleCheck(lRv, lTrack);
        return lRv;
      }
      catch (Exception lEx)
      {
        Logger.DoLog("Table.RemoveFeederFromTrack(): Got exception!", Logger.LogLevel.Error, lEx);
        throw;
      }
    }


    /// <summary>
    ///    Evaluates the ?slot? position of a loaded feeder on the table.
    /// </summary>
    /// <param name="pFeeder">The feeder instance to be queried</param>
    /// <param name="plTrack">The returned track</param>
    /// <returns>
    ///    <see cref="Boolean" />
    ///    <para>
    ///    	<b>true</b> if the request was successfull 
    ///    </para>
    /// </returns>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    public Boolean GetFeederTrack(IFeeder pFeeder, out Int32 plTrack)
    {
      try
      {
        // pFeeder must be a non-null ObjectBase, or the call fails before any remote call is made.
        Int64 nlFeeder = ((ObjectBase)pFeeder).OID_Long;
        Int32 nRefOutTrack = 0;
        // The out track is preset to 0, so a failed run still leaves the caller with a defined
        // value of false and track 0.
        plTrack = 0;
        Boolean lRv = false;
        Boolean lRv_Long = false;
        for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
              continue;
            }
            // The server writes into a local track that is copied to the caller only after the
            // loop. Check the boolean result before trusting the track.
            lRv_Long = GetChannel().GetFeederTrack_Long(OID_Long, nlFeeder, out nRefOutTrack);
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
          catch (SocketException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
        }
        plTrack = nRefOutTrack;
        lRv = lRv_Long;
        return lRv;
      }
      catch (Exception lEx)
      {
        Logger.DoLog("Table.GetFeederTrack(): Got exception!", Logger.LogLevel.Error, lEx);
        throw;
      }
    }


    /// <summary>
    ///    Evaluates if a feeder instance has already been loaded onto the table.
    /// </summary>
    /// <param name="pFeeder">The feeder instance to be queried</param>
    /// <returns>
    ///    <see cref="Boolean" />
    ///    <para>
    ///    	<b>true</b> if feeder instance exists on typed Table otherwise <b>false</b>
    ///    </para>
    /// </returns>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    public Boolean HasFeeder(IFeeder pFeeder)
    {
      try
      {
        // pFeeder must be a non-null ObjectBase, or the call fails before any remote call is made.
        Int64 nlFeeder = ((ObjectBase)pFeeder).OID_Long;
        Boolean lRv = false;
        for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
              continue;
            }
            // If every attempt fails, false is returned, the same as "not loaded".
            lRv = GetChannel().HasFeeder_Long(OID_Long, nlFeeder);
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (CommunicationException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
          catch (SocketException lEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
          }
        }
        return lRv;
      }
      catch (Exception lEx)
      {
        Logger.DoLog("Table.HasFeeder(): Got exception!", Logger.LogLevel.Error, lEx);
        throw;
      }
    }
    /// <summary>
    ///    removes the TrayReserve for pTrayReserve collection
    /// </summary>
    /// <param name="pTrayReserve">specify the instance of type Tray Reserve; to remove all Tray Reserves already in the collection pass null</param>
    /// <returns>
    ///    <see cref="Boolean" />
    /// </returns>
    /// <exception cref="CommunicationException">Communication to the Connect Server has failed.</exception>
    public Boolean RemoveTrayReserve(TrayReserve pTrayReserve)
    {
      try
      {
        // A null reserve is sent as a null id, which the documented contract treats as "remove all
        // tray reserves". A non-null reserve sends only its id.
        Int64? nlTrayReserve = (pTrayReserve != null) ? (Int64?)pTrayReserve.OID_Long : null;
        Boolean lRv = false;
        Boolean lRv_Long = false;
        using (TransactionScope lTransactionScope = new TransactionScope(SessionInstance))
        {
          for (int lRetryAttempts = 0; lRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lRetryAttempts);
                continue;
              }
              // Passing null here widens the removal to every reserve, so a caller must never pass
              // null by accident.
              lRv_Long = GetChannel().RemoveTrayReserve_Long(OID_Long, nlTrayReserve);
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException lEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
            }
            catch (SocketException lEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref lRetryAttempts, lEx, SessionInstance);
            }
          }

          lRv = lRv_Long;
          lTransactionScope.Commit();
        }

        // The hook receives the original reserve, which may be null, and its result replaces the
        // server's answer.
        lRv = OnRemoveTrayReserveBusinessRuleCheck(lRv, pTrayReserve);
        return lRv;
      }
      catch (Exception lEx)
      {
        Logger.DoLog("Table.RemoveTrayReserve(): Got exception!", Logger.LogLevel.Error, lEx);
        throw;
      }
    }
    #endregion
    #endregion methods
  }
}
