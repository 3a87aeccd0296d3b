/*
 * Proxies one component object held by a remote service, keeping its scalar settings in local
 * fields and sending each change over a channel. Each setter skips unchanged values and opens a
 * TransactionScope on the shared session. It then loops on attempts: it runs the session's alive
 * check when the service is marked down, calls the remote setter, records the old value with
 * RollbackManager, stores the new one and marks the service alive. Communication and socket
 * failures go to ReliableChannelHelper, which owns the attempt counter, while other exceptions are
 * logged and rethrown. Reload pulls the whole object back, and the private On...ing handlers
 * forward collection edits to matching remote calls inside their own scopes.
 */
using System;
using System.Web;
using System.ComponentModel;
using System.ServiceModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Resources;
using System.Configuration.Install;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Handlers;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.EventArgs;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.CustomServiceClient.Oib;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.CustomServiceClient.Factory.Oib;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Components;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Enums;

using Cyretix.As.Oib.SiplacePro.Proxy.Utility;
using Cyretix.As.Oib.SiplacePro.Proxy.Language;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Constants;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   /// <summary>
   /// Core physical representation of a component
   /// </summary>
   public sealed partial class Component : ServerObjectBase, IRestrictionObjectBase
   {
      # region Properties

      /// <summary> 
      /// Bit-packed values corresponding to t_COProperties (View them in VB's object browser), which affect how the component will be placed on a board.  Default: CO_GLUE | CO_PLACE
      /// </summary>
      [DefaultValue(3)]
      [Model(true)]
      [Documentation("Bit-packed values corresponding to t_COProperties (View them in VB's object browser), which affect how the component will be placed on a board.  Default: CO_GLUE | CO_PLACE/3 (Glue and Place).")]
      [PropertyStereoType(PropertyType.Primitive)]
      public Int32 ActionProperties
      {
         get
         {
            return _fieldActionProperties;
         }
         set
         {
            // An unchanged value returns here before any scope, remote call or rollback entry is
            // made. Setting 3 when the field already holds 3 costs no network round trip.
            if (_fieldActionProperties == value) return;

            // The scope is bound to the shared SessionInstance. It is committed only after the
            // retry loop ends without an exception escaping; an exception that leaves the loop
            // disposes the scope without Commit.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
               // The header never increments i. It advances only through ForceCheckAlive and
               // HandleCommunicationError, which take it by ref, so the number of attempts depends
               // on those helpers. If MaxNumberOfRetryAttempts is 0, the body never runs, no
               // remote call is made, the field keeps its old value and Commit still runs.
               for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
               {
                  try
                  {
                     // When the service is marked down and the session is not initializing, the
                     // remote call is skipped and the helper checks the connection instead. The
                     // continue then re-tests the loop condition with whatever i the helper left.
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                     }

                     // The remote setter runs first, so a failure leaves both the local field and
                     // the rollback record untouched and the next attempt starts from the same
                     // state.
                     GetChannel().set_ActionProperties_Long(OID_Long, value);
                     // Must come before the assignment below: it is given the field's old value
                     // with this property's id and owner, and that value is overwritten one line
                     // later.
                     RollbackManager.Set(_fieldActionProperties, PropertyId.Component_ActionProperties, this);
                     _fieldActionProperties = value;
                     // A successful call sets the session's alive flag, so later setters on any
                     // object of this session skip the alive check until the flag is cleared
                     // again.
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (CommunicationException communicationException)
                  {
                     // Channel-level faults are retried. The helper receives the counter and the
                     // session, and control returns to the loop condition instead of leaving the
                     // setter.
                     ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                  }
                  catch (SocketException socketException)
                  {
                     // Raw socket failures get the same retry handling as communication faults.
                     ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     // Any other exception is not retried. It is logged at error level with the
                     // property name and rethrown, so the field keeps its old value and the scope
                     // is left without Commit.
                     Logger.DoLog("Component:int ActionProperties: Got exception!", 
                        Logger.LogLevel.Error, 
                        e);
                
                     throw;
                  }
               }
               
               // Reached when the loop ends by break or when the counter reaches
               // MaxNumberOfRetryAttempts.
               scope.Commit();
            }
         }
      }

      /// <summary> 
      /// Limits the number of feeders an optimizer will configure per component in a setup.  This is useful if, for example, you only have one reel of a particular component available.  In this case, you would set the MaxSetupCount = '1'.
      /// </summary>
      [RangeValue(1, 999)]
      [DefaultValue(10)]
      [Model(true)]
      [Documentation("Limits the number of feeders an optimizer will configure per component in a setup.  This is useful if, for example, you only have one reel of a particular component available.  In this case, you would set the MaxSetupCount = '1'.")]
      [PropertyStereoType(PropertyType.Primitive)]
      public Int32 MaxSetupCount
      {
         get
         {
            return _fieldMaxSetupCount;
         }
         set
         {
            // Same skip, scope, retry and rollback sequence as ActionProperties. Only the remote
            // setter, the PropertyId and the log text differ, so a change to the pattern has to be
            // repeated in each setter.
            if (_fieldMaxSetupCount == value) return;

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
               for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                     }

                     GetChannel().set_MaxSetupCount_Long(OID_Long, value);
                     // Records the old count under PropertyId.Component_MaxSetupCount before the
                     // field is overwritten, as in ActionProperties.
                     RollbackManager.Set(_fieldMaxSetupCount, PropertyId.Component_MaxSetupCount, this);
                     _fieldMaxSetupCount = value;
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (CommunicationException communicationException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                  }
                  catch (SocketException socketException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     Logger.DoLog("Component:int MaxSetupCount: Got exception!", 
                        Logger.LogLevel.Error, 
                        e);
                
                     throw;
                  }
               }
               
               scope.Commit();
            }
         }
      }

      /// <summary> 
      /// Barcodes can uniquely identify a board, components for re-supply, or track location.  This property enables you to work with the BarcodeCollection to which you may add, remove, etc. different barcodes.
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [CollectionType("Barcode", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.BarcodeCollection_Token1)]
      [Model(true)]
      [Documentation("Barcodes can uniquely identify a board, components for re-supply, or track location.  This property enables you to work with the BarcodeCollection to which you may add, remove, etc. different barcodes.")]
      [PropertyStereoType(PropertyType.Collection)]
      public ListProxy<Barcode> Barcodes
      {
         // This property has no setter, so the collection instance is never replaced through it.
         // Edits to its contents map onto the OnBarcodes handlers below, which take a sender and
         // ListChangeArgs.
         get
         {
            return _fieldBarcodes;
         }
      }

      /// <summary> 
      /// Accesses a list of allowed waffle pack trays and feeder reserves for a particular component/component shape.
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      [CollectionType("IReserveType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ReserveTypeCollection_Token1)]
      [CollectionType("FeederOffset", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ReserveTypeCollection_Token2)]
      [Model(true)]
      [Documentation("Accesses a list of allowed waffle pack trays and feeder reserves for a particular component/component shape.")]
      [PropertyStereoType(PropertyType.Collection)]
      public DictionaryProxy<IReserveType, FeederOffset> ReserveTypes
      {
         // Keys are reserve types and values are feeder offsets. OnReserveTypesAdding sends the
         // OID of each one, so both must be server objects.
         get
         {
            return _fieldReserveTypes;
         }
      }

      /// <summary> 
      /// Sets the number of components per reel to support slice detection.  Note:This property assumes you will be working with reels with a known number of components (e.g., new reels).  An information message with be generated towards the end of the reel to ensure easy splicing.
      /// </summary>
      [RangeValue(0, 999999)]
      [DefaultValue(0)]
      [Model(true)]
      [Documentation("Sets the number of components per reel to support slice detection.  Note:This property assumes you will be working with reels with a known number of components (e.g., new reels).  An information message with be generated towards the end of the reel to ensure easy splicing.")]
      [PropertyStereoType(PropertyType.Primitive)]
      public Int32 ComponentsPerReel
      {
         get
         {
            return _fieldComponentsPerReel;
         }
         set
         {
            // Same sequence as ActionProperties. A value of 0 goes through the same remote call
            // and rollback entry as any other value.
            if (_fieldComponentsPerReel == value) return;

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
               for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                     }

                     GetChannel().set_ComponentsPerReel_Long(OID_Long, value);
                     RollbackManager.Set(_fieldComponentsPerReel, PropertyId.Component_ComponentsPerReel, this);
                     _fieldComponentsPerReel = value;
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (CommunicationException communicationException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                  }
                  catch (SocketException socketException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     Logger.DoLog("Component:int ComponentsPerReel: Got exception!", 
                        Logger.LogLevel.Error, 
                        e);
                
                     throw;
                  }
               }
               
               scope.Commit();
            }
         }
      }

      /// <summary> 
      /// Related to traceability, this flag turns on/off validation of component barcodes.  Prior to 1.3, users would need to delete the barcodes to prevent checking them.  Now, the flag enables you to define the barcode data and turn on the validation separately.
      /// </summary>
      [DefaultValue(ValidationMode.None)]
      [Model(true)]
      [Documentation("Related to traceability, this flag turns on/off validation of component barcodes.  Prior to 1.3, users would need to delete the barcodes to prevent checking them.  Now, the flag enables you to define the barcode data and turn on the validation separately.")]
      [PropertyStereoType(PropertyType.Primitive)]
      public ValidationMode ValidationMode
      {
         get
         {
            return _fieldValidationMode;
         }
         set
         {
            // For an enum, the early return compares the enum values, so only a real change of
            // mode reaches the server.
            if (_fieldValidationMode == value) return;

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
               for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                     }

                     // The enum is sent as its int value over the channel, while RollbackManager
                     // below gets the enum itself. The saved old value therefore stays a
                     // ValidationMode.
                     GetChannel().set_ValidationMode_Int_Long(OID_Long, (int)value);
                     RollbackManager.Set(_fieldValidationMode, PropertyId.Component_ValidationMode, this);
                     _fieldValidationMode = value;
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (CommunicationException communicationException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                  }
                  catch (SocketException socketException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     Logger.DoLog("Component:ProxyBizTypes.ValidationMode ValidationMode: Got exception!", 
                        Logger.LogLevel.Error, 
                        e);
                
                     throw;
                  }
               }
               
               scope.Commit();
            }
         }
      }

      /// <summary> 
      /// Enables IComponent and IComponentShape to work with a reject feeder.  Reject feeders function as a storage area for components that fail vision sytem inspections  can be transferred for safe keeping, as a opposed to the reject bin, where the components may be damaged.  Once a component is moved to a reject feeder, users can collect them and return them to the manufacturer.  You cannot pick up components from a reject feeder. Default: false
      /// </summary>
      [DefaultValue(false)]
      [Model(true)]
      [Documentation("Enables IComponent and IComponentShape to work with a reject feeder.  Reject feeders function as a storage area for components that fail vision sytem inspections  can be transferred for safe keeping, as a opposed to the reject bin, where the components may be damaged.  Once a component is moved to a reject feeder, users can collect them and return them to the manufacturer.  You cannot pick up components from a reject feeder. Default: false")]
      [PropertyStereoType(PropertyType.Primitive)]
      public Boolean RejectFeeder
      {
         get
         {
            return _fieldRejectFeeder;
         }
         set
         {
            // For a bool, the early return means only a real toggle, false to true or true to
            // false, reaches the server.
            if (_fieldRejectFeeder == value) return;

            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
               for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
               {
                  try
                  {
                     if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                     {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                     }

                     // Same call, rollback, assign and mark-alive order as ActionProperties.
                     GetChannel().set_RejectFeeder_Long(OID_Long, value);
                     RollbackManager.Set(_fieldRejectFeeder, PropertyId.Component_RejectFeeder, this);
                     _fieldRejectFeeder = value;
                     SessionInstance.IsServiceAlive = true;
                     break;
                  }
                  catch (CommunicationException communicationException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, communicationException, SessionInstance);
                  }
                  catch (SocketException socketException)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref i, socketException, SessionInstance);
                  }
                  catch (Exception e)
                  {
                     Logger.DoLog("Component:bool RejectFeeder: Got exception!", 
                        Logger.LogLevel.Error, 
                        e);
                
                     throw;
                  }
               }
               
               scope.Commit();
            }
         }
      }

      # endregion Properties

      # region Remote method implementations

      /// <summary>
      /// Unlike Reload, this makes one attempt, with no alive check and no retry. Every exception,
      /// communication faults included, is logged and rethrown.
      /// </summary>
      internal override void ReloadInitialize()
      {
         try
         {
            // Fetches the full data contract for this object's OID and copies it into the local
            // state through LoadData. If the fetch throws, LoadData is never called.
            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component data = GetChannel().LoadNi_Long(OID_Long);
            this.LoadData(data);

            // Reached only after LoadData returned, so the session is marked alive once fresh data
            // is in place.
            SessionInstance.IsServiceAlive = true;
         }
         catch (Exception e)
         {
                Logger.DoLog("Component.ReloadInitialize(): Got exception!", 
                    Logger.LogLevel.Error, 
                    e);

                throw;
         }
      }
      
      /// <summary>
      /// Reloads the values for the current instance.
      /// </summary>
      public override void Reload()
      {
         // Uses the same retry protocol as the setters, but with no TransactionScope or
         // RollbackManager entry, because nothing is written to the server.
         for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
         {
            try
            {
               if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
               {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                  continue;
               }

               // Each attempt fetches the whole object again. LoadData runs only after the remote
               // load has returned, so a failed attempt leaves the previous local values as they
               // were.
               global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component data = GetChannel().LoadNi_Long(OID_Long);
               LoadData(data);

               SessionInstance.IsServiceAlive = true;
               break;
            }
            catch (CommunicationException communicationException)
            {
               // Communication and socket faults are retried through the helper, while any other
               // exception below is logged and rethrown.
               ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationException, SessionInstance);
            }
            catch (SocketException socketException)
            {
               ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketException, SessionInstance);
            }
            catch (Exception e)
            {
                Logger.DoLog("Component.Reload(): Got exception!", 
                    Logger.LogLevel.Error, 
                    e);
            
                throw;
            }
         }
      }

      /// <summary>
      /// Like every collection handler below, this makes a single attempt with no retry loop, and
      /// an exception leaves the scope before Commit. The sender is ignored.
      /// </summary>
      private Int64 OnBarcodesAdding(object sender, ListChangeArgs args)
      {
         // Stays -1 because this remote call returns no OID. Only OnCommentsAdding replaces it
         // with a server value.
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // The session check runs before anything is sent. The server then gets only the
            // barcode's OID_Long, not its data.
            ValidateObjectSessionInstances(args.Item);
            
            GetChannel().BarcodesAdd_Long(OID_Long, ((Barcode)args.Item).OID_Long);
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnBarcodesRemoving(object sender, ListChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // Removal is sent as a position, found with IndexOf on the local Barcodes list, not as
            // an OID. The local list therefore still needs to hold the item at the position the
            // server uses when this handler runs.
            GetChannel().BarcodesRemove_Long(OID_Long, Barcodes.IndexOf((Barcode)args.Item));
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnBarcodesClearing(object sender, ListChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // Clearing sends only this component's OID, with no per-item calls.
            GetChannel().BarcodesClear_Long(OID_Long);
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnBarcodesSwapping(object sender, ListChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // Swap and move pass Value1 and Value2 from the change args straight to the server,
            // with no local checks.
            GetChannel().BarcodesSwap_Long(OID_Long, args.Value1, args.Value2);
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnBarcodesMoving(object sender, ListChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            GetChannel().BarcodesMove_Long (OID_Long, args.Value1, args.Value2);
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnReserveTypesAdding(object sender, DictionaryChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // Both the key and the value are checked against the session before the remote add.
            ValidateObjectSessionInstances(args.Key);
            ValidateObjectSessionInstances(args.Value);
            
            // The key is cast to ObjectBase to read its OID_Long and the value to FeederOffset, so
            // a key or value of another type fails the cast before the call is sent.
            GetChannel().ReserveTypesAdd_Long(OID_Long, 
                  ((ObjectBase)args.Key).OID_Long,
                  ((FeederOffset)args.Value).OID_Long);
            scope.Commit();
         }
         // The business-rule check runs after the scope has been committed and disposed, and only
         // when the remote call did not throw. Adding and removing have it, and clearing does not.
         OnReserveTypesAddingBusinessRuleCheck(args);
         return newOID_Long;
      }
      private Int64 OnReserveTypesRemoving(object sender, DictionaryChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // Removal by key sends only the reserve type's OID; the offset value is not sent.
            GetChannel().ReserveTypesRemove_Long (OID_Long, 
                  ((ObjectBase)args.Key).OID_Long);
            scope.Commit();
         }
         // As with adding, the rule check follows the committed removal.
         OnReserveTypesRemovingBusinessRuleCheck(args);
         return newOID_Long;
      }
      private Int64 OnReserveTypesClearing(object sender, DictionaryChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // Clearing reserve types sends one call with this component's OID and runs no
            // business-rule check.
            GetChannel().ReserveTypesClear_Long(OID_Long);
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnCommentsAdding(object sender, DictionaryChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // This is the only handler that returns a server value: the OID from CommentsAdd2_Long
            // becomes the result instead of -1. The key is cast to Int32 and the value to String,
            // so an entry of another type fails before anything is sent.
            newOID_Long = GetChannel().CommentsAdd2_Long(OID_Long, (Int32)args.Key, (String)args.Value);
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnCommentsRemoving(object sender, DictionaryChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // Comments are removed by their integer key, not by position.
            GetChannel().CommentsRemove_Long (OID_Long, (Int32)args.Key);
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnCommentsClearing(object sender, DictionaryChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // Clears all comments with a single call.
            GetChannel().CommentsClear_Long(OID_Long);
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnExternalLinksAdding(object sender, ListChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // Same session check and OID-only add as for barcodes.
            ValidateObjectSessionInstances(args.Item);
            
            GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnExternalLinksRemoving(object sender, ListChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // Like barcodes, external links are removed by their position in the local
            // ExternalLinks list.
            GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnExternalLinksClearing(object sender, ListChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            GetChannel().ExternalLinksClear_Long(OID_Long);
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnExternalLinksSwapping(object sender, ListChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // The swap indices pass straight through from the change args.
            GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnExternalLinksMoving(object sender, ListChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            GetChannel().ExternalLinksMove_Long (OID_Long, args.Value1, args.Value2);
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnAdditionalProcessingStepsAdding(object sender, ListChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // Processing steps follow the barcode pattern: the session check comes first, then the
            // add by OID.
            ValidateObjectSessionInstances(args.Item);
            
            GetChannel().AdditionalProcessingStepsAdd_Long(OID_Long, ((ProcessingStep)args.Item).OID_Long);
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnAdditionalProcessingStepsRemoving(object sender, ListChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // Removal again sends the position from IndexOf on the local AdditionalProcessingSteps
            // list.
            GetChannel().AdditionalProcessingStepsRemove_Long(OID_Long, AdditionalProcessingSteps.IndexOf((ProcessingStep)args.Item));
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnAdditionalProcessingStepsClearing(object sender, ListChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            GetChannel().AdditionalProcessingStepsClear_Long(OID_Long);
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnAdditionalProcessingStepsSwapping(object sender, ListChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // Swap and move send Value1 and Value2 unchanged, as the barcode and external link
            // handlers do.
            GetChannel().AdditionalProcessingStepsSwap_Long(OID_Long, args.Value1, args.Value2);
            scope.Commit();
         }
         return newOID_Long;
      }
      private Int64 OnAdditionalProcessingStepsMoving(object sender, ListChangeArgs args)
      {
         Int64 newOID_Long = -1;
         using( TransactionScope scope = new TransactionScope(SessionInstance) )
         {
            // Commit follows only when the remote move returns without an exception.
            GetChannel().AdditionalProcessingStepsMove_Long (OID_Long, args.Value1, args.Value2);
            scope.Commit();
         }
         return newOID_Long;
      }

      # endregion Remote method implementations
   }
}
