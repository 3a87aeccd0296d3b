/*
 * Exposes the settings of one server-side component shape as properties whose writes go to a
 * remote channel, keyed by OID_Long. The bool, int and double properties keep a local field that
 * the getter returns directly. Their setters open a TransactionScope on the session, take
 * LockObject, push the value through GetChannel(), record the previous value with RollbackManager
 * and only then update the field. The three travel-profile enum properties keep no local copy, so
 * both their getter and setter call the channel each time. Every channel call runs inside the same
 * retry loop, which consults the session's IsServiceAlive and IsInitializing flags and counts
 * failures through a ref counter.
 */
using System;
using System.Net.Mime;
using System.Web;
using System.Web.Caching;

using System.Runtime.CompilerServices;

using Cyretix.As.Oib.Common.Proxy.Logging;

using System.Windows.Forms;


using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Toolbox.CSharp;

using ProxyBizBase = Cyretix.As.Oib.SiplacePro.Proxy.Business.BaseClasses;
using ProxyBizBehaviors = Cyretix.As.Oib.SiplacePro.Proxy.Business.Behaviors;
using ProxyBizClasses = Cyretix.As.Oib.SiplacePro.Proxy.Business.Classes;
using ProxyBizCollectionsGeneric = Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections.Generic;
using ProxyBizDelegates = Cyretix.As.Oib.SiplacePro.Proxy.Business.Delegates;
using ProxyBizDesignbySession = Cyretix.As.Oib.SiplacePro.Proxy.Business.DesignbySession;
using ProxyBizEventArgs = Cyretix.As.Oib.SiplacePro.Proxy.Business.Events.EventArguments;
using ProxyBizInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using ProxyBizObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizStateMachine = Cyretix.As.Oib.SiplacePro.Proxy.Business.StateMachine;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

using ProxyArchAttr = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchBaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchCollections = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using ProxyArchCustomAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.CustomAttributes;
using ProxyArchEventArgs = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events.EventArguments;
using ProxyArchInterface = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interface;
using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchTypeConverter = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.TypeConverter;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyArchToolboxCSharp = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Toolbox.CSharp;

