/*
 * Holds part of the NozzleType proxy: ten properties whose getters return locally cached fields
 * and whose setters push a changed value to the server channel before updating that cache. Every
 * setter follows one sequence: return early for resource objects or unchanged values, open a
 * TransactionScope on SessionInstance, take LockObject, then loop while tryCount is below
 * SessionInstance.MaxNumberOfRetryAttempts, calling the matching GetChannel() setter with
 * OID_Long. After a successful channel call the old value goes to RollbackManager, the field is
 * overwritten and the session is marked alive. Communication and socket failures go to
 * ReliableChannelHelper with the shared counter; any other exception is logged and rethrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;


using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Services;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Generated proxy object of SiplacePro NozzleType
  /// </summary>
  public sealed partial class NozzleType : ServerObjectBase
  {
    /// <summary>
    /// Property Sort of SiplacePro property NozzleType.NozzleSort .
    /// </summary>
    [Documentation(@"Categorizes nozzles by series (e.g., 7xx [Revolver 12 and 6], 8xx[Revolver 6], 4xx [IC], and so on).  Useful for putting nozzles into nozzle changers. Default: NS_UNDEFINED")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(NozzleSort.Undefined)]
    public NozzleSort Sort
    {
      // Returns the cached value only; no channel call is made, so it reflects the last successful
      // write through this setter or whatever else assigned the field, not a fresh server read.
      get
      {
        return _fieldSort;
      }
      set
      {
        // Resource objects cannot be changed through this proxy: the setter logs a warning and
        // leaves both server and cached value untouched instead of throwing, so the caller gets no
        // error signal.
        if (IsResourceObject)
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.Sort: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
          return;
        }

        // Skips the transaction and the round trip when nothing changes; for an enum this compares
        // the underlying value, so assigning NozzleSort.Undefined to an object already holding it
        // does nothing.
        if (_fieldSort.Equals(value))
          return;

        // The scope wraps the whole retry loop. An exception rethrown from inside the loop leaves
        // the using block before Commit is reached.
        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
        // Shared retry counter. The loop itself never increments it; it is passed by ref to
        // ForceCheckAlive and HandleCommunicationError, so progress toward the limit depends on
        // those calls.
        Int32 tryCount = 0;
        // Holding LockObject keeps the channel call, rollback record and field update of one write
        // from interleaving with another write that takes the same lock.
        lock (LockObject)
        {
          // Example: with MaxNumberOfRetryAttempts at 3, attempts run while tryCount is 0, 1 or 2;
          // once it reaches 3 the loop ends and control falls through to Commit.
          while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // When the session is flagged as not alive and is not initializing, this pass is
              // spent on a liveness check instead of a write; during initialization the write is
              // tried even if the flag is false.
              if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                // Returns to the loop test so the updated tryCount and the possibly refreshed
                // IsServiceAlive flag decide whether another pass runs.
                continue;
              }


          // The server write comes first: if it throws, neither the rollback record nor the cached
          // field is touched, so the local value does not run ahead of the server. The enum is
          // sent as its Int32 value and the object id as Int64.
          GetChannel().set_Sort_Int_Long((Int64)OID_Long,(Int32)(value));
              // Must run before the assignment below, because it receives the current field value,
              // which is the old value a rollback would restore.
              RollbackManager.Set(_fieldSort, PropertyId.NozzleType_Sort, this);
          _fieldSort = value;

              // A completed call shows the channel works, so the flag is reset and later setters
              // do not start with a liveness check.
              SessionInstance.IsServiceAlive = true;
              // Leaves the loop after the first successful write; without it the same value would
              // be written again on every remaining pass.
              break;
            }
            catch (System.ServiceModel.CommunicationException cex)
            {
              // Communication failures are not rethrown; the helper gets the counter by ref, and
              // the loop test then decides whether another attempt is made.
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              // Socket-level failures are routed to the same helper as WCF communication failures.
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, sex, SessionInstance);
            }
            catch (Exception exp)
          {
              // Any other failure counts as non-retryable: it is logged with the exception and
              // rethrown with its original stack, abandoning the transaction scope without Commit.
              Logger.DoLog("NozzleType:ProxyBizTypes.NozzleSort Sort: Got exception!", Logger.LogLevel.Error, exp);
              throw;
            }
          }
        }
        // Reached after a successful write and also after the loop ends on the retry limit, so the
        // setter can return normally with the cached value unchanged when every attempt failed
        // with communication errors.
        scope.Commit();
        }
      }
    }
    /// <summary>
    /// Property TypeRingColor of SiplacePro property NozzleType.System.Drawing.Color 
    /// </summary>
    [Documentation(@"New nozzles (7xx, 9xx, and 8xx) have two color rings, which enable users to distinguish between different nozzles.  Use this property for depicting nozzle type color in SIPLACE Pro Desk. 1: Nozzle size color identifier2: Nozzle type color identifier(Each different Nozzle of a certain type (like 7xx or 8xx) has a unique color. So you can either distinguish a nozzle name by it's type color or it's measurements. The type color is the first ring near the upper end of a nozzle towards the head.)")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(null)]
    public Color TypeRingColor
    {
      // Returns the cached Color without contacting the server.
      get
      {
        return _fieldTypeRingColor;
      }
      set
      {
        // Same resource-object guard as Sort; only the property name in the warning differs.
        if (IsResourceObject)
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.TypeRingColor: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
          return;
        }

        // Color.Equals compares more than the ARGB value: Color.Red and Color.FromArgb(255, 0, 0)
        // are unequal, so assigning one while the other is cached still causes a server write.
        if (_fieldTypeRingColor.Equals(value))
          return;

        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
        Int32 tryCount = 0;
        lock (LockObject)
        {
          // Same retry rules as Sort: the counter moves only through the ReliableChannelHelper
          // calls.
          while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                continue;
              }


          // The Color is passed to the channel as a Color, with no integer conversion like the
          // enum setters use.
          GetChannel().set_TypeRingColor_Long((Int64)OID_Long,(Color)(value));
              // Records the previous color before the field is overwritten so a rollback can
              // restore it.
              RollbackManager.Set(_fieldTypeRingColor, PropertyId.NozzleType_TypeRingColor, this);
          _fieldTypeRingColor = value;

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, sex, SessionInstance);
            }
            catch (Exception exp)
          {
              // The message prefix is built from typeof(Color).ToString(), so the log reads
              // "System.Drawing.Color TypeRingColor".
              Logger.DoLog("NozzleType:" + typeof(Color).ToString() +  " TypeRingColor: Got exception!", Logger.LogLevel.Error, exp);
              throw;
            }
          }
        }
        // Also reached when the retry limit ends the loop without a successful write.
        scope.Commit();
        }
      }
    }
    /// <summary>
    /// Property SortRingColor of SiplacePro property NozzleType.System.Drawing.Color 
    /// </summary>
    [Documentation(@"New nozzles (7xx, 9xx, and 8xx) have two color rings, which enable users to distinguish between different nozzles.  Use this property for depicting nozzle size color in SIPLACE Pro Desk. Default: RGB(0,0,0) 1: Nozzle size color identifier2: Nozzle type color identifier(Each Nozzle family is of a certain type (like 7xx or 8xx) plus a certain material (72x, 73x). Both information together are assigned to a ring color. The ring color is the second ring near the point of a nozzle where the component will be taken. People from constructional department call it 'family color'.)")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(null)]
    public Color SortRingColor
    {
      // Cached value; changes made on the server by other means are not seen here.
      get
      {
        return _fieldSortRingColor;
      }
      set
      {
        if (IsResourceObject)
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.SortRingColor: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
          return;
        }

        // If the field still holds default(Color), which equals Color.Empty, assigning
        // Color.FromArgb(0, 0, 0) is not equal to it and goes to the server.
        if (_fieldSortRingColor.Equals(value))
          return;

        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
        Int32 tryCount = 0;
        lock (LockObject)
        {
          while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                continue;
              }


          // The channel setter, PropertyId and field here must all name SortRingColor; the
          // TypeRingColor setter has the same shape and differs only in these three.
          GetChannel().set_SortRingColor_Long((Int64)OID_Long,(Color)(value));
              // The old color must be captured here, before the assignment on the next line
              // replaces it.
              RollbackManager.Set(_fieldSortRingColor, PropertyId.NozzleType_SortRingColor, this);
          _fieldSortRingColor = value;

              // Marks the session alive after a successful round trip, as in every setter.
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, sex, SessionInstance);
            }
            catch (Exception exp)
          {
              // Logged and rethrown; communication and socket exceptions never reach this clause
              // because their handlers come first.
              Logger.DoLog("NozzleType:" + typeof(Color).ToString() +  " SortRingColor: Got exception!", Logger.LogLevel.Error, exp);
              throw;
            }
          }
        }
        scope.Commit();
        }
      }
    }
    /// <summary>
    /// Property Material of SiplacePro property NozzleType.NozzleMaterial .
    /// </summary>
    [Documentation(@"Describes the material of which a nozzle is composed (e.g., ceramic).  Default: NM_UNDEFINED")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(NozzleMaterial.Undefined)]
    public NozzleMaterial Material
    {
      // Returns the cached material without a server call.
      get
      {
        return _fieldMaterial;
      }
      set
      {
        if (IsResourceObject)
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.Material: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
          return;
        }

        // Enum comparison by underlying value; reassigning the current material is a no-op.
        if (_fieldMaterial.Equals(value))
          return;

        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
        Int32 tryCount = 0;
        lock (LockObject)
        {
          while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // A dead session outside initialization spends this pass on ForceCheckAlive before
              // any write is attempted.
              if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                continue;
              }


          // The enum is converted to Int32, matching the _Int_ in the channel method name as with
          // Sort.
          GetChannel().set_Material_Int_Long((Int64)OID_Long,(Int32)(value));
              // Old material recorded for rollback before the cache changes.
              RollbackManager.Set(_fieldMaterial, PropertyId.NozzleType_Material, this);
          _fieldMaterial = value;

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, sex, SessionInstance);
            }
            catch (Exception exp)
          {
              // The log text names the type as ProxyBizTypes.NozzleMaterial rather than using
              // typeof as the Color setters do.
              Logger.DoLog("NozzleType:ProxyBizTypes.NozzleMaterial Material: Got exception!", Logger.LogLevel.Error, exp);
              throw;
            }
          }
        }
        scope.Commit();
        }
      }
    }
    /// <summary>
    /// Property Concave of SiplacePro property NozzleType.System.Boolean
    /// </summary>
    [Documentation(@"'True' indicates if nozzle can handle horizontally cylindrical components. Default: False.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(false)]
    public Boolean Concave
    {
      // Cached flag only.
      get
      {
        return _fieldConcave;
      }
      set
      {
        if (IsResourceObject)
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.Concave: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
          return;
        }

        // For a Boolean, assigning true while true is cached skips the whole transaction.
        if (_fieldConcave.Equals(value))
          return;

        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
        Int32 tryCount = 0;
        lock (LockObject)
        {
          while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                continue;
              }


          // The flag is sent on its own; ConcaveDiameter and ConcaveWidth are separate properties,
          // so changing all three takes three scopes and three round trips.
          GetChannel().set_Concave_Long((Int64)OID_Long,(Boolean)(value));
              // Rollback entry holds the previous flag value.
              RollbackManager.Set(_fieldConcave, PropertyId.NozzleType_Concave, this);
          _fieldConcave = value;

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, sex, SessionInstance);
            }
            catch (Exception exp)
          {
              Logger.DoLog("NozzleType:bool Concave: Got exception!", Logger.LogLevel.Error, exp);
              throw;
            }
          }
        }
        scope.Commit();
        }
      }
    }
    /// <summary>
    /// Property ConcaveDiameter of SiplacePro property NozzleType.System.Double
    /// </summary>
    [Documentation(@"Describes the diameter of a nozzle vacuum's concave cross section used to handle horizontally cylindrical components if the Concave property evaluates to 'True.'")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(0)]
    public Double ConcaveDiameter
    {
      get
      {
        // Cached diameter; no unit conversion is applied here.
        return _fieldConcaveDiameter;
      }
      set
      {
        if (IsResourceObject)
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.ConcaveDiameter: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
          return;
        }

        // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning -0.0
        // over a cached 0.0, or NaN over NaN, is skipped.
        if (_fieldConcaveDiameter.Equals(value))
          return;

        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
        Int32 tryCount = 0;
        lock (LockObject)
        {
          while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                continue;
              }


          // No range check is made: negative, zero or NaN values are sent to the channel as given,
          // independent of the Concave flag.
          GetChannel().set_ConcaveDiameter_Long((Int64)OID_Long,(Double)(value));
              // Old diameter recorded before the field update below.
              RollbackManager.Set(_fieldConcaveDiameter, PropertyId.NozzleType_ConcaveDiameter, this);
          _fieldConcaveDiameter = value;

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, sex, SessionInstance);
            }
            catch (Exception exp)
          {
              // Non-communication errors here surface to the caller after logging.
              Logger.DoLog("NozzleType:double ConcaveDiameter: Got exception!", Logger.LogLevel.Error, exp);
              throw;
            }
          }
        }
        scope.Commit();
        }
      }
    }
    /// <summary>
    /// Property ConcaveWidth of SiplacePro property NozzleType.System.Double
    /// </summary>
    [Documentation(@"Describes the width of a nozzle vacuum's cross section used to handle horizontally cylindrical components if the Concave property evaluates to 'True.'")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(0)]
    public Double ConcaveWidth
    {
      get
      {
        return _fieldConcaveWidth;
      }
      set
      {
        if (IsResourceObject)
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.ConcaveWidth: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
          return;
        }

        // The comparison is exact: a cached 0.1 + 0.2 (0.30000000000000004) and an assigned 0.3
        // differ, so the write goes to the server.
        if (_fieldConcaveWidth.Equals(value))
          return;

        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
        Int32 tryCount = 0;
        lock (LockObject)
        {
          while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                continue;
              }


          // Sent unchanged as a Double; this setter does not consult Concave or ConcaveDiameter.
          GetChannel().set_ConcaveWidth_Long((Int64)OID_Long,(Double)(value));
              // Captures the previous width before it is overwritten.
              RollbackManager.Set(_fieldConcaveWidth, PropertyId.NozzleType_ConcaveWidth, this);
          _fieldConcaveWidth = value;

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, sex, SessionInstance);
            }
            catch (Exception exp)
          {
              Logger.DoLog("NozzleType:double ConcaveWidth: Got exception!", Logger.LogLevel.Error, exp);
              throw;
            }
          }
        }
        // Commits after the loop, whether it ended by break or by the retry limit.
        scope.Commit();
        }
      }
    }
    /// <summary>
    /// Property FlatDiameter of SiplacePro property NozzleType.System.Double
    /// </summary>
    [Documentation(@"Describes the diameter of a nozzle vacuum's flat cross section used to handle vertically cylindrical components if the Concave property evaluates to 'False.'")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(0)]
    public Double FlatDiameter
    {
      get
      {
        // Cached diameter only.
        return _fieldFlatDiameter;
      }
      set
      {
        if (IsResourceObject)
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.FlatDiameter: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
          return;
        }

        // Exact Double comparison, as for the other dimension properties.
        if (_fieldFlatDiameter.Equals(value))
          return;

        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
        Int32 tryCount = 0;
        lock (LockObject)
        {
          while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                continue;
              }


          // Written regardless of the Concave flag; no cross-check between flat and concave values
          // happens here.
          GetChannel().set_FlatDiameter_Long((Int64)OID_Long,(Double)(value));
              // Previous value stored for rollback ahead of the assignment.
              RollbackManager.Set(_fieldFlatDiameter, PropertyId.NozzleType_FlatDiameter, this);
          _fieldFlatDiameter = value;

              // Success resets the alive flag shared through SessionInstance.
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, sex, SessionInstance);
            }
            catch (Exception exp)
          {
              Logger.DoLog("NozzleType:double FlatDiameter: Got exception!", Logger.LogLevel.Error, exp);
              throw;
            }
          }
        }
        scope.Commit();
        }
      }
    }
    /// <summary>
    /// Property VacuumCrossSection of SiplacePro property NozzleType.System.Double
    /// </summary>
    [Documentation(@"Portion of a nozzle's surface through which compressed air establishes a seal to a component.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(0)]
    public Double VacuumCrossSection
    {
      get
      {
        // Cached value.
        return _fieldVacuumCrossSection;
      }
      set
      {
        if (IsResourceObject)
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.VacuumCrossSection: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
          return;
        }

        // Exact comparison; only a bitwise-different or numerically different value starts a
        // transaction.
        if (_fieldVacuumCrossSection.Equals(value))
          return;

        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
        Int32 tryCount = 0;
        lock (LockObject)
        {
          while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                continue;
              }


          // Passed to the channel without validation; any Double, including negatives, is accepted
          // here.
          GetChannel().set_VacuumCrossSection_Long((Int64)OID_Long,(Double)(value));
              // Records the old cross section before the cache update.
              RollbackManager.Set(_fieldVacuumCrossSection, PropertyId.NozzleType_VacuumCrossSection, this);
          _fieldVacuumCrossSection = value;

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, sex, SessionInstance);
            }
            catch (Exception exp)
          {
              Logger.DoLog("NozzleType:double VacuumCrossSection: Got exception!", Logger.LogLevel.Error, exp);
              // Rethrow keeps the original stack trace for the caller.
              throw;
            }
          }
        }
        scope.Commit();
        }
      }
    }
    /// <summary>
    /// Property MCNumber of SiplacePro property NozzleType.System.Int32
    /// </summary>
    [Documentation(@"Unique numerical alias required for nozzle names (e.g., strings) to be used by a placement machine's machine controller. Caution:    You must enter information in a X9Y format where X refers to nozzle series (use 4, 7, 8, or 9 to designate the desired series) and Y refers to a number (0-9) that you choose:")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [DefaultValue(0)]
    public Int32 MCNumber
    {
      get
      {
        // Cached number only.
        return _fieldMCNumber;
      }
      set
      {
        if (IsResourceObject)
        {
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("NozzleType.MCNumber: Calling setter on a Resource object will just return. Please adjust the client code to check if IsResourceObject before making calls.", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn);
          return;
        }

        // Integer comparison; reassigning the current number does nothing.
        if (_fieldMCNumber.Equals(value))
          return;

        using (TransactionScope scope = new TransactionScope(SessionInstance))
        {
        Int32 tryCount = 0;
        lock (LockObject)
        {
          while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                continue;
              }


          // Forwarded as given with no check of its digit pattern, so any Int32, including 0 and
          // negatives, reaches the channel.
          GetChannel().set_MCNumber_Long((Int64)OID_Long,(Int32)(value));
              // Old number recorded for rollback before the field changes.
              RollbackManager.Set(_fieldMCNumber, PropertyId.NozzleType_MCNumber, this);
          _fieldMCNumber = value;

              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (System.ServiceModel.CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, cex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref tryCount, sex, SessionInstance);
            }
            catch (Exception exp)
          {
              // Logged as an error and rethrown, leaving the scope uncommitted.
              Logger.DoLog("NozzleType:int MCNumber: Got exception!", Logger.LogLevel.Error, exp);
              throw;
            }
          }
        }
        // Final commit of this property's scope, also reached when retries run out.
        scope.Commit();
        }
      }
    }

  }

}
