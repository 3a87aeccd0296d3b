/*
 * Exposes the GridBoard settings as properties whose setters send each change to the server before
 * they update the local copy. Each setter returns early when the value is unchanged. Otherwise it
 * opens a TransactionScope on SessionInstance, takes LockObject, and loops while retryCounter is
 * below SessionInstance.MaxNumberOfRetryAttempts. Inside the loop it calls the matching set_
 * method on GetChannel() with OID_Long, records the old value with RollbackManager, stores the new
 * value, marks the service alive and then commits the scope. Communication and socket failures go
 * to ReliableChannelHelper, while any other exception is logged and rethrown; the collection
 * properties have only getters.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Strategies.PropertyConfigurationStrategies;
using Cyretix.As.Oib.SiplacePro.Proxy.Strategies.ServerOperationStrategies;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  public sealed partial class GridBoard : ServerObjectBase
  {
    #region Accessors

    /// <summary>
    /// The Color setter is the pattern that each settable property below repeats step for step.
    /// Only the backing field, the channel method, the PropertyId and the log text change between
    /// them.
    /// </summary>
    [Model(true)]
    [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
    [DefaultValue((string)null)]
    [PropertyStereoType(PropertyType.Primitive)]
    public System.Drawing.Color Color    {
      // Returns the value last stored in the field; reading it never contacts the server.
      get    {
        return _fieldColor;
      }
      set    {
        // System.Drawing.Color.Equals compares the name and known-color state as well as the ARGB
        // value. So Color.Red and Color.FromArgb(255, 0, 0) count as different here, and switching
        // between them still triggers a server call.
        if (_fieldColor.Equals(value))
        {
          return;
        }
 
        // The scope is opened before the lock and committed only after the loop. If an exception
        // escapes, the using block disposes the scope without reaching Commit.
        using( TransactionScope scope = new TransactionScope( SessionInstance ) )
        {
          // The counter is declared outside the while loop so that the ref calls to
          // ReliableChannelHelper carry its value from one attempt to the next. The loop body
          // never increments it itself, so only those calls can move the loop toward its bound.
          var retryCounter = 0;
          // Serializes this setter with any other code that locks the same LockObject. This keeps
          // two threads from interleaving the channel call, the rollback record and the field
          // update.
          lock ( LockObject )
          {
            // Example: with MaxNumberOfRetryAttempts = 3, the body may run while the counter is 0,
            // 1 or 2. With a value of 0 or less, the body never runs and no server call is made.
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // The IsInitializing check lets the call proceed during initialization even while
                // IsServiceAlive is still false.
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  // The server is updated first. If this throws, the lines below are skipped, so
                  // neither the field nor the rollback record changes for this attempt.
                  GetChannel().set_Color_Long(OID_Long, value);
 
                  // This must run before the assignment because it is passed the old value of
                  // _fieldColor. If the two lines were swapped, the rollback entry would hold the
                  // new value instead.
                  RollbackManager.Set(_fieldColor, PropertyId.GridBoard_Color, this);
                  _fieldColor = value;
                  // A successful call shows that the connection works, so the alive flag is set
                  // again. Later setters then take the direct path instead of ForceCheckAlive.
                  SessionInstance.IsServiceAlive = true;
                  // Leaves only the while loop. The lock is released and Commit runs next.
                  break;
                }
                else
                {
                  // Reached when the service is neither alive nor initializing. The helper
                  // receives the counter by ref, and whatever it does to the counter decides
                  // whether the loop tries again.
                  ReliableChannelHelper.ForceCheckAlive( SessionInstance , ref retryCounter );
                }
              }
              catch ( System.ServiceModel.CommunicationException commException )
              {
                // A communication failure is not rethrown here. The helper gets the counter by ref
                // so it can account for this attempt, and the loop condition then decides whether
                // to retry.
                ReliableChannelHelper.HandleCommunicationError( ref retryCounter , commException , SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException socketException )
              {
                // Socket failures take the same path as communication failures.
                ReliableChannelHelper.HandleCommunicationError( ref retryCounter , socketException , SessionInstance );
              }
              catch ( Exception exception )
              {
                // Any other exception is logged with the property name and rethrown with its stack
                // trace kept. This leaves the loop, the lock and the scope without calling Commit.
                Logger.DoLog( "GridBoard:System.Drawing.Color Color: Got exception!" , Logger.LogLevel.Error , exception );
                throw;
              }
            }
          }
          // Reached whenever the loop ends without an exception escaping it.
          scope.Commit();
        }
      }
    }
 
    /// <summary>
    /// Follows the Color pattern, sending the bool unchanged through set_Transparent_Long.
    /// </summary>
    [Model(true)]
    [Documentation("If a user overlays a bitmap on a board in order to position components on the board, the board side needs to be transparent; otherwise, the bitmap would be obscured.  True if the board side is Transparent. Default = False.")]
    [DefaultValue(false)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool Transparent    {
      get    {
        return _fieldTransparent;
      }
      set    {
        if (_fieldTransparent.Equals(value))
        {
          return;
        }
 
        using( TransactionScope scope = new TransactionScope( SessionInstance ) )
        {
          var retryCounter = 0;
          lock ( LockObject )
          {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  GetChannel().set_Transparent_Long(OID_Long, value);
 
                  // The old flag is recorded before it is overwritten, for the same reason as in
                  // Color.
                  RollbackManager.Set(_fieldTransparent, PropertyId.GridBoard_Transparent, this);
                  _fieldTransparent = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  ReliableChannelHelper.ForceCheckAlive( SessionInstance , ref retryCounter );
                }
              }
              catch ( System.ServiceModel.CommunicationException commException )
              {
                ReliableChannelHelper.HandleCommunicationError( ref retryCounter , commException , SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException socketException )
              {
                ReliableChannelHelper.HandleCommunicationError( ref retryCounter , socketException , SessionInstance );
              }
              catch ( Exception exception )
              {
                Logger.DoLog( "GridBoard:bool Transparent: Got exception!" , Logger.LogLevel.Error , exception );
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }
 
    /// <summary>
    /// Follows the Color pattern, but the enum crosses the channel as an integer.
    /// </summary>
    [Model(true)]
    [Documentation("Dictates how board will oriented during placement operations.")]
    [DefaultValue(BoardOrientation.Value0)]
    [PropertyStereoType(PropertyType.Primitive)]
    public BoardOrientation DefaultBoardOrientation    {
      get    {
        return _fieldDefaultBoardOrientation;
      }
      set    {
        if (_fieldDefaultBoardOrientation.Equals(value))
        {
          return;
        }
 
        using( TransactionScope scope = new TransactionScope( SessionInstance ) )
        {
          var retryCounter = 0;
          lock ( LockObject )
          {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  // The server receives the underlying int of BoardOrientation, so its numbering
                  // has to match the enum's member values.
                  GetChannel().set_DefaultBoardOrientation_Int_Long(OID_Long, (int)value);
 
                  // The rollback record keeps the enum value itself, not the int that was sent.
                  RollbackManager.Set(_fieldDefaultBoardOrientation, PropertyId.GridBoard_DefaultBoardOrientation, this);
                  _fieldDefaultBoardOrientation = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  ReliableChannelHelper.ForceCheckAlive( SessionInstance , ref retryCounter );
                }
              }
              catch ( System.ServiceModel.CommunicationException commException )
              {
                ReliableChannelHelper.HandleCommunicationError( ref retryCounter , commException , SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException socketException )
              {
                ReliableChannelHelper.HandleCommunicationError( ref retryCounter , socketException , SessionInstance );
              }
              catch ( Exception exception )
              {
                Logger.DoLog( "GridBoard:ProxyBizTypes.BoardOrientation DefaultBoardOrientation: Got exception!" , Logger.LogLevel.Error , exception );
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }
 
    /// <summary>
    /// There is no setter, so the list is changed through the returned object and cannot be
    /// replaced. ExpandableObjectConverter lets a property grid expand it into its members.
    /// </summary>
    [Model(true)]
    [Documentation("Defeines the list of fiducails on board level.")]
    [TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
    [PropertyStereoType(PropertyType.Composite)]
    public FiducialList Fiducials    {
      get    {
        // Returns the same held instance on every read.
        return _fieldFiducials;
      }
    }
 
    /// <summary>
    /// The two CollectionType attributes describe the key part (string) and the value part
    /// (GridPanelType), each tied to its own PropertyId token.
    /// </summary>
    [Model(true)]
    [Documentation("Defines all grid panel types of the GridBoard")]
    [TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
    [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1,
      ObjectStereotype.String, PropertyId.GridPanelTypeCollection_Token1)]
    [CollectionType("GridPanelType", CollectionTypeAttribute.PartType.Key, 1,
      ObjectStereotype.Object, PropertyId.GridPanelTypeCollection_Token2)]
    [PropertyStereoType(PropertyType.Collection)]
    public DictionaryProxy<string, GridPanelType> GridPanelTypes    {
      // Read-only: entries are added or removed through the returned DictionaryProxy, never by
      // assigning a new dictionary.
      get    {
        return _fieldGridPanelTypes;
      }
    }
 
    /// <summary>
    /// Described the same way as GridPanelTypes, but its values are GridPanel objects.
    /// </summary>
    [Model(true)]
    [Documentation("Defines all GridPanel individuals")]
    [TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
    [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1,
      ObjectStereotype.String, PropertyId.GridPanelCollection_Token1)]
    [CollectionType("GridPanel", CollectionTypeAttribute.PartType.Key, 1,
      ObjectStereotype.Object, PropertyId.GridPanelCollection_Token2)]
    [PropertyStereoType(PropertyType.Collection)]
    public DictionaryProxy<string, GridPanel> GridPanels    {
      get    {
        return _fieldGridPanels;
      }
    }
 
    /// <summary>
    /// Follows the Color pattern, and the PositionCorrectionMethod value is sent as its int.
    /// </summary>
    [Model(true)]
    [Documentation("Determines the position correction method the station will use to correct the component positions while placing.")]
    [DefaultValue(PositionCorrectionMethod.Undefined)]
    [PropertyStereoType(PropertyType.Primitive)]
    public PositionCorrectionMethod CorrectionMethod    {
      get    {
        return _fieldCorrectionMethod;
      }
      set    {
        if (_fieldCorrectionMethod.Equals(value))
        {
          return;
        }
 
        using( TransactionScope scope = new TransactionScope( SessionInstance ) )
        {
          var retryCounter = 0;
          lock ( LockObject )
          {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  // As with the other enums, the server sees only the numeric value of the
                  // correction method.
                  GetChannel().set_CorrectionMethod_Int_Long(OID_Long, (int)value);
 
                  RollbackManager.Set(_fieldCorrectionMethod, PropertyId.GridBoard_CorrectionMethod, this);
                  _fieldCorrectionMethod = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  ReliableChannelHelper.ForceCheckAlive( SessionInstance , ref retryCounter );
                }
              }
              catch ( System.ServiceModel.CommunicationException commException )
              {
                ReliableChannelHelper.HandleCommunicationError( ref retryCounter , commException , SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException socketException )
              {
                ReliableChannelHelper.HandleCommunicationError( ref retryCounter , socketException , SessionInstance );
              }
              catch ( Exception exception )
              {
                Logger.DoLog( "GridBoard:ProxyBizTypes.PositionCorrectionMethod CorrectionMethod: Got exception!" , Logger.LogLevel.Error , exception );
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }
 
    /// <summary>
    /// Keyed by int, with string values, each part tied to a CommentCollection token. Its contents
    /// are changed only through the returned proxy.
    /// </summary>
    [Model(true)]
    [Documentation("Comments")]
    [TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
    [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1,
      ObjectStereotype.Int, PropertyId.CommentCollection_Token1)]
    [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1,
      ObjectStereotype.String, PropertyId.CommentCollection_Token2)]
    [PropertyStereoType(PropertyType.Collection)]
    public DictionaryProxy<int, string> Comments    {
      get    {
        return _fieldComments;
      }
    }
 
    /// <summary>
    /// RangeValue(-2000, 2000) is metadata only; this setter sends the value without comparing it
    /// to those bounds.
    /// </summary>
    [Model(true)]
    [Documentation("Offset of the whole content of the grid board.")]
    [Architecture.Attributes.RangeValue(-2000, 2000)]
    [DefaultValue(0)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetZeroPointX    {
      get    {
        return _fieldOffsetZeroPointX;
      }
      set    {
        // Double.Equals treats two NaN values as equal and 0.0 as equal to -0.0. So setting NaN
        // over NaN, or -0.0 over 0.0, returns here without a server call.
        if (_fieldOffsetZeroPointX.Equals(value))
        {
          return;
        }
 
        using( TransactionScope scope = new TransactionScope( SessionInstance ) )
        {
          var retryCounter = 0;
          lock ( LockObject )
          {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  // The value is already a double, so the cast leaves it unchanged.
                  GetChannel().set_OffsetZeroPointX_Long(OID_Long, (double)value);
 
                  RollbackManager.Set(_fieldOffsetZeroPointX, PropertyId.GridBoard_OffsetZeroPointX, this);
                  _fieldOffsetZeroPointX = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  ReliableChannelHelper.ForceCheckAlive( SessionInstance , ref retryCounter );
                }
              }
              catch ( System.ServiceModel.CommunicationException commException )
              {
                ReliableChannelHelper.HandleCommunicationError( ref retryCounter , commException , SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException socketException )
              {
                ReliableChannelHelper.HandleCommunicationError( ref retryCounter , socketException , SessionInstance );
              }
              catch ( Exception exception )
              {
                Logger.DoLog( "GridBoard:double OffsetZeroPointX: Got exception!" , Logger.LogLevel.Error , exception );
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }
 
    /// <summary>
    /// Mirrors OffsetZeroPointX for the Y axis, with the same range metadata and the same unchecked
    /// send.
    /// </summary>
    [Model(true)]
    [Documentation("Offset of the whole content of the grid board.")]
    [Architecture.Attributes.RangeValue(-2000, 2000)]
    [DefaultValue(0)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetZeroPointY    {
      get    {
        return _fieldOffsetZeroPointY;
      }
      set    {
        if (_fieldOffsetZeroPointY.Equals(value))
        {
          return;
        }
 
        using( TransactionScope scope = new TransactionScope( SessionInstance ) )
        {
          var retryCounter = 0;
          lock ( LockObject )
          {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  // Uses set_OffsetZeroPointY_Long; apart from that and the PropertyId, this is
                  // the same sequence as the X offset.
                  GetChannel().set_OffsetZeroPointY_Long(OID_Long, (double)value);
 
                  RollbackManager.Set(_fieldOffsetZeroPointY, PropertyId.GridBoard_OffsetZeroPointY, this);
                  _fieldOffsetZeroPointY = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  ReliableChannelHelper.ForceCheckAlive( SessionInstance , ref retryCounter );
                }
              }
              catch ( System.ServiceModel.CommunicationException commException )
              {
                ReliableChannelHelper.HandleCommunicationError( ref retryCounter , commException , SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException socketException )
              {
                ReliableChannelHelper.HandleCommunicationError( ref retryCounter , socketException , SessionInstance );
              }
              catch ( Exception exception )
              {
                Logger.DoLog( "GridBoard:double OffsetZeroPointY: Got exception!" , Logger.LogLevel.Error , exception );
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }
 
    /// <summary>
    /// The property shares its name with its enum type. The early-return check and the int
    /// conversion below work the same way as for the other enum properties.
    /// </summary>
    [Model(true)]
    [Documentation("Determines the minimum number of fiducials, which have to measured for position correction. Default is undefined, which means three are measured if available but two are also allowed.")]
    [DefaultValue(EnforcedFiducialCount.Undefined)]
    [PropertyStereoType(PropertyType.Primitive)]
    public EnforcedFiducialCount EnforcedFiducialCount    {
      get    {
        return _fieldEnforcedFiducialCount;
      }
      set    {
        if (_fieldEnforcedFiducialCount.Equals(value))
        {
          return;
        }
 
        using( TransactionScope scope = new TransactionScope( SessionInstance ) )
        {
          var retryCounter = 0;
          lock ( LockObject )
          {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  // The selected minimum fiducial count is sent as the enum's integer value.
                  GetChannel().set_EnforcedFiducialCount_Int_Long(OID_Long, (int)value);
 
                  RollbackManager.Set(_fieldEnforcedFiducialCount, PropertyId.GridBoard_EnforcedFiducialCount, this);
                  _fieldEnforcedFiducialCount = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  ReliableChannelHelper.ForceCheckAlive( SessionInstance , ref retryCounter );
                }
              }
              catch ( System.ServiceModel.CommunicationException commException )
              {
                ReliableChannelHelper.HandleCommunicationError( ref retryCounter , commException , SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException socketException )
              {
                ReliableChannelHelper.HandleCommunicationError( ref retryCounter , socketException , SessionInstance );
              }
              catch ( Exception exception )
              {
                Logger.DoLog( "GridBoard:ProxyBizTypes.EnforcedFiducialCount EnforcedFiducialCount: Got exception!" , Logger.LogLevel.Error , exception );
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }
 
    /// <summary>
    /// Follows the Color pattern for a bool flag.
    /// </summary>
    [Model(true)]
    [Documentation("If True, the optimizer chooses initial (locator) fiducials from all fiducials on the board, regardless if these are belonging to panels, that don't have a component placement position.")]
    [DefaultValue(false)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool UseExtendedFiducialSet    {
      get    {
        return _fieldUseExtendedFiducialSet;
      }
      set    {
        if (_fieldUseExtendedFiducialSet.Equals(value))
        {
          return;
        }
 
        using( TransactionScope scope = new TransactionScope( SessionInstance ) )
        {
          var retryCounter = 0;
          lock ( LockObject )
          {
            while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                {
                  // Only a successful call here leads to the rollback record and the field update
                  // below.
                  GetChannel().set_UseExtendedFiducialSet_Long(OID_Long, value);
 
                  RollbackManager.Set(_fieldUseExtendedFiducialSet, PropertyId.GridBoard_UseExtendedFiducialSet, this);
                  _fieldUseExtendedFiducialSet = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                else
                {
                  ReliableChannelHelper.ForceCheckAlive( SessionInstance , ref retryCounter );
                }
              }
              catch ( System.ServiceModel.CommunicationException commException )
              {
                ReliableChannelHelper.HandleCommunicationError( ref retryCounter , commException , SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException socketException )
              {
                ReliableChannelHelper.HandleCommunicationError( ref retryCounter , socketException , SessionInstance );
              }
              catch ( Exception exception )
              {
                Logger.DoLog( "GridBoard:bool UseExtendedFiducialSet: Got exception!" , Logger.LogLevel.Error , exception );
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }
 
     /// <summary>
     /// RangeValue(0, 100) and DefaultValue(50) are metadata. The setter does not check the range
     /// and does not check Transparent, so a level is sent even while Transparent is false.
     /// </summary>
     [Model(true)]
     [Documentation("The level of transparency. Is evaluated if Transparent property is set to true.")]
     [RangeValue(0 , 100)]
     [DefaultValue(50)]
     [PropertyStereoType(PropertyType.Primitive)]
     public int TransparencyLevel
     {
       get
       {
         return _fieldTransparencyLevel;
       }
       set
       {
         // Comparing two ints here means a repeated value returns at once, with no transaction and
         // no lock.
         if (_fieldTransparencyLevel.Equals(value))
         {
           return;
         }
 
         using (TransactionScope scope = new TransactionScope(SessionInstance))
         {
           var retryCounter = 0;
           lock (LockObject)
           {
             while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
             {
               try
               {
                 if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                 {
                   // The value is already an int, so the cast leaves it unchanged.
                   GetChannel().set_TransparencyLevel_Long(OID_Long, (int)value);
 
                   // The previous level is recorded before the field is overwritten, keeping the
                   // rollback entry at the old value.
                   RollbackManager.Set(_fieldTransparencyLevel, PropertyId.GridBoard_TransparencyLevel, this);
                   _fieldTransparencyLevel = value;
                   SessionInstance.IsServiceAlive = true;
                   break;
                 }
                 else
                 {
                   ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                 }
               }
               catch (System.ServiceModel.CommunicationException commException)
               {
                 ReliableChannelHelper.HandleCommunicationError(ref retryCounter, commException, SessionInstance);
               }
               catch (System.Net.Sockets.SocketException socketException)
               {
                 ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, SessionInstance);
               }
               catch (Exception exception)
               {
                 Logger.DoLog("GridBoard:int TransparencyLevel: Got exception!", Logger.LogLevel.Error, exception);
                 throw;
               }
             }
           }
           // Commits once the loop exits without an exception, the same as in every other setter
           // here.
           scope.Commit();
         }
       }
     }
 
     #endregion
  }
}