using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  #region Loaded SessionType: Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape

  /// <summary>
  /// Represents a Siemens Siplace Server object 'ComponentShape' integrated in Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.
  /// </summary>
  public sealed partial class ComponentShape : ProxyArchBaseClasses.ServerObjectBase, 
                                               ProxyBizInterfaces.IRestrictionObjectBase
  {

    #region Properties

    /// <summary>
    /// Gets or sets property 'CheckLeadLength'.
    /// </summary>
    /// <value>The CheckLeadLength.</value>
    [global::System.ComponentModel.DefaultValue(false)]
    [ProxyArchAttr.Documentation("Switches the SIPLACE Vision check for lead length.")]
    [ProxyArchAttr.Model(true)]
    [ProxyArchAttr.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
    public bool CheckLeadLength
    {
      // The getter makes no server call and takes no lock. It returns whatever the last successful
      // setter, or the object's own loading, put into the field.
      get
      {
      
        
        return _fieldCheckLeadLength;
      }

      // The setter writes the server first and the local cache second. It runs inside a session
      // transaction and a lock so that the remote value, the rollback record and the field change
      // together or not at all.
      set
      {

        // An unchanged value returns before any transaction, lock or remote call is made. For
        // example, setting true when the field already holds true costs nothing and leaves no
        // rollback entry.
        if (_fieldCheckLeadLength.Equals(value))
        {
          return;
        }

        // The scope is created before the lock and disposed after it. An exception that escapes
        // the loop therefore leaves the using block without reaching Commit.
        using (TransactionScope scope = new TransactionScope(base.SessionInstance))
        {

          // This counter is shared with ReliableChannelHelper by ref, so the helper can advance
          // it. The loop bound depends entirely on what those helper calls add to it.
          Int32 attempts = 0;

          // The lock is held across every retry, not per attempt. A second caller locking the same
          // LockObject waits until this whole exchange, including any reconnect checks, has
          // finished.
          lock (LockObject)
          {

            // The loop ends in one of two ways: a break after a successful channel call, or
            // attempts reaching the session's MaxNumberOfRetryAttempts. If
            // MaxNumberOfRetryAttempts is zero or less, the body never runs and the field stays
            // unchanged.
            while (attempts < base.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {

                // The channel is only used when the service is believed alive or the session is
                // still initializing. During initialization, calls go through even while
                // IsServiceAlive is false.
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  // This pass does not write the value. The helper checks the connection and may
                  // bump attempts, and the loop then comes round again to retry the write.
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                }
                else
                {

                  {

                    // The remote write comes first, so a throw here leaves both the rollback
                    // record and the local field untouched.
                    GetChannel().set_CheckLeadLength_Long(OID_Long, value);
                    // The old field value is captured before the assignment below overwrites it.
                    // It is registered under this property's id, so a rollback of the session can
                    // restore it.
                    RollbackManager.Set(_fieldCheckLeadLength, ProxyTypes.PropertyId.ComponentShape_CheckLeadLength, this);
                    // The cache changes only after the server accepted the value and the rollback
                    // entry exists.
                    _fieldCheckLeadLength = value;
                    // A successful call is taken as proof that the service is reachable. This
                    // clears any earlier not-alive state for later calls in the session.
                    SessionInstance.IsServiceAlive = true;

                  }

                  // The break sits in the else branch, so only a completed channel call leaves the
                  // loop early; a ForceCheckAlive pass always loops again.
                  break;

                }

              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                // Communication and socket failures are not rethrown here. They go to the helper
                // together with the attempt counter, and the loop retries while attempts stays
                // below the limit.
                ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                // Any other exception is logged with the property name and rethrown unchanged.
                // This ends the loop immediately and skips Commit.
                Logger.DoLog("ComponentShape:bool CheckLeadLength: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          // Commit is reached after the loop ends by a break or by exhausting the attempt limit,
          // provided no exception escaped.
          scope.Commit();

        }

      }
    }
    /// <summary>
    /// Gets or sets property 'CheckLeadWidth'.
    /// </summary>
    /// <value>The CheckLeadWidth.</value>
    [global::System.ComponentModel.DefaultValue(false)]
    [ProxyArchAttr.Documentation("Switches the SIPLACE Vision check for lead width.")]
    [ProxyArchAttr.Model(true)]
    [ProxyArchAttr.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
    public bool CheckLeadWidth
    {
      get
      {
      
        
        // Returns the cached value without contacting the server, just as CheckLeadLength does.
        return _fieldCheckLeadWidth;
      }

      set
      {

        // Equality short-circuit: re-assigning the current bool opens no transaction and sends
        // nothing.
        if (_fieldCheckLeadWidth.Equals(value))
        {
          return;
        }

        using (TransactionScope scope = new TransactionScope(base.SessionInstance))
        {

          Int32 attempts = 0;

          lock (LockObject)
          {

            while (attempts < base.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {

                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                }
                else
                {

                  {

                    // Sends the new width flag before the rollback entry and the field change, so
                    // a failed call changes nothing locally.
                    GetChannel().set_CheckLeadWidth_Long(OID_Long, value);
                    // Records the pre-change value under the CheckLeadWidth property id so the
                    // session can undo it.
                    RollbackManager.Set(_fieldCheckLeadWidth, ProxyTypes.PropertyId.ComponentShape_CheckLeadWidth, this);
                    _fieldCheckLeadWidth = value;
                    SessionInstance.IsServiceAlive = true;

                  }

                  break;

                }

              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                // Unexpected exceptions are logged and rethrown, leaving the scope uncommitted.
                Logger.DoLog("ComponentShape:bool CheckLeadWidth: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          scope.Commit();

        }

      }
    }
    /// <summary>
    /// Gets or sets property 'Pitch'.
    /// </summary>
    /// <value>The Pitch.</value>
    [ProxyArchAttr.RangeValue(0, 999)]
    [global::System.ComponentModel.DefaultValue(0)]
    [ProxyArchAttr.Documentation("Global Pitch value of the component shape. (spacing between successive components).  It can be overwritten by the pitch values entered in the feeder offset for each assigned feeders (in case there is a value higher that zero).")]
    [ProxyArchAttr.Model(true)]
    [ProxyArchAttr.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
    public int Pitch
    {
      get
      {
      
        
        // Pitch is served from the cache. For example, after Pitch = 8 succeeds, reads return 8
        // until another successful set.
        return _fieldPitch;
      }

      set
      {

        // Int comparison is exact. Setting 8 over 8 returns at once, while 8 over 4 starts the
        // transaction and the remote write.
        if (_fieldPitch.Equals(value))
        {
          return;
        }

        using (TransactionScope scope = new TransactionScope(base.SessionInstance))
        {

          Int32 attempts = 0;

          lock (LockObject)
          {

            while (attempts < base.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {

                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                }
                else
                {

                  {

                    // The value is forwarded to the channel as given; the RangeValue attribute on
                    // the property is not consulted in this method.
                    GetChannel().set_Pitch_Long(OID_Long, value);
                    // The previous pitch, for example 4 when changing to 8, is what gets
                    // registered for rollback.
                    RollbackManager.Set(_fieldPitch, ProxyTypes.PropertyId.ComponentShape_Pitch, this);
                    _fieldPitch = value;
                    SessionInstance.IsServiceAlive = true;

                  }

                  break;

                }

              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                Logger.DoLog("ComponentShape:int Pitch: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          // Commits the scope opened for this pitch change once the loop has finished.
          scope.Commit();
        }

      }
    }
    /// <summary>
    /// Gets property 'GlueHandlingInfo'.
    /// </summary>
    /// <value>The GlueHandlingInfo.</value>
    [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    [ProxyArchAttr.Documentation("Handling information and parameters concerning the gluing process of the Component Shape")]
    [ProxyArchAttr.Model(true)]
    [ProxyArchAttr.PropertyStereoType(Architecture.Types.PropertyType.Composite)]
    public ProxyBizObjects.GlueHandlingInfo GlueHandlingInfo
    {
      // Read-only composite: there is no setter, so callers get the same instance held in the
      // field and cannot replace it through this property.
      get
      {
        return _fieldGlueHandlingInfo;
      }
    }
    /// <summary>
    /// Gets or sets property 'CreepDistanceZ'.
    /// </summary>
    /// <value>The CreepDistanceZ.</value>
    [ProxyArchAttr.RangeValue(0, 40)]
    [global::System.ComponentModel.DefaultValue(0)]
    [ProxyArchAttr.Documentation("In the placement process, the value determines the distance, which the placement head will creep before the component is expected to touch the board surface. This can be used for components which have pins that are mounted through hole. The attribute takes only affect on stations running station software 706 and higher. On other stations this will be ignored.")]
    [ProxyArchAttr.Model(true)]
    [ProxyArchAttr.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
    public double CreepDistanceZ
    {
      get
      {
        // Returns the cached double; no server round trip.
        return _fieldCreepDistanceZ;
      }
      set
      {

        // double.Equals compares exactly. Assigning 1.5 over 1.5 skips the write, but 1.5 over
        // 1.5000001 sends it. NaN.Equals(NaN) is true, so repeating NaN is also skipped.
        if (_fieldCreepDistanceZ.Equals(value))
        {
          return;
        }

        using (TransactionScope scope = new TransactionScope(base.SessionInstance))
        {

          Int32 attempts = 0;

          lock (LockObject)
          {

            while (attempts < base.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {

                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                }
                else
                {

                  {

                    // Sends the double unchanged to the channel before anything is changed
                    // locally.
                    GetChannel().set_CreepDistanceZ_Long(OID_Long, value);
                    // The old creep distance is kept for rollback under the CreepDistanceZ
                    // property id.
                    RollbackManager.Set(_fieldCreepDistanceZ, ProxyTypes.PropertyId.ComponentShape_CreepDistanceZ, this);
                    _fieldCreepDistanceZ = value;
                    SessionInstance.IsServiceAlive = true;

                  }

                  break;

                }

              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                Logger.DoLog("ComponentShape:double CreepDistanceZ: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          // Commits the transaction for the creep distance change once the loop has finished.
          scope.Commit();

        }

      }
    }
    /// <summary>
    /// Gets or sets property 'CheckForUprightPickedComponents'.
    /// </summary>
    /// <value>The CheckForUprightPickedComponents.</value>
    [global::System.ComponentModel.DefaultValue(false)]
    [ProxyArchAttr.Documentation("Check if a component is picked upright. A component sensor is required for this option.")]
    [ProxyArchAttr.Model(true)]
    [ProxyArchAttr.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
    public bool CheckForUprightPickedComponents
    {
      get
      {
      
        
        return _fieldCheckForUprightPickedComponents;
      }

      set
      {

        // Skips all remote work when the flag already has the requested value.
        if (_fieldCheckForUprightPickedComponents.Equals(value))
        {
          return;
        }

        using (TransactionScope scope = new TransactionScope(base.SessionInstance))
        {

          Int32 attempts = 0;

          lock (LockObject)
          {

            while (attempts < base.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {

                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                }
                else
                {

                  {

                    // Remote write first; the rollback entry and the field below are only updated
                    // if this returns normally.
                    GetChannel().set_CheckForUprightPickedComponents_Long(OID_Long, value);
                    // Saves the old upright-check flag before it is overwritten.
                    RollbackManager.Set(_fieldCheckForUprightPickedComponents, ProxyTypes.PropertyId.ComponentShape_CheckForUprightPickedComponents, this);
                    _fieldCheckForUprightPickedComponents = value;
                    SessionInstance.IsServiceAlive = true;

                  }

                  break;

                }

              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                Logger.DoLog("ComponentShape:bool CheckForUprightPickedComponents: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          // Commits the transaction for the upright-check change once the loop has finished.
          scope.Commit();

        }

      }
    }
    /// <summary>
    /// Gets or sets property 'TravelProfileTypePickupLower'.
    /// </summary>
    /// <value>The TravelProfileTypePickupLower.</value>
    [global::System.ComponentModel.DefaultValue(Business.Types.TravelProfileTypePickUpMoveDown.Standard)]
    [ProxyArchAttr.Documentation("Z axis movement profile of the downward motion, when picking up a component.")]
    [ProxyArchAttr.Model(false)]
    [ProxyArchAttr.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
    public ProxyBizTypes.TravelProfileTypePickUpMoveDown TravelProfileTypePickupLower
    {
      // Unlike the cached properties, this getter reads the server on every access, under the same
      // lock and retry loop as the setters.
      get
      {

        // Undefined is the starting value. If the loop ends without a successful read, this
        // default is what the caller receives.
        ProxyBizTypes.TravelProfileTypePickUpMoveDown retValue = ProxyBizTypes.TravelProfileTypePickUpMoveDown.Undefined;

        Int32 attempts = 0;

        // Reads hold LockObject too, so a read cannot interleave with a write on the same lock.
        lock (LockObject)
        {

          while (attempts < base.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {

              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
              }
              else
              {

                {

                  
                  // The server returns an int that is cast straight to the enum. An int with no
                  // matching named member yields an unnamed enum value rather than an error.
                  retValue = (ProxyBizTypes.TravelProfileTypePickUpMoveDown)GetChannel().get_TravelProfileTypePickupLower_Int_Long(OID_Long);
                  // A successful read also marks the service alive.
                  SessionInstance.IsServiceAlive = true;

                }

                break;

              }

            }
            catch (global::System.ServiceModel.CommunicationException ce)
            {
              ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
            }
            catch (global::System.Net.Sockets.SocketException se)
            {
              ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
            }
            catch (global::System.Exception ex)
            {
              Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePickUpMoveDown TravelProfileTypePickupLower: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }

        // Returned after the lock is released, whether it holds the server's value or the
        // Undefined default.
        return retValue;
      }
      // This setter has no equality check and no RollbackManager entry. Every assignment,
      // including one equal to the server's current value, opens a transaction and makes a remote
      // call.
      set
      {

        using (TransactionScope scope = new TransactionScope(base.SessionInstance))
        {

          Int32 attempts = 0;

          lock (LockObject)
          {

            while (attempts < base.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {

                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                }
                else
                {

                  {

                    // The enum travels as its underlying int, mirroring the cast in the getter.
                    GetChannel().set_TravelProfileTypePickupLower_Int_Long(OID_Long, (int)value);
                    SessionInstance.IsServiceAlive = true;

                  }

                  break;

                }

              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePickUpMoveDown TravelProfileTypePickupLower: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          // Commits the transaction for the pickup-lower profile change once the loop has
          // finished.
          scope.Commit();
        }

      }
    }
    /// <summary>
    /// Gets or sets property 'TravelProfileTypePickupRaise'.
    /// </summary>
    /// <value>The TravelProfileTypePickupRaise.</value>
    [global::System.ComponentModel.DefaultValue(Business.Types.TravelProfileTypePickUpMoveUp.Standard)]
    [ProxyArchAttr.Documentation("Z axis movement profile of the upward motion, when a component was picked up.")]
    [ProxyArchAttr.Model(false)]
    [ProxyArchAttr.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
    public ProxyBizTypes.TravelProfileTypePickUpMoveUp TravelProfileTypePickupRaise
    {
      // Fetched from the server on each access; nothing is cached locally for this profile.
      get
      {

        // Undefined stays the result when no read succeeds before the loop ends.
        ProxyBizTypes.TravelProfileTypePickUpMoveUp retValue = ProxyBizTypes.TravelProfileTypePickUpMoveUp.Undefined;

        Int32 attempts = 0;

        lock (LockObject)
        {

          while (attempts < base.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {

              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
              }
              else
              {

                {

                  
                  // Casts the returned int to the pickup-raise enum without range checking.
                  retValue = (ProxyBizTypes.TravelProfileTypePickUpMoveUp)GetChannel().get_TravelProfileTypePickupRaise_Int_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;

                }

                break;

              }

            }
            catch (global::System.ServiceModel.CommunicationException ce)
            {
              ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
            }
            catch (global::System.Net.Sockets.SocketException se)
            {
              ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
            }
            catch (global::System.Exception ex)
            {
              Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePickUpMoveUp TravelProfileTypePickupRaise: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }

        return retValue;
      }
      // Every assignment is sent, with no comparison to a previous value and no rollback record.
      set
      {

        using (TransactionScope scope = new TransactionScope(base.SessionInstance))
        {

          Int32 attempts = 0;

          lock (LockObject)
          {

            while (attempts < base.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {

                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                }
                else
                {

                  {

                    // Sends the enum's underlying int to the channel.
                    GetChannel().set_TravelProfileTypePickupRaise_Int_Long(OID_Long, (int)value);
                    SessionInstance.IsServiceAlive = true;

                  }

                  break;

                }

              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePickUpMoveUp TravelProfileTypePickupRaise: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          // Commits the transaction for the pickup-raise profile change once the loop has
          // finished.
          scope.Commit();
        }

      }
    }
    /// <summary>
    /// Gets or sets property 'TravelProfileTypePlaceLower'.
    /// </summary>
    /// <value>The TravelProfileTypePlaceLower.</value>
    [global::System.ComponentModel.DefaultValue(Business.Types.TravelProfileTypePlacementMoveDown.Standard)]
    [ProxyArchAttr.Documentation("Z axis movement profile of the downward motion, when placing a component on the board.")]
    [ProxyArchAttr.Model(false)]
    [ProxyArchAttr.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
    public ProxyBizTypes.TravelProfileTypePlacementMoveDown TravelProfileTypePlaceLower
    {
      // Like the other profiles, this one is read live from the server under LockObject.
      get
      {

        // Undefined is returned if the loop finishes without a successful read.
        ProxyBizTypes.TravelProfileTypePlacementMoveDown retValue = ProxyBizTypes.TravelProfileTypePlacementMoveDown.Undefined;

        Int32 attempts = 0;

        lock (LockObject)
        {

          while (attempts < base.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {

              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
              }
              else
              {

                {

                  
                  // Casts the server's int to the placement-move-down enum without validating it.
                  retValue = (ProxyBizTypes.TravelProfileTypePlacementMoveDown)GetChannel().get_TravelProfileTypePlaceLower_Int_Long(OID_Long);
                  SessionInstance.IsServiceAlive = true;

                }

                break;

              }

            }
            catch (global::System.ServiceModel.CommunicationException ce)
            {
              ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
            }
            catch (global::System.Net.Sockets.SocketException se)
            {
              ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
            }
            catch (global::System.Exception ex)
            {
              Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePlacementMoveDown TravelProfileTypePlaceLower: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }

        return retValue;
      }
      // Writes straight through to the server on every assignment; no local state changes here.
      set
      {

        using (TransactionScope scope = new TransactionScope(base.SessionInstance))
        {

          Int32 attempts = 0;

          lock (LockObject)
          {

            while (attempts < base.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {

                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                }
                else
                {

                  {

                    // Sends the placement profile as an int keyed by this object's OID_Long.
                    GetChannel().set_TravelProfileTypePlaceLower_Int_Long(OID_Long, (int)value);
                    SessionInstance.IsServiceAlive = true;

                  }

                  break;

                }

              }
              catch (global::System.ServiceModel.CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref attempts, ce, SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref attempts, se, SessionInstance);
              }
              catch (global::System.Exception ex)
              {
                Logger.DoLog("ComponentShape:ProxyBizTypes.TravelProfileTypePlacementMoveDown TravelProfileTypePlaceLower: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }

          // Commits the transaction for the place-lower profile change once the loop has finished.
          scope.Commit();
        }

      }
    }
    #endregion

  }
  #endregion
}
