namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
using System;
using System.Net.Sockets;
using System.ServiceModel;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Context = System.Runtime.Serialization.StreamingContext;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using XmlObject = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;

/// <summary>
/// Specialized magazine to represent the adjustable nozzle magazine in single magazine mode.
/// File: AdjustableNozzleMagazine.cs
/// Release: SiplaceProProxy 6.3.0
/// </summary>

/// <summary>
/// This is the Business Entity proxy class that represents a AdjustableNozzleMagazine.
/// </summary>

[ Serializable ]
public sealed class AdjustableNozzleMagazine : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
{
   #region Fields

   private DictionaryProxy<ReceptacleNC, NozzleLocation> _fieldNozzles;
   private bool _fieldFixed;
   private NozzleMagazineType _fieldType;
   private readonly Coupler _fieldTypeId = new Coupler();

   #endregion // Fields

   #region Scalar Properties

   #region Nozzles
   /// <value>
   /// Link to existing nozzles in a nozzle changer.
   /// </value>
   /// <remarks>
   /// This documentation is opaque and can not be changed.
   /// </remarks>
   [Documentation("Link to existing nozzles in a nozzle changer.")]
   [Model(true)]
   [PropertyStereoType(PropertyType.Collection)]
   [CollectionType("ReceptacleNC", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject, PropertyId.NozzleCollection_Token1)]
   [CollectionType("NozzleLocation", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.NozzleCollection_Token2)]
   [TypeConverter(typeof(ExpandableObjectConverter))]
   public DictionaryProxy<ReceptacleNC, NozzleLocation> Nozzles { get { return _fieldNozzles; } }
   #endregion // Nozzles

   #region Fixed
   /// <example>
   /// <code>
   /// 
   /// object value = nozzleMagazine.Fixed;
   /// 
   /// nozzleMagazine.Fixed = false;
   /// 
   /// </code>
   /// </example>
   /// <value>
   /// If True, the current feeder/nozzle magazine will not be re-positioned during subsequent optimizations. Default: False.
   /// </value>
   /// <remarks>
   /// This documentation is opaque and can not be changed.
   /// </remarks>
   [Documentation("If True, the current feeder/nozzle magazine will not be re-positioned during subsequent optimizations. Default: False.")]
   [ Model( true ) ]
   [PropertyStereoType(PropertyType.Primitive)]
   [System.ComponentModel.DefaultValue(false)]
   public bool Fixed
   {
      get { return _fieldFixed; }
      set 
      {
         // An unchanged value returns early, so no server call, transaction or undo entry is
         // created for a no-op assignment.
         if (_fieldFixed.Equals(value)) return;

        // The transaction wraps the lock and retry loop. If the loop runs out of retries without
        // throwing, Commit still runs even though the server was never updated.
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
   lock (LockObject)
   {
         // Retry pattern used throughout this class: when the service is marked dead and the
         // session is not initializing, the liveness check consumes attempts through the ref
         // counter and the loop tries again; communication and socket errors are handed to the
         // helper, which also advances the counter; any other exception is logged and rethrown.
         // After a success the service is marked alive.
         int nRetryAttempts = 0;         
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  // The continue skips the channel call. Termination depends on ForceCheckAlive
                  // either raising nRetryAttempts or marking the service alive.
                  continue;
               }
               // The server is updated first and the undo record and the local field follow. A
               // failed call therefore leaves both the local value and the undo history unchanged.
               GetChannel().set_Fixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
// The undo entry stores the previous value; IUndo.Undo swaps it back in for the
// AdjustableNozzleMagazine_Fixed property id.
RollbackManager.Set(_fieldFixed, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdjustableNozzleMagazine_Fixed, this);
               _fieldFixed = value;
               SessionInstance.IsServiceAlive = true;
               break;
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("AdjustableNozzleMagazine:bool Fixed: Got exception!", Logger.LogLevel.Error, e);
               // The exception is rethrown unchanged after logging, so the transaction is disposed
               // without Commit.
               throw;
            }
         }
   }

            transactionScope.Commit();
        }
      }
   }
   #endregion // Fixed

   #region MagazineTray
   /// <value>
   /// Get the Magazine Tray number (starting from 1) in the NozzleChanger
   /// </value>
   /// <remarks>
   /// This documentation is opaque and can not be changed.
   /// </remarks>
   [Documentation("Get the Magazine Tray number (starting from 1) in the NozzleChanger")]
   [Model(false)]
   [System.ComponentModel.DefaultValue(1)]
   public int MagazineTray
   {
      // The tray number is read from the server on every access and never cached; each read takes
      // the lock and may retry.
      get 
      {
         int returnValue = default(int); 

         // With no session this getter returns 0, the default for int, without contacting the
         // server, even though the declared default is 1.
         if (SessionInstance != null) {          
   lock (LockObject)
   {
         int nRetryAttempts = 0;         
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               // If every attempt fails through communication errors that the helper does not
               // rethrow, the loop ends and 0 is returned.
               returnValue = GetChannel().get_MagazineTray_Long(OID_Long, ParentId_Long, ServerObjectId);
               SessionInstance.IsServiceAlive = true;
               break;
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("AdjustableNozzleMagazine:int MagazineTray: Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
   }

         }
         return returnValue; 
      }
      //Setter is not provided.
   }
   #endregion // MagazineTray

   #region MagazineType
   /// <value>
   /// Get the Magazine Type
   /// </value>
   /// <remarks>
   /// This documentation is opaque and can not be changed.
   /// </remarks>
   [Documentation("Get the Magazine Type")]
   [SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
   [Lookup( "NozzleSortList" )]
   [Model(false)]
   [System.ComponentModel.DefaultValue("")]
   public string MagazineType
   {
      // The magazine type is fetched from the server on every read and is not cached locally;
      // without a session the getter returns null.
      get 
      {
         string returnValue = default(string); 

         if (SessionInstance != null) {          
   lock (LockObject)
   {
         int nRetryAttempts = 0;         
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               returnValue = GetChannel().get_MagazineType_Long(OID_Long, ParentId_Long, ServerObjectId);
               SessionInstance.IsServiceAlive = true;
               break;
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("AdjustableNozzleMagazine:string MagazineType: Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
   }

         }
         return returnValue; 
      }
      // There is no equality check and no undo record here, so assigning the current value still
      // makes a server call and reloads business rules.
      set 
      {
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {               
   lock (LockObject)
   {
         int nRetryAttempts = 0;         
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               // Any string, including null, is passed straight to the server.
               GetChannel().set_MagazineType_Long(OID_Long, ParentId_Long, ServerObjectId, value);
               SessionInstance.IsServiceAlive = true;
               break;
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("AdjustableNozzleMagazine:string MagazineType: Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
   }

            transactionScope.Commit();
        }
         
      // The business rule reload runs after the transaction has committed and outside the lock.
      OnBusinessRuleCheckSetMagazineType();
      }
   }
   #endregion // MagazineType

   #region NozzleSortList
   /// <value>
   /// Get list of nozzle types allowed in the magazine.
   /// </value>
   /// <remarks>
   /// This documentation is opaque and can not be changed.
   /// </remarks>
   [Model(false)]
   public System.Collections.ArrayList NozzleSortList
   {
      // A new list is fetched from the server on every read, so callers should keep the result
      // rather than read the property in a loop.
      get 
      {
         System.Collections.ArrayList returnValue = default(System.Collections.ArrayList); 

         if (SessionInstance != null) {          
   lock (LockObject)
   {
         int nRetryAttempts = 0;         
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               returnValue = GetChannel().get_NozzleSortList_Long(OID_Long, ParentId_Long, ServerObjectId);
               SessionInstance.IsServiceAlive = true;
               break;
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("AdjustableNozzleMagazine:System.Collections.ArrayList NozzleSortList: Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
   }

         }
         return returnValue; 
      }
      //Setter is not provided.
   }
   #endregion // NozzleSortList

   #region AssignedNozzleToMagazine
   /// <example>
   /// <code>
   /// 
   /// NozzleType assignedNozzleToMagazine = nozzleMagazine.AssignedNozzleToMagazine;
   /// 
   /// nozzleMagazine.AssignedNozzleToMagazine = assignedNozzleToMagazine;
   /// 
   /// </code>
   /// </example>
   /// <value>
   /// Specify the NozzleType for all the Receptacles. Intended to be used when the NozzlePerReceptacle property is false.
   /// </value>
   /// <remarks>
   /// This documentation is opaque and can not be changed.
   /// </remarks>
   [Documentation("Specify the NozzleType for all the Receptacles. Intended to be used when the NozzlePerReceptacle property is false.")]
   [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
   [Model(false)]
   [System.ComponentModel.DefaultValue(null)]
   [TypeConverter(typeof(ExpandableObjectConverter))]
   public NozzleType AssignedNozzleToMagazine
   {
      // Unlike the other getters, this one does not check SessionInstance for null first.
      get 
      {
         NozzleType returnValue = default(NozzleType); 

         // The attempt counter is declared outside the lock here. That makes no difference,
         // because it is still reset on every call.
         int nRetryAttempts = 0;
   lock (LockObject)
   {
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType tempNi = GetChannel().get_AssignedNozzleToMagazineNi_Long(OID_Long, ParentId_Long, ServerObjectId);
               // The server returns the nozzle type as data; a non-null result is matched to the
               // session's proxy instance through GetOrCreateServer, so repeated reads give the
               // shared cached instance.
               if (tempNi != null)
               {
                  returnValue = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleType, NozzleType>(SessionInstance, tempNi);
               }
               SessionInstance.IsServiceAlive = true;
               break;
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("AdjustableNozzleMagazine:ProxyBiz.NozzleType AssignedNozzleToMagazine: Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
   }

         return returnValue; 
      }
      set 
      {
         // The change check reads the current value from the server, so each assignment costs one
         // extra round trip before the write.
         NozzleType orig_NozzleType = AssignedNozzleToMagazine;
         // Both sides null counts as equal, and a null value is never passed to Equals.
         if ((orig_NozzleType != null && orig_NozzleType.Equals(value)) ||
             (orig_NozzleType == null && value == null)) return;

         // The assigned object is checked against this object's session before any server call.
         ValidateObjectSessionInstances(value);         
  
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
   lock (LockObject)
   {
         int nRetryAttempts = 0;         
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               // A non-null value is sent by reference through its OID; null goes through a
               // separate clearing call. No local field or undo entry records this property.
               if (value != null)
               GetChannel().set_AssignedNozzleToMagazineRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
               else
               GetChannel().set_AssignedNozzleToMagazine_Long(OID_Long, ParentId_Long, ServerObjectId, null);
               SessionInstance.IsServiceAlive = true;
               break;
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("AdjustableNozzleMagazine:ProxyBiz.NozzleType AssignedNozzleToMagazine: Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
   }

            transactionScope.Commit();
        }
         
      // The business rules reload after the commit, so it runs only when no exception escaped.
      OnBusinessRuleCheckSetAssignedNozzleToMagazine();
      }
   }
   #endregion // AssignedNozzleToMagazine

   #region FixedEmpty
   /// <value>
   /// Specifies whether this magazine is Fixed and Empty or not
   /// </value>
   /// <remarks>
   /// This documentation is opaque and can not be changed.
   /// </remarks>
   [Model(false)]
   public bool FixedEmpty
   {
      get 
      {
         bool returnValue = default(bool); 

         // Without a session this returns false and makes no server call.
         if (SessionInstance != null) {          
   lock (LockObject)
   {
         int nRetryAttempts = 0;         
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               returnValue = GetChannel().get_FixedEmpty_Long(OID_Long, ParentId_Long, ServerObjectId);
               SessionInstance.IsServiceAlive = true;
               break;
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("AdjustableNozzleMagazine:bool FixedEmpty: Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
   }

         }
         return returnValue; 
      }
      //Setter is not provided.
   }
   #endregion // FixedEmpty

   #region Invalid
   /// <value>
   /// Checks if a magazine is valid or not
   /// </value>
   /// <remarks>
   /// This documentation is opaque and can not be changed.
   /// </remarks>
   [Model(false)]
   public bool Invalid
   {
      get 
      {
         bool returnValue = default(bool); 

         // Without a session this returns false without asking the server whether the magazine is
         // invalid.
         if (SessionInstance != null) {          
   lock (LockObject)
   {
         int nRetryAttempts = 0;         
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               returnValue = GetChannel().get_Invalid_Long(OID_Long, ParentId_Long, ServerObjectId);
               SessionInstance.IsServiceAlive = true;
               break;
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("AdjustableNozzleMagazine:bool Invalid: Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
   }

         }
         return returnValue; 
      }
      //Setter is not provided.
   }
   #endregion // Invalid

   #region Type
   /// <example>
   /// <code>
   /// 
   /// NozzleMagazineType type = nozzleMagazine.Type;
   /// 
   /// nozzleMagazine.Type = type;
   /// 
   /// </code>
   /// </example>
   /// <value>
   /// Use Type object property to maintain a connection to a 'type' object, which generally defined physical attributes of an object (e.g., INozzleType for Nozzle) as it exists at the time the link is established (e.g., static copy).
   /// </value>
   /// <remarks>
   /// This documentation is opaque and can not be changed.
   /// </remarks>
   [Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined physical attributes of an object (e.g., INozzleType for Nozzle) as it exists at the time the link is established (e.g., static copy).")]
   [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
   [Model(true)]
   [PropertyStereoType(PropertyType.Coupler)]
   [System.ComponentModel.DefaultValue(null)]
   [TypeConverter(typeof(ExpandableObjectConverter))]
   public NozzleMagazineType Type
   {
      get
      {
         try
         {
            // Lazy resolution happens only when no object is cached and the coupler holds an id;
            // an unloaded coupler yields null.
            if (_fieldType == null && _fieldTypeId.IsLoaded)
            {
               // Resolution goes through the session's object cache, so repeated reads return the
               // same NozzleMagazineType instance until LoadData or a notification resets
               // _fieldType.
               _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, _fieldTypeId);
         }
            return _fieldType;
         }
         catch (Exception e)
         {
            Logger.DoLog("AdjustableNozzleMagazine:ProxyBiz.NozzleMagazineType Type: Got exception!", Logger.LogLevel.Error, e);
            throw;
         }
      }
      set 
      {
         // This early return compares with the cached _fieldType, not with the coupler. If the
         // type is linked but not resolved yet, assigning the same type still reaches the server.
         if ((_fieldType != null && _fieldType.Equals(value)) ||
             (!_fieldTypeId.IsLoaded && value == null)) return;

         ValidateObjectSessionInstances(value);         
  
        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
   lock (LockObject)
   {
         int nRetryAttempts = 0;         
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               if (value != null)
               {
                  GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                  // The coupler id is updated together with the object, so the lazy getter and
                  // InternalFindServerObject stay consistent with _fieldType.
                  _fieldTypeId.SetOID(value.OID_Long, SessionInstance);
// The undo entry stores the previous resolved object, which may be null if it was never read. Undo
// restores it and derives the coupler id from it.
RollbackManager.Set(_fieldType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdjustableNozzleMagazine_TypeRef, this);
                  _fieldType = value;
               }
               else
               {
                  GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                  // An OID of 0 is what this class writes to unlink the type. Undo uses the same
                  // value when the restored object is null.
                  _fieldTypeId.SetOID(0L, SessionInstance);
RollbackManager.Set(_fieldType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.AdjustableNozzleMagazine_TypeRef, this);
                  _fieldType = null;
               }
               SessionInstance.IsServiceAlive = true;
               break;
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("AdjustableNozzleMagazine:ProxyBiz.NozzleMagazineType Type: Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
   }

            transactionScope.Commit();
        }
         
      OnBusinessRuleCheckSetType();
      }
   }
   #endregion // Type

   #endregion Scalar Properties

   #region Public Methods

   /// <summary>
   /// Assigns the specified nozzle type to the specified receptacle in the receptacle NC.
   /// </summary>
   /// <param name="nozzleType">Specific nozzle type to put into the receptacle for the receptacle NC.</param>
   /// <param name="receptacleNC">Specific receptacle for the receptacle NC that is clicked for the nozzle tray.</param>
   /// <exception cref="System.Runtime.Serialization.SerializationException">
   /// Could not serialize or deserialize parameters for a remote method call.
   /// </exception>
   /// <exception cref="System.ServiceModel.CommunicationException">
   /// Could not communicate with the SPI Service for a remote method call.
   /// </exception>
   public void PutNozzleType(ReceptacleNC receptacleNC, NozzleType nozzleType)
   {
      try
      {
         // A null receptacle or nozzle type is sent to the server as a null OID. The server
         // decides what that means, for example clearing a slot.
         long? tempReceptacleNCOid = null, tempNozzleNiOid = null;
         if (receptacleNC != null)
            tempReceptacleNCOid = receptacleNC.OID_Long;
         if (nozzleType != null)
            tempNozzleNiOid = nozzleType.OID_Long;
         using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
         {
         int nRetryAttempts = 0;
   lock (LockObject)
   {
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               GetChannel().PutNozzleType_Long(OID_Long, ParentId_Long, ServerObjectId, tempReceptacleNCOid, tempNozzleNiOid);
               SessionInstance.IsServiceAlive = true;
               break;
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
         }
   }
           // This loop has no general catch. Any non-communication exception is logged and
           // rethrown by the outer handler, which skips Commit.
           transactionScope.Commit();
         }
         // The business rule hook runs only after a successful commit. Its parameters are unused
         // and it simply reloads the rules.
         OnPutNozzleTypeBusinessRuleCheck(receptacleNC, nozzleType);
      }
      catch (Exception e)
      {
         Logger.DoLog("AdjustableNozzleMagazine.PutNozzleType(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }
   // void PutNozzleType(ReceptacleNC receptacleNC, NozzleType nozzleType)


   /// <summary>
   /// Check whether Magazine can be Swap to another available corresponding magazine
   /// </summary>
   /// <param name="magazine">Magazine to be swapped</param>
   /// <returns>true if this swappable magazine contains the given magazine</returns>
   /// <exception cref="System.Runtime.Serialization.SerializationException">
   /// Could not serialize or deserialize parameters for a remote method call.
   /// </exception>
   /// <exception cref="System.ServiceModel.CommunicationException">
   /// Could not communicate with the SPI Service for a remote method call.
   /// </exception>
   public bool CanSwap(AdjustableNozzleMagazine magazine)
   {
      try
      {
         long? magazineOid = null;
         bool bRet = false;
         bool returnValue = false;

         if (magazine != null)
            magazineOid = magazine.OID_Long;

         using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
         {
         int nRetryAttempts = 0;
   lock (LockObject)
   {
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               // A null magazine is sent as a null OID. Only the server answer decides the result.
               bRet = GetChannel().CanSwap_Long(OID_Long, ParentId_Long, ServerObjectId, magazineOid);
               SessionInstance.IsServiceAlive = true;
               break;
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
         }
         // This runs inside the lock, while in SwapMagazines the copy comes after it. If all
         // retries fail quietly, both methods return false.
         returnValue = bRet;
         }
           transactionScope.Commit();
         }

         // The hook reloads the business rules and returns the server result unchanged.
         returnValue = OnCanSwapBusinessRuleCheck(returnValue, magazine);

         return returnValue;
      }
      catch (Exception e)
      {
         Logger.DoLog("AdjustableNozzleMagazine.CanSwap(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }
   // bool CanSwap(AdjustableNozzleMagazine magazine)

   /// <summary>
   /// Swaps magazines
   /// </summary>
   /// <param name="magazine">Magazine to be swapped</param>
   /// <returns>true if everything is ok</returns>
   /// <exception cref="System.Runtime.Serialization.SerializationException">
   /// Could not serialize or deserialize parameters for a remote method call.
   /// </exception>
   /// <exception cref="System.ServiceModel.CommunicationException">
   /// Could not communicate with the SPI Service for a remote method call.
   /// </exception>
   public bool SwapMagazines(AdjustableNozzleMagazine magazine)
   {
      try
      {
         long? magazineOid = null;
         bool bRet = false;
         bool returnValue = false;

         if (magazine != null)
            magazineOid = magazine.OID_Long;

         using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
         {
         int nRetryAttempts = 0;
   lock (LockObject)
   {
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               bRet = GetChannel().SwapMagazines_Long(OID_Long, ParentId_Long, ServerObjectId, magazineOid);
               SessionInstance.IsServiceAlive = true;
               break;
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
         }
   }
         returnValue = bRet;
           transactionScope.Commit();
         }

         // The server result is passed through unchanged after the business rules reload. A false
         // result does not throw.
         returnValue = OnSwapMagazinesBusinessRuleCheck(returnValue, magazine);
         return returnValue;
      }
      catch (Exception e)
      {
         Logger.DoLog("AdjustableNozzleMagazine.SwapMagazines(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }
   // bool SwapMagazines(AdjustableNozzleMagazine magazine)

private void OnPutNozzleTypeBusinessRuleCheck(ReceptacleNC receptacleNC, NozzleType nozzleType)
{
BusinessRuleReload();
}
private bool OnCanSwapBusinessRuleCheck(bool proxyReturn, AdjustableNozzleMagazine magazine)
{
BusinessRuleReload();
return proxyReturn;
}
private bool OnSwapMagazinesBusinessRuleCheck(bool proxyReturn, AdjustableNozzleMagazine magazine)
{
BusinessRuleReload();
return proxyReturn;
}
private void OnBusinessRuleCheckSetMagazineType()
{
BusinessRuleReload();
}
private void OnBusinessRuleCheckSetAssignedNozzleToMagazine()
{
BusinessRuleReload();
}
private void OnBusinessRuleCheckSetType()
{
BusinessRuleReload();
}
#endregion // Public Methods

   #region Events
   #endregion Events

   #region Constructors / Destructors
   /// <summary>
   /// Constructor.
   /// </summary>
   /// <param name="objType">Specifies the nozzle magazine type.</param>
   /// <param name="bFixed">True if the nozzle magazine cannot be moved/re-positioned, and return to its predefined location; otherwise, False.</param>
   /// <exception cref="System.Runtime.Serialization.SerializationException">
   /// Could not serialize or deserialize parameters for a remote method call.
   /// </exception>
   /// <exception cref="System.ServiceModel.CommunicationException">
   /// Could not communicate with the SPI Service for a remote method call.
   /// </exception>
   [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdjustableNozzleMagazine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
   public AdjustableNozzleMagazine(NozzleMagazineType objType, bool? bFixed)
   {
      // This obsolete constructor depends on the default session set by the base constructor; it
      // creates the object on the server and loads the returned data.
      if (Logger.IsDebugEnabled)
         Logger.DoLog("Starting AdjustableNozzleMagazine(objType==null?0:objType.OID,bFixed)");
      using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
      {

   int nRetryAttempts = 0;         
   lock (LockObject)
   {
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               // The create payload is rebuilt on every attempt, and only the arguments that were
               // supplied are set, so the server applies its own defaults for a null type or a
               // null fixed flag.
               Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine createInstance = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine();
               if(objType!=null) 
                  createInstance.Type_Long = objType.OID_Long;
               if(bFixed!=null) 
                  createInstance.Fixed = bFixed.Value;
                  // LoadData sets this proxy's OID from the server reply, so the object has no
                  // server identity until this call succeeds.
                  LoadData(GetChannel().CreateWithInitialData(createInstance));
               SessionInstance.IsServiceAlive = true;
               break;  //end or retry loop after a successful attempt.
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("AdjustableNozzleMagazine(ProxyBiz.NozzleMagazineType objType,bool? bFixed): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
   }
         // If all attempts fail without throwing, the transaction still commits and the proxy is
         // left unloaded.
         transactionScope.Commit();
      }

   }
   // AdjustableNozzleMagazine(NozzleMagazineType objType, bool? bFixed)

   /// <summary>
   /// Constructor.
   /// </summary>
   /// <param name="objType">Specifies the nozzle magazine type.</param>
   /// <param name="bFixed">True if the nozzle magazine cannot be moved/re-positioned, and return to its predefined location; otherwise, False.</param>
   /// <param name="session">The Session for this AdjustableNozzleMagazine.</param>
   /// <exception cref="System.Runtime.Serialization.SerializationException">
   /// Could not serialize or deserialize parameters for a remote method call.
   /// </exception>
   /// <exception cref="System.ServiceModel.CommunicationException">
   /// Could not communicate with the SPI Service for a remote method call.
   /// </exception>
   public AdjustableNozzleMagazine(NozzleMagazineType objType, bool? bFixed, Session session) : base(session)
   {
      if (Logger.IsDebugEnabled)
         Logger.DoLog("Starting AdjustableNozzleMagazine(objType==null?0:objType.OID,bFixed)");
      using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
      {

   int nRetryAttempts = 0;         
   lock (LockObject)
   {
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine createInstance = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine();
               if(objType!=null) 
                  createInstance.Type_Long = objType.OID_Long;
               if(bFixed!=null) 
                  createInstance.Fixed = bFixed.Value;
                  LoadData(GetChannel().CreateWithInitialData(createInstance));
               SessionInstance.IsServiceAlive = true;
               break;  //end or retry loop after a successful attempt.
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("AdjustableNozzleMagazine(ProxyBiz.NozzleMagazineType objType,bool? bFixed, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
   }
         transactionScope.Commit();
      }

   }
   // AdjustableNozzleMagazine(NozzleMagazineType objType, bool? bFixed, Session session)

   /// <summary>
   /// On deserialized callback to get the session instance
   /// </summary>
   /// <param name="sender">not used</param>
   void IDeserializationCallback.OnDeserialization(object sender)
   {
      // Get the session instance while deserializing.
      SetSessionInstance(Session.InitializingSessionForDeserialization);
      // Only resource objects are entered in the static cache at this point. The session comes
      // from the one the deserializer set up beforehand.
      if (_session != null && IsResourceObject)
         _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      // Parents are linked last, after the session and cache are in place.
      SetParentsAfterDeserialization();
   }

   /// <summary>
   /// Constructor.
   /// </summary>
   /// <exception cref="System.Runtime.Serialization.SerializationException">
   /// Could not serialize or deserialize parameters for a remote method call.
   /// </exception>
   /// <exception cref="System.ServiceModel.CommunicationException">
   /// Could not communicate with the SPI Service for a remote method call.
   /// </exception>
   [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AdjustableNozzleMagazine(ProxyArch.Session session) if you are connecting to more than one adapter.")]
   public AdjustableNozzleMagazine()
   {
      if (Logger.IsDebugEnabled)
         Logger.DoLog("Starting AdjustableNozzleMagazine()");

      // The parameterless constructors do not open a transaction around Create, unlike the
      // constructors that take initial data.
      int nRetryAttempts = 0;         
   lock (LockObject)
   {
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               LoadData(GetChannel().Create());
               SessionInstance.IsServiceAlive = true;
               break;  //end or retry loop after a successful attempt.
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("AdjustableNozzleMagazine(): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
   }
   }
   // AdjustableNozzleMagazine()

   /// <summary>
   /// Constructor.
   /// </summary>
   /// <param name="session">The Session for this AdjustableNozzleMagazine.</param>
   /// <exception cref="System.Runtime.Serialization.SerializationException">
   /// Could not serialize or deserialize parameters for a remote method call.
   /// </exception>
   /// <exception cref="System.ServiceModel.CommunicationException">
   /// Could not communicate with the SPI Service for a remote method call.
   /// </exception>
   public AdjustableNozzleMagazine(Session session)  : base(session)
   {
      if (Logger.IsDebugEnabled)
         Logger.DoLog("Starting AdjustableNozzleMagazine()");

      int nRetryAttempts = 0;         
   lock (LockObject)
   {
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               LoadData(GetChannel().Create());
               SessionInstance.IsServiceAlive = true;
               break;  //end or retry loop after a successful attempt.
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("AdjustableNozzleMagazine(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
   }
   }
   // AdjustableNozzleMagazine(Session session)

   #region Internal Protected Methods


   /// <summary>
   /// Constructor.
   /// </summary>
   /// <param name="data">An Xml element with interface to initialize the object.</param>
   /// <param name="parent">The parent object.</param>
   /// <param name="session">The Session for this AdjustableNozzleMagazine.</param>
   internal AdjustableNozzleMagazine(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine data, IObject parent, Session session) : base(session)
   {
      // A sub-object built from server data is registered in its parent's sub-object cache after
      // loading, so the cache always holds an object with a valid OID.
      SetParent(parent, true, true);

      LoadData(data);

      AddToServerObjectSubObjectCache(parent);
   }
   // AdjustableNozzleMagazine(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine data, IObject parent, Session session)

   /// <summary>
   /// Constructor.
   /// </summary>
   /// <param name="data">An Xml element with interface to initialize the object.</param>
   /// <param name="parent">The parent object.</param>
   /// <param name="aid">The AssociationId of the parent child association.</param>
   /// <param name="session">The Session for this AdjustableNozzleMagazine.</param>
   internal AdjustableNozzleMagazine(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine data, IObject parent, AssociationId aid, Session session) : base(session)
   {
      // The flags passed to SetParent differ from the two-argument data constructor, and the
      // association id is recorded only after LoadData.
      SetParent(parent, false, true);

      LoadData(data);

      _aid = aid;
      AddToServerObjectSubObjectCache(parent);
   }
   // AdjustableNozzleMagazine(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine data, IObject parent, AssociationId aid, Session session)

   /// <summary>
   /// Constructor.
   /// </summary>
   /// <param name="parent">The parent object.</param>
   /// <param name="notificationCreate">The create notification containing any properties not to be defaulted.</param>
   /// <param name="session">The Session for this AdjustableNozzleMagazine.</param>
   internal AdjustableNozzleMagazine(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
   {
      SetParent(parent, false, true);

      UpdateObjectType(ObjectType.AdjustableNozzleMagazine);

      // The update packets from the create notification are applied before the nozzle dictionary
      // exists. Only Fixed and Type are handled here; other ids go to the custom hook.
      if (notificationCreate.NotificationUpdate != null)
         ProcessUpdateNotification(notificationCreate.NotificationUpdate);

      // A single true entry marks the one association as derived, and this dictionary gets the
      // association id and handlers that make it write through to the server.
      System.Collections.Generic.List<bool> Derived_NozzlesID = new System.Collections.Generic.List<bool>(); 
      Derived_NozzlesID.Add(true); // Derived Association Object ID. 

      _fieldNozzles =
      new DictionaryProxy<ReceptacleNC, NozzleLocation>(SessionInstance, this, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false, Derived_NozzlesID);
      _fieldNozzles.DictionaryAdding += OnNozzlesAdding;
      _fieldNozzles.DictionaryRemoving += OnNozzlesRemoving;
      _fieldNozzles.DictionaryClearing += OnNozzlesClearing;
      // Objects built here are marked loaded without a LoadData call, so Fixed and Type come only
      // from the create notification.
      IsLoaded = true;

      AddToServerObjectSubObjectCache(parent);
   }
   // AdjustableNozzleMagazine(IObject parent, NotificationCreateSubObject notificationCreate, Session session)

   /// <summary>
   /// Constructor.
   /// </summary>
   /// <param name="parent">The parent object.</param>
   /// <param name="aid">The AssociationId of the parent child association.</param>
   /// <param name="session">The Session for this AdjustableNozzleMagazine.</param>
   internal AdjustableNozzleMagazine(IObject parent, AssociationId aid, Session session) : base(session)
   {
      SetParent(parent, false, true);

      UpdateObjectType(ObjectType.AdjustableNozzleMagazine);

      System.Collections.Generic.List<bool> Derived_NozzlesID = new System.Collections.Generic.List<bool>(); 
      Derived_NozzlesID.Add(true); // Derived Association Object ID. 

      _fieldNozzles =
      new DictionaryProxy<ReceptacleNC, NozzleLocation>(SessionInstance, this, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false, Derived_NozzlesID);
      _fieldNozzles.DictionaryAdding += OnNozzlesAdding;
      _fieldNozzles.DictionaryRemoving += OnNozzlesRemoving;
      _fieldNozzles.DictionaryClearing += OnNozzlesClearing;

      _aid = aid;
      // The object starts empty and marked loaded: Fixed is false, no type is linked and the
      // nozzle dictionary is empty until notifications or Reload fill it.
      IsLoaded = true;

      AddToServerObjectSubObjectCache(parent);
   }
   // AdjustableNozzleMagazine(IObject parent, AssociationId aid, Session session)

   /// <summary>
   ///  Loads the base class object.
   /// </summary>
   /// <param name="data">The Business entity object to load from.</param>
   internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
   {
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine baseData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine;
      // Data of any other contract type is ignored silently.
      if (baseData != null)
         LoadData(baseData);
   }
   // internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)

   /// <summary>
   /// Loads the object's current state from the data parameter. 
   /// </summary>
   /// <param name="data">XML element with object's current state.</param>
   internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine data)
   {
   lock (LockObject)
   {
      // A resource object that is already loaded is never reloaded, so later data for it is
      // ignored; only non-resource objects, or resource objects not yet loaded, pass this point.
      if (IsLoaded && IsResourceObject)
         return;

      Logger.DoLog("Loading AdjustableNozzleMagazine with OID: {0}", data.OID_Long);
      // IsLoaded stays false for the whole reload and only becomes true at the very end, so an
      // exception part way through leaves the object marked as not loaded.
      IsLoaded = false;

      // A negative incoming OID marks an object first created on the client; when the session has
      // already learned its server OID the mapping is applied before SetOid, so the cache entry
      // below and later channel calls use the server identity instead of the temporary one.
      if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
         data.OID_Long = SessionInstance.MapOids[data.OID_Long];


      SetOid(data.OID_Long);
      base.LoadData(data);

      // The object is entered in the newly-created cache under the final OID, which is the mapped
      // one when a mapping applied above.
      SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                              _fieldFixed = data.Fixed;

      // The nozzle dictionary is built only on the first load; later loads take the else branch
      // and merge into the existing instance, so references held by callers and the attached
      // Adding, Removing and Clearing handlers survive a reload.
      if (_fieldNozzles == null)
      {
         System.Collections.Generic.List<bool> Derived_NozzlesID = new System.Collections.Generic.List<bool>(); 
         Derived_NozzlesID.Add(true); // Derived Association Object ID. 

         // A resource object gets a dictionary without an association id and without the change
         // handlers, so changes made to its Nozzles are never sent to the server by this class.
         if (IsResourceObject)
         _fieldNozzles = new DictionaryProxy<ReceptacleNC, NozzleLocation>(SessionInstance, this, false, Derived_NozzlesID);
         else
         {
            _fieldNozzles =
            new DictionaryProxy<ReceptacleNC, NozzleLocation>(SessionInstance, this, AssociationId.AdjustableNozzleMagazine_m_spNozzles, false, Derived_NozzlesID);
            _fieldNozzles.DictionaryAdding += OnNozzlesAdding;
            _fieldNozzles.DictionaryRemoving += OnNozzlesRemoving;
            _fieldNozzles.DictionaryClearing += OnNozzlesClearing;
         }
      if (data.Nozzles != null)
      {
      foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation> tempPair in data.Nozzles)
      {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC tempKey = tempPair.Key;
            ReceptacleNC newKey = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC, ReceptacleNC>(SessionInstance, tempKey, _fieldNozzles);

            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation tempValue = tempPair.Value;
            NozzleLocation newValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation, NozzleLocation>(SessionInstance, tempValue, _fieldNozzles, AssociationId.AdjustableNozzleMagazine_m_spNozzles);
            // A key that cannot be resolved yet comes back null and its pair is skipped rather
            // than added with a null key.
            if (newKey != null)
               _fieldNozzles.AddInternal(newKey, newValue);
      }
      }
      }
      else
      {
      // Merge rule for a reload: keys absent from the new data are removed, keys with a different
      // value instance are replaced, and unchanged pairs are left alone. For example, current
      // {A:x, B:y} and new {B:z, C:w} end as {B:z, C:w}. A null Nozzles collection in the data
      // clears the dictionary.
      if (data.Nozzles != null)
         {
      // Get the keys to be removed from the current collection
      List<ReceptacleNC> ItemsToRemove = CollectionHelper.GetItemsToBeRemoved(ref _fieldNozzles, data.Nozzles);
         // Assign/Reassign the object references for the key value pairs
      foreach (System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation> tempPair in data.Nozzles)
         {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC tempKey = tempPair.Key;
            ReceptacleNC newKey = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC, ReceptacleNC>(SessionInstance, tempKey, _fieldNozzles);

            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation tempValue = tempPair.Value;
            NozzleLocation newValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleLocation, NozzleLocation>(SessionInstance, tempValue, _fieldNozzles, AssociationId.AdjustableNozzleMagazine_m_spNozzles);

            // Key could be null if not yet loaded from server.
            if (newKey != null)
            {
               bool dictContainsKey = _fieldNozzles.ContainsKey(newKey);
               // The value comparison uses reference identity, so a pair is replaced only when the
               // cache returns a different NozzleLocation instance for that key.
               if (dictContainsKey && (newValue != _fieldNozzles[newKey]))
               {
                  // The old value is removed before the new one is added because AddInternal is
                  // called for a key that is already present.
                  _fieldNozzles.RemoveInternal(newKey); // Remove old value from list.
                  _fieldNozzles.AddInternal(newKey, newValue);
               }
               else if (!dictContainsKey)
               {
               _fieldNozzles.AddInternal(newKey, newValue);
            }
         }
         }
         // Remove keys not in the new reference collection
      foreach (ReceptacleNC itemToRemove in ItemsToRemove)
            _fieldNozzles.RemoveInternal(itemToRemove);
         }
      else
         _fieldNozzles.ClearInternal();
      }
                        // Only the coupler id is stored here, and the cached type object is
                        // dropped so the Type getter resolves it lazily from the new id the next
                        // time it is read.
                        _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
         _fieldType = null;

      // If Resource object, it is now a fully loaded server object.
      if (IsResourceObject)
         SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

      UpdateObjectType(ObjectType.AdjustableNozzleMagazine);

      // Fire the LoadDataComplete event
      OnLoadDataComplete(data);

      IsLoaded = true;
   }
   }
   // internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine data)

   /// <summary>
   /// Reloads the object from the server.
   /// </summary>
   public override void Reload()
   {
      if (Logger.IsDebugEnabled)
         Logger.DoLog("Starting AdjustableNozzleMagazine.Reload()");

      int nRetryAttempts = 0;         
   lock (LockObject)
   {
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }

               // The reloaded data goes through LoadData, so a loaded resource object keeps its
               // current state even after a successful round trip.
               Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AdjustableNozzleMagazine tempObj = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
               LoadData(tempObj);

               SessionInstance.IsServiceAlive = true;
               break;  //end or retry loop after a successful attempt.
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("AdjustableNozzleMagazine.Reload(): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
   }
   }
   // public override void Reload()

   #region Dictionary Operations

   /// <summary>
   /// Handler for the AdjustableNozzleMagazine.Nozzles's Add operation.
   /// </summary>
   /// <param name="sender">Param not used.</param>
   /// <param name="args">Param not used.</param>
   private long OnNozzlesAdding(object sender, DictionaryChangeArgs args)
   {
      // The handler always returns -1. The value does not come from the server.
      long tempReturn = -1;
      // The nozzle add, remove and clear handlers call the server once, with no retry loop. A
      // communication error goes back to the dictionary operation and the transaction is not
      // committed.
      using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
      {
            // The key and value must belong to this session before their OIDs are sent.
            ValidateObjectSessionInstances(args.Key);
            ValidateObjectSessionInstances(args.Value);
      lock (LockObject)
      {
           // The casts assume the dictionary passes a ReceptacleNC key and a NozzleLocation value.
           // Any other type throws InvalidCastException before the server is called.
           GetChannel().NozzlesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((ReceptacleNC)args.Key).OID_Long, ((NozzleLocation)args.Value).OID_Long);
      }
         transactionScope.Commit();
      }
      return tempReturn;
   }
   // private long OnNozzlesAdding(object sender, DictionaryChangeArgs args)

   /// <summary>
   /// Handler for the AdjustableNozzleMagazine.Nozzles's Remove operation.
   /// </summary>
   /// <param name="sender">Param not used.</param>
   /// <param name="args">The DictionaryChangeArgs, with information regarding the key to remove.</param>
   private long OnNozzlesRemoving(object sender, DictionaryChangeArgs args)
   {
      long tempReturn = -1;
      using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
      {
         lock (LockObject)
         {
           GetChannel().NozzlesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((ReceptacleNC)args.Key).OID_Long);
         }
         transactionScope.Commit();
      }
      return tempReturn;
   }
   // private long OnNozzlesRemoving(object sender, DictionaryChangeArgs args)

   /// <summary>
   /// Handler for the AdjustableNozzleMagazine.Nozzles's Clear operation.
   /// </summary>
   /// <param name="sender">Param not used.</param>
   /// <param name="args">The DictionaryChangeArgs, not used.</param>
   private long OnNozzlesClearing(object sender, DictionaryChangeArgs args)
   {
      long tempReturn = -1;
      using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
      {
         lock (LockObject)
         {
           GetChannel().NozzlesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
         }
         transactionScope.Commit();
      }
      return tempReturn;
   }
   // private long OnNozzlesClearing(object sender, DictionaryChangeArgs args)

   #endregion Dictionary Operations

   /// <summary>
   /// Informs the Proxy that the state of a null child has updated.
   /// </summary>
   protected override void OnUpdatedAssociation()
   {
      if (Logger.IsDebugEnabled)
         Logger.DoLog("Starting AdjustableNozzleMagazine.OnUpdatedAssociation()");

      int nRetryAttempts = 0;         
   lock (LockObject)
   {
         while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                  continue;
               }
               // ServerObjectId is passed as the first argument here, where the other calls pass
               // OID_Long. The association id is sent as an int.
               GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

               SessionInstance.IsServiceAlive = true;
               break;  //end or retry loop after a successful attempt.
            }
            catch (CommunicationException t)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, t, SessionInstance);
            }
            catch (SocketException s)
            {
               ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, s, SessionInstance);
            }
            catch (Exception e)
            {
               Logger.DoLog("AdjustableNozzleMagazine.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
               throw;
            }
         }
   }
   }
   // protected override void OnUpdatedAssociation()

   /// <summary>
   /// Gets the service channel for the generic interface.
   /// </summary>
   /// <returns>An IAdjustableNozzleMagazine channel object.</returns>
   private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAdjustableNozzleMagazine GetChannel()
   {
      // A channel is requested from the session manager on every call, and that includes each
      // retry attempt.
      return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAdjustableNozzleMagazine>("IAdjustableNozzleMagazine", SessionInstance);
   }
   // private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAdjustableNozzleMagazine GetChannel()

   #region IProxy Implementation

   /// <summary>
   /// Explicit implementation of the IProxy GetProxy() method.
   /// </summary>
   /// <returns>The service channel.</returns>
   object IProxy.GetProxy()
   {
      return (object)GetChannel();
   }
   // object IProxy.GetProxy()

   #endregion // GetProxy()

   #endregion

   #endregion // Constructors / Destructors

   #region Protected Methods

   #region Common Protected Methods

   /// <summary>
   /// Processes create notifications received by notification subscription, for any
   /// classes derived from this, to process their own deriving class's object
   /// associations.
   /// </summary>
   /// <param name="notificationCreate">Create notification with create data.</param>
   internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
   {
      switch (notificationCreate.AID_Int)
      {
         // Association id 2 is routed to the nozzle dictionary; every other id is handed to the
         // custom hook.
         case 2:
         _fieldNozzles.ProcessCreateNotification(notificationCreate);
         break;
         default:
            OnCustomProcessCreateNotification(notificationCreate);
            break;
      }
   }
   // internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)

   /// <summary>
   /// Processes delete notifications received by notification subscription, for any
   /// classes derived from this, to process their own deriving class's object
   /// associations.
   /// </summary>
   /// <param name="nDeleteSubObjectOid">The ObjectId of the deleted sub object.</param>
   /// <returns>true if object is found and the notification processed.</returns>
   internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
   {
      // The nozzle dictionary is checked first. The custom hook sees only deletions it did not
      // claim.
      if (_fieldNozzles.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
         return true;
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
   }
   // internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)

   /// <summary>
   /// Processes notifications received by notification subscription.
   /// </summary>
   /// <param name="notificationUpdate">Notification data for updating.</param>
   internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
   {
      int nNewVersion;
      foreach ( NotificationUpdatePacket updatePacket in notificationUpdate.Packets )
      {
         // Each packet carries its own version, which SetVersionAndUpdate gets together with the
         // new value.
         nNewVersion = updatePacket.Version;
         switch ( (PropertyId) updatePacket.PropertyId_Int )
         {
            
         case PropertyId.AdjustableNozzleMagazine_Fixed :
            SetVersionAndUpdate(PropertyId.AdjustableNozzleMagazine_Fixed, nNewVersion,
               ref _fieldFixed,
               (bool) updatePacket.NewValue);
            break;
         case PropertyId.AdjustableNozzleMagazine_TypeRef:
            // A type change arrives as an OID, and the helper updates both the cached object and
            // the coupler.
            SetVersionAndUpdateReference(PropertyId.AdjustableNozzleMagazine_TypeRef, nNewVersion, ref _fieldType, _fieldTypeId, (long) updatePacket.NewValue);
            break;
         default:
            OnCustomProcessUpdateNotification(updatePacket);
            break;
         }
      }
   }
   // internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
   #region FindObject

   /// <summary>
   /// Recursively locates an object and all its children.
   /// </summary>
   /// <param name="nOid">Specifies the object id of the object to find.</param>
   /// <returns>The found object, or null if object was not found.</returns>
   [Obsolete("Please use the new overloaded method which uses OID of type long.")]
   public override IObject FindObject(int nOid)
   {
      return FindObject((long)nOid);
   }
   // public override IObject FindObject(int nOid)

   /// <summary>
   /// Recursively locates an object and all its children.
   /// </summary>
   /// <param name="nOid">Specifies the object id of the object to find.</param>
   /// <returns>The found object, or null if object was not found.</returns>
   public override IObject FindObject(long nOid)
   {
      IObject ret = null;
      if (Logger.IsDebugEnabled)
         Logger.DoLog("Starting AdjustableNozzleMagazine[{1}]:FindObject({0})", nOid, OID_Long);
      try
      {
         ret = InternalFindObject(nOid);
      }
      catch (Exception e)
      {
         Logger.DoLog("AdjustableNozzleMagazine.FindObject(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
      finally
      {
         // Logging in finally reports the result even when the search threw, and ret is then still
         // null.
         if (ret != null)
            Logger.DoLog("AdjustableNozzleMagazine[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
         else
            Logger.DoLog("AdjustableNozzleMagazine[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
      }
      return (ret);
   }
   // public override IObject FindObject(long nOid)
   /// <summary>
   /// Recursively locates the deep object corresponding to the specific object.
   /// </summary>
   /// <param name="nOid">Specifies the object id of the object to be found.</param>
   /// <returns>The Deep Object corresponding to the given object.</returns>
   [Obsolete("Please use the new overloaded method which uses OID of type long.")]
   public override IObject FindObjectDeep(int nOid)
   {
      return FindObjectDeep((long)nOid);
   }
   // public override IObject FindObjectDeep(int nOid)

   /// <summary>
   /// Recursively locates the deep object corresponding to the specific object.
   /// </summary>
   /// <param name="nOid">Specifies the object id of the object to be found.</param>
   /// <returns>The Deep Object corresponding to the given object.</returns>
   public override IObject FindObjectDeep(long nOid)
   {
      IObject ret = null;
      if (Logger.IsDebugEnabled)
         Logger.DoLog("Starting AdjustableNozzleMagazine[{1}]:FindObjectDeep({0})", nOid, OID_Long);
      try
      {
         ret = InternalFindObjectDeep(nOid);
      }
      catch (Exception e)
      {
         Logger.DoLog("AdjustableNozzleMagazine.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
      finally
      {
         if (ret != null)
            Logger.DoLog("AdjustableNozzleMagazine[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
         else
            Logger.DoLog("AdjustableNozzleMagazine[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
      }
      return (ret);
   }
   // public override IObject FindObjectDeep(long nOid)

   /// <summary>
   /// Recursively locates the services and deep objects for all the service objects 
   /// corresponding to the specific client object.
   /// </summary>
   /// <param name="bOnlyIncludeLoaded">Specifies whether to include the loaded objects for the lazy load case */</param>
   /// <param name="nHierarchyLevel">Specifies the indentation level in the tree.</param>
   /// <param name="dictServerObjects">The dictionary to store the found server/deep server objects.</param>
   /// <exception cref="ArgumentNullException">Dictionary is null.</exception>
   public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
   {
      if (dictServerObjects == null)
         throw new ArgumentNullException("dictServerObjects");
      if (Logger.IsDebugEnabled)
         Logger.DoLog("Starting AdjustableNozzleMagazine[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
      try
      {
         InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception e)
      {
         Logger.DoLog("AdjustableNozzleMagazine.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
      finally
      {
         // dictServerObjects.Count is logged even after an exception, and the null check above
         // makes that read valid.
         Logger.DoLog("AdjustableNozzleMagazine[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
      }
   }
   // public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)

   /// <summary>
   /// Recursively locates the subobjects for all the sub objects 
   /// corresponding to the specific client object.
   /// </summary>
   /// <param name="childObjects">The list to store the found child sub objects.</param>
   /// <exception cref="ArgumentNullException">List is null.</exception>
   public override void GetChildSubObjects(List<IObject> childObjects)
   {
      if (childObjects == null)
         throw new ArgumentNullException("childObjects");
      try
      {
         InternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
      {
         Logger.DoLog("AdjustableNozzleMagazine.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }
   // public override void GetChildSubObjects(List<IObject> childObjects)
   #endregion // FindObject
   #region FindServerObject

   /// <summary>
   /// Recursively locates the server object corresponding to the given object id.
   /// </summary>
   /// <param name="nServerObjectId">Specifies the server object id of the object to be found.</param>
   /// <returns>The Server Object corresponding to the given object id.</returns>
   [Obsolete("Please use the new overloaded method which uses OID of type long.")]
   public override IObject FindServerObject(int nServerObjectId)
   {
      return FindServerObject((long)nServerObjectId);
   }
   // public override IObject FindServerObject(int nServerObjectId)
   
   /// <summary>
   /// Recursively locates the server object corresponding to the given object id.
   /// </summary>
   /// <param name="nServerObjectId">Specifies the server object id of the object to be found.</param>
   /// <returns>The Server Object corresponding to the given object id.</returns>
   public override IObject FindServerObject(long nServerObjectId)
   {
      IObject ret = null;
      if (Logger.IsDebugEnabled)
         Logger.DoLog("Starting AdjustableNozzleMagazine[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
      try
      {
         ret = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception e)
      {
         Logger.DoLog("AdjustableNozzleMagazine.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
      finally
      {
         if (ret != null)
            Logger.DoLog("AdjustableNozzleMagazine[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID_Long);
         else
            Logger.DoLog("AdjustableNozzleMagazine[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
      }
      return (ret);
   }
   // public override IObject FindServerObject(long nServerObjectId)
   #endregion // FindServerObject
   #region IsReferencedInHierarchy

   /// <summary>
   /// Recursively looks for a reference to the specified object id
   /// including the object id of this object.
   /// </summary>
   /// <param name="nOid">The object id of object to find.</param>
   /// <returns>True if a reference to the specified object id is found, otherwise false.</returns>
   [Obsolete("Please use the new overloaded method which uses OID of type long.")]
   public override bool IsReferencedInHierarchy(int nOid)
   {
      return IsReferencedInHierarchy((long)nOid);
   }
   // public override bool IsReferencedInHierarchy(int nOid)

   /// <summary>
   /// Recursively looks for a reference to the specified object id
   /// including the object id of this object.
   /// </summary>
   /// <param name="nOid">The object id of object to find.</param>
   /// <returns>True if a reference to the specified object id is found, otherwise false.</returns>
   public override bool IsReferencedInHierarchy(long nOid)
   {
      bool ret = false;
      if (Logger.IsDebugEnabled)
         Logger.DoLog("Starting AdjustableNozzleMagazine[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
      try
      {
         ret = InternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception e)
      {
         Logger.DoLog("AdjustableNozzleMagazine.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
      finally
      {
         Logger.DoLog("AdjustableNozzleMagazine[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, OID_Long);
      }
      return (ret);
   }
   // public override bool IsReferencedInHierarchy(long nOid)

   #endregion // IsReferencedInHierarchy
   #endregion // Common Protected Methods
   #region Undo Protected Methods

   /// <summary>
   /// Undo one level or property of undo.
   /// </summary>
   /// <param name="operation">the rollback operation to process.</param>
   void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
   {
      // Only the first property of the operation is used. After the swap, value holds the state
      // being replaced, but it is not written back to the operation.
      UndoProperty property = operation[0];
      PropertyId propertyId = property.Id;
      object value = property.Value;
      switch (propertyId)
      {            
      case PropertyId.AdjustableNozzleMagazine_Fixed:
         Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldFixed.ToString() + "] Orig Value = [" + value?.ToString() + "].", "Undo");

         object temp_Fixed = _fieldFixed;
         // The stored value is unboxed as bool, which matches the previous bool value recorded by
         // the Fixed setter.
         _fieldFixed = (bool) value;
         value = temp_Fixed;
         break;
      
      case PropertyId.AdjustableNozzleMagazine_TypeRef:
         Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldType?.ToString() + "] Orig Value = [" + value?.ToString() + "].", "Undo");

         NozzleMagazineType temp_Type = _fieldType;
         _fieldType = (NozzleMagazineType) value;
         // The coupler id is taken from the restored object, and null maps to 0, the same as
         // unlinking in the Type setter.
         if (_fieldType != null)
            _fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
         else
            _fieldTypeId.SetOID(0L, SessionInstance);
            value = temp_Type;
         break;
      default:
         value = OnCustomUndo(propertyId, value);
         break;
      }
   }
   // void IUndo.Undo(UndoOperation operation)

   #endregion // Undo Protected Methods
   #region Overridden Internal Protected Methods

   /// <summary>
   /// Recursively locates an object and all its children.
   /// </summary>
   /// <param name="nOid">Specifies the object id of the object to find.</param>
   /// <returns>The found object, or null if object was not found.</returns>
   [Obsolete("Please use the new overloaded method which uses OID of type long.")]
   public override IObject InternalFindObject(int nOid)
   {
      return InternalFindObject((long)nOid);
   }
   // public override IObject InternalFindObject(int nOid)

   /// <summary>
   /// Recursively locates an object and all its children.
   /// </summary>
   /// <param name="nOid">Specifies the object id of the object to find.</param>
   /// <returns>The found object, or null if object was not found.</returns>
   public override IObject InternalFindObject(long nOid)
   {
      try
      {
         // The search order is this object, then the nozzle dictionary and its contents, then the
         // custom hook. The type link is not searched here.
         if (OID_Long == nOid)
            return this;

         IObject tempObj = null;
         if (_fieldNozzles != null)
         {
            if (_fieldNozzles.OID_Long == nOid)
               return _fieldNozzles;

            tempObj = ((InternalIObject)_fieldNozzles).InternalFindObject(nOid);
            if (tempObj != null)
               return tempObj;
         }

         tempObj = OnInternalFindObject(nOid);
         return tempObj;
      }
      catch (Exception e)
      {
         Logger.DoLog("AdjustableNozzleMagazine.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }
   // public override IObject InternalFindObject(long nOid)
   /// <summary>
   /// Recursively locates the deep object corresponding to the specific object.
   /// </summary>
   /// <param name="nOid">Specifies the object id of the object to be found.</param>
   /// <returns>The Deep Object corresponding to the given object.</returns>
   [Obsolete("Please use the new overloaded method which uses OID of type long.")]
   public override IObject InternalFindObjectDeep(int nOid)
   {
      return InternalFindObjectDeep((long)nOid);
   }
   // public override IObject InternalFindObjectDeep(int nOid)

   /// <summary>
   /// Recursively locates the deep object corresponding to the specific object.
   /// </summary>
   /// <param name="nOid">Specifies the object id of the object to be found.</param>
   /// <returns>The Deep Object corresponding to the given object.</returns>
   public override IObject InternalFindObjectDeep(long nOid)
   {
      try
      {
         IObject ret = null;
         if (OID_Long == nOid)
            return this;

         if (_fieldNozzles != null)
         {
            if (_fieldNozzles.OID_Long == nOid)
               return _fieldNozzles;

            ret = ((InternalIObject)_fieldNozzles).InternalFindObjectDeep(nOid);
            if (ret != null)
               return (ret);
         }
         // The deep search resolves the type link on demand, so a search can create the type proxy
         // and cache it as a side effect.
         if (_fieldType == null && _fieldTypeId.IsLoaded)
            _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, _fieldTypeId);

         if (_fieldType != null)
         {
            if (_fieldType.OID_Long == nOid)
               return _fieldType;

            ret = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
            if (ret != null)
               return (ret);
         }

         ret = OnInternalFindObjectDeep(nOid);
         if (ret != null)
            return (ret);
         return (null);
      }
      catch (Exception e)
      {
         Logger.DoLog("AdjustableNozzleMagazine.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }
   // public override IObject InternalFindObjectDeep(long nOid)

   /// <summary>
   /// Recursively locates the server object corresponding to the given object id.
   /// </summary>
   /// <param name="nServerObjectId">Specifies the server object id of the object to be found.</param>
   /// <returns>The Server Object corresponding to the given object id.</returns>
   [Obsolete("Please use the new overloaded method which uses OID of type long.")]
   public override IObject InternalFindServerObject(int nServerObjectId)
   {
      return InternalFindServerObject((long)nServerObjectId);
   }
   // public override IObject InternalFindServerObject(int nServerObjectId)

   /// <summary>
   /// Recursively locates the server object corresponding to the given object id.
   /// </summary>
   /// <param name="nServerObjectId">Specifies the server object id of the object to be found.</param>
   /// <returns>The Server Object corresponding to the given object id.</returns>
   public override IObject InternalFindServerObject(long nServerObjectId)
   {
      try
      {
         IObject ret = null;

         if (_fieldNozzles != null)
         {
            ret = ((InternalIObject)_fieldNozzles).InternalFindServerObject(nServerObjectId);
            if (ret != null)
               return (ret);
         }

         // NonAssociateComposite object.
         if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
         {
            if (_fieldType == null)
               _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, _fieldTypeId);
            Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
            return _fieldType;
         }

         // Call the method OnInternalFindServerObject to 
         // see if a deriving object is able to find a 
         // server object.
         ret = OnInternalFindServerObject(nServerObjectId);
         if (ret != null)
            return (ret);
         return (null);
      }
      catch (Exception e)
      {
         Logger.DoLog("AdjustableNozzleMagazine.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }
   // public override IObject InternalFindServerObject(long nServerObjectId)
   /// <summary>
   /// Recursively locates the services and deep objects for all the service objects 
   /// corresponding to the specific client object.
   /// </summary>
   /// <param name="bOnlyIncludeLoaded">Specifies whether to include the loaded objects for the lazy load case.</param>
   /// <param name="nHierarchyLevel">Specifies the indentation level in the tree.</param>
   /// <param name="dictServerObjects">The dictionary to store the found server/deep server objects.</param>
   public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
   {
      try
      {
         // The level is raised once for this object's children. Resource dictionaries are skipped,
         // as are the type link and this object itself.
         nHierarchyLevel++;
         if (_fieldNozzles != null)
            if (!_fieldNozzles.IsResourceObject)
               ((InternalIObject)_fieldNozzles).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

         OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception e)
      {
         Logger.DoLog("AdjustableNozzleMagazine.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }
   // public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)

   /// <summary>
   /// Recursively locates the subobjects for all sub objects
   /// corresponding to the specific client object.
   /// </summary>
   /// <param name="childObjects">The list to store the found deep sub objects.</param>
   public override void InternalGetChildSubObjects(List<IObject> childObjects)
   {
      try
      {
         // This object is always added first, before its children. Resource or named nozzle
         // dictionaries do not contribute their children.
         childObjects.Add(this);

         if (_fieldNozzles != null)
            if (!_fieldNozzles.IsResourceObject && !_fieldNozzles.IsNamedObject)
               ((InternalIObject)_fieldNozzles).InternalGetChildSubObjects(childObjects);

         OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
      {
         Logger.DoLog("AdjustableNozzleMagazine.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }
   // public override void InternalGetChildSubObjects(List<IObject> childObjects)

   /// <summary>
   /// Recursively looks for a reference to the specified object including the
   /// object id of this object.
   /// </summary>
   /// <param name="nOid">ObjectId of Object to look for.</param>
   /// <returns>True if a reference to the specific object is found, otherwise false.</returns>
   [Obsolete("Please use the new overloaded method which uses OID of type long.")]
   public override bool InternalIsReferencedInHierarchy(int nOid)
   {
      return InternalIsReferencedInHierarchy((long)nOid);
   }
   // public override bool InternalIsReferencedInHierarchy(int nOid)

   /// <summary>
   /// Recursively looks for a reference to the specified object including the
   /// object id of this object.
   /// </summary>
   /// <param name="nOid">ObjectId of Object to look for.</param>
   /// <returns>True if a reference to the specific object is found, otherwise false.</returns>
   public override bool InternalIsReferencedInHierarchy(long nOid)
   {
      try
      {
         if (OID_Long == nOid)
            return (true);

         if (_fieldNozzles != null)
         {
            if (_fieldNozzles.OID_Long == nOid)
               return (true);
            if (((InternalIObject)_fieldNozzles).InternalIsReferencedInHierarchy(nOid))
               return (true);
         }

         // Only a type that is already resolved is checked. A link held only as a coupler id does
         // not count as a reference here.
         if (_fieldType != null)
         {
            if (_fieldType.OID_Long == nOid)
               return (true);
            if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
               return (true);
         }

         return (OnInternalIsReferencedInHierarchy(nOid));
      }
      catch (Exception e)
      {
         Logger.DoLog("AdjustableNozzleMagazine.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
         throw;
      }
   }
   // public override bool InternalIsReferencedInHierarchy(long nOid)
   #endregion // Overridden Internal Protected Methods
   #endregion // Protected Methods

   #region CustomCode

   #endregion // CustomCode

}
// class AdjustableNozzleMagazine
}
// namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
