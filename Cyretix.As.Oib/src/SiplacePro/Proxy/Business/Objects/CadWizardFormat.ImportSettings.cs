namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   using Cyretix.As.Oib.Common.Proxy.Logging;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
   using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
   using Cyretix.As.Oib.SiplacePro.Proxy.Types;
   using System;
   using System.ComponentModel;
   using System.Net.Sockets;
   using System.Runtime.Serialization;
   using System.ServiceModel;

   public sealed partial class CadWizardFormat : 
      ServerObjectBase, 
      IDeserializationCallback, 
      IProxy, 
      IUndo
   {

      #region Properties

      /// <summary>
      /// Corrective positioning required to translate placement list y values for the bottom
      /// side of a board imported via CAD file to SIPLACE Pro (not all boards have bottom
      /// sides).
      /// </summary>
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
      [Documentation(@"Corrective positioning required to translate placement list y values for the bottom side of a board imported via CAD file to SIPLACE Pro (not all boards have bottom sides).")]
      [DefaultValue(0)]
      public double BottomOffsetY
      {
         get
         {
            // Returns the locally cached value without a server call. It reflects the last value
            // this proxy set or loaded.
            return _fieldBottomOffsetY;
         }

         set
         {
            // Setting the current value again returns at once: no server round trip, no
            // transaction, and no undo entry that would restore the same value.
            if (_fieldBottomOffsetY.Equals(value))
            {
               return;
            }

            // Opened only after the equality check, so an unchanged value creates no transaction.
            // If an exception escapes, the scope is disposed without reaching Commit.
            using (TransactionScope tempTransactionScope = new TransactionScope(SessionInstance))
            {

               // we need this as temporary local var to exclude current proxy
               // values from lock / unlock mechanism
               int currentRetAttempt = 0;

               // The lock is held across the remote call and all retries. Setters on objects
               // sharing this lock object are serialized, so two threads cannot interleave server
               // updates with undo records.
               lock (LockObject)
               {
                  // Bounds the attempts. Both a successful break and an exhausted counter fall
                  // through to the commit below.
                  while (currentRetAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        // check if the service is alive 
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           // Runs only when the session is marked dead and is not still
                           // initializing. It gets the counter by ref, so every failed check can
                           // count toward the retry limit; while initializing, the call goes
                           // straight to the server.
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetAttempt);
                        }
                        else
                        {
                           // The server call comes first on purpose: if it throws, the rollback
                           // entry and the local field are never touched, so the cached value
                           // keeps matching what the server holds.
                           GetChannel().set_BottomOffsetY_Long(OID_Long, value);
                           // The undo record must be taken before the field is overwritten,
                           // because it stores the old value; swapping this line with the next
                           // would record the new value and make undo a no-op.
                           RollbackManager.Set(_fieldBottomOffsetY, PropertyId.CadWizardFormat_BottomOffsetY, this);
                           // The cached field changes only after the server has accepted the
                           // value, so a getter read never reports a value the server refused.
                           _fieldBottomOffsetY = value;
                           // A completed call is proof the channel works, so the session is marked
                           // alive again; later setters then skip the forced liveness check.
                           SessionInstance.IsServiceAlive = true;
                           // Leaving the loop here is the only way out apart from the retry
                           // counter reaching its limit. The counter is changed only by the helper
                           // calls, which take it by ref.
                           break;
                        }
                     }
                     catch(System.ServiceModel.CommunicationException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch(System.Net.Sockets.SocketException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch (Exception e)  
                     {
                        // Any failure other than a communication or socket error is not retried.
                        // It is logged with the property name and rethrown with "throw;", which
                        // keeps the original stack trace.
                        Logger.DoLog("CadWizardFormat:double BottomOffsetY: Got exception!", Logger.LogLevel.Error, e);
                        // Rethrowing leaves the loop, the lock and the transaction scope, so the
                        // commit below is skipped for this change.
                        throw; 
                     }  
                  }
               }

               // Commit transaction scope
               tempTransactionScope.Commit();
            }
         }
      }

      /// <summary>
      /// User-defined conversion factors for different unit formats (e.g., mm, inch, mil).
      /// Default = 0
      /// </summary>
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
      [Documentation(@"User-defined conversion factors for different unit formats (e.g., mm, inch, mil).  Default = 0")]
      [DefaultValue(0)]
      public int UnitType
      {
         get
         {
            return _fieldUnitType;
         }

         set
         {
            // Integer equality; an unchanged unit type costs no server call.
            if (_fieldUnitType.Equals(value))
            {
               return;
            }

            using (TransactionScope tempTransactionScope = new TransactionScope(SessionInstance))
            {

               // we need this as temporary local var to exclude current proxy
               // values from lock / unlock mechanism
               int currentRetAttempt = 0;

               lock (LockObject)
               {
                  while (currentRetAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        // check if the service is alive 
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           // Passing the counter by ref lets the liveness helper consume attempts;
                           // without that the loop could spin while the service stays down.
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetAttempt);
                        }
                        else
                        {
                           // Same order as every setter here: server first, then the undo record
                           // of the old value, then the local field. If the remote call fails, the
                           // proxy and the undo history stay unchanged.
                           GetChannel().set_UnitType_Long(OID_Long, value);
                           // Records the previous unit type under its property id so undo can send
                           // it back to the server.
                           RollbackManager.Set(_fieldUnitType, PropertyId.CadWizardFormat_UnitType, this);
                           _fieldUnitType = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(System.ServiceModel.CommunicationException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch(System.Net.Sockets.SocketException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch (Exception e)  
                     {
                        // Errors not caused by communication are logged and passed to the caller
                        // without a retry.
                        Logger.DoLog("CadWizardFormat:int UnitType: Got exception!", Logger.LogLevel.Error, e);
                        throw; 
                     }  
                  }
               }

               // Commit transaction scope
               tempTransactionScope.Commit();
            }
         }
      }

      /// <summary>
      /// This user-defined value affects the visual representation of your data in SIPLACE Pro Desk
      /// editors by changing x and y coordinates of depicted figures.  For instance, if you desired
      /// to view a component shape with more detail, use factors greater than 1.0.
      /// </summary>
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
      [Documentation(@"This user-defined value affects the visual representation of your data in SIPLACE Pro Desk editors by changing x and y coordinates of depicted figures.  For instance, if you desired to view a component shape with more detail, use factors greater than 1.0.")]
      [DefaultValue(1)]
      public double UnitMultiplier
      {
         get
         {
            return _fieldUnitMultiplier;
         }

         set
         {
            // Uses double.Equals, so the setter returns early only on an exactly equal value; a
            // value differing in the last bit still goes to the server.
            if (_fieldUnitMultiplier.Equals(value))
            {
               return;
            }

            using (TransactionScope tempTransactionScope = new TransactionScope(SessionInstance))
            {

               // we need this as temporary local var to exclude current proxy
               // values from lock / unlock mechanism
               int currentRetAttempt = 0;

               lock (LockObject)
               {
                  while (currentRetAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        // check if the service is alive 
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetAttempt);
                        }
                        else
                        {
                           // The double is sent as is. The cast matches the channel signature and
                           // does not change the value.
                           GetChannel().set_UnitMultiplier_Long(OID_Long, value);
                           // Captures the previous multiplier before it is replaced, so undo
                           // restores the exact earlier double.
                           RollbackManager.Set(_fieldUnitMultiplier, PropertyId.CadWizardFormat_UnitMultiplier, this);
                           _fieldUnitMultiplier = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(System.ServiceModel.CommunicationException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch(System.Net.Sockets.SocketException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch (Exception e)  
                     {
                        // Logged with the property name, then rethrown so the caller sees the
                        // original exception.
                        Logger.DoLog("CadWizardFormat:double UnitMultiplier: Got exception!", Logger.LogLevel.Error, e);
                        throw; 
                     }  
                  }
               }

               // Commit transaction scope
               tempTransactionScope.Commit();
            }
         }
      }

      /// <summary>
      /// True creates a component during CAD file import.
      /// </summary>
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
      [Documentation(@"True creates a component during CAD file import.")]
      [DefaultValue(false)]
      public bool CreateComponent
      {
         get
         {
            return _fieldCreateComponent;
         }

         set
         {
            // Re-setting the same flag does nothing, so no undo step is added.
            if (_fieldCreateComponent.Equals(value))
            {
               return;
            }

            using (TransactionScope tempTransactionScope = new TransactionScope(SessionInstance))
            {

               // we need this as temporary local var to exclude current proxy
               // values from lock / unlock mechanism
               int currentRetAttempt = 0;

               lock (LockObject)
               {
                  while (currentRetAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        // check if the service is alive 
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetAttempt);
                        }
                        else
                        {
                           // Bool flag sent to the server before any local state changes.
                           GetChannel().set_CreateComponent_Long(OID_Long, value);
                           // Old flag value recorded for undo before it is overwritten.
                           RollbackManager.Set(_fieldCreateComponent, PropertyId.CadWizardFormat_CreateComponent, this);
                           _fieldCreateComponent = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(System.ServiceModel.CommunicationException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch(System.Net.Sockets.SocketException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch (Exception e)  
                     {
                        Logger.DoLog("CadWizardFormat:bool CreateComponent: Got exception!", Logger.LogLevel.Error, e);
                        throw; 
                     }  
                  }
               }

               // Commit transaction scope
               tempTransactionScope.Commit();
            }
         }
      }

      /// <summary>
      /// 'True' create a package form (also called component shape) during CAD file import.  User-defined
      /// values.
      /// </summary>
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
      [Documentation(@"'True' create a package form (also called component shape) during CAD file import.  User-defined values.")]
      [DefaultValue(false)]
      public bool CreatePackageForm
      {
         get
         {
            return _fieldCreatePackageForm;
         }

         set
         {
            if (_fieldCreatePackageForm.Equals(value))
            {
               return;
            }

            using (TransactionScope tempTransactionScope = new TransactionScope(SessionInstance))
            {

               // we need this as temporary local var to exclude current proxy
               // values from lock / unlock mechanism
               int currentRetAttempt = 0;

               lock (LockObject)
               {
                  while (currentRetAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        // check if the service is alive 
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetAttempt);
                        }
                        else
                        {
                           // Server update first; on failure, the flag and undo history keep their
                           // previous state.
                           GetChannel().set_CreatePackageForm_Long(OID_Long, value);
                           // The undo entry holds the flag value from before this change.
                           RollbackManager.Set(_fieldCreatePackageForm, PropertyId.CadWizardFormat_CreatePackageForm, this);
                           _fieldCreatePackageForm = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(System.ServiceModel.CommunicationException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch(System.Net.Sockets.SocketException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch (Exception e)  
                     {
                        Logger.DoLog("CadWizardFormat:bool CreatePackageForm: Got exception!", Logger.LogLevel.Error, e);
                        throw; 
                     }  
                  }
               }

               // Commit transaction scope
               tempTransactionScope.Commit();
            }
         }
      }

      /// <summary>
      /// Enables you to replace illegal characters with 'legal' characters in Cad file data.
      /// </summary>
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
      [Documentation(@"Enables you to replace illegal characters with 'legal' characters in Cad file data.")]
      [RangeValue(50)]
      [DefaultValue("")]
      public string LegalChars
      {
         get
         {
            return _fieldLegalChars;
         }

         set
         {
            // Equals is called on the current field, so the comparison uses the cached string's
            // value equality, not reference identity.
            if (_fieldLegalChars.Equals(value))
            {
               return;
            }

            using (TransactionScope tempTransactionScope = new TransactionScope(SessionInstance))
            {

               // we need this as temporary local var to exclude current proxy
               // values from lock / unlock mechanism
               int currentRetAttempt = 0;

               lock (LockObject)
               {
                  while (currentRetAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        // check if the service is alive 
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetAttempt);
                        }
                        else
                        {
                           // The string goes to the server unchanged. The length limit in the
                           // range attribute is not checked in this setter.
                           GetChannel().set_LegalChars_Long(OID_Long, value);
                           // The old string is kept for undo before the reference is replaced.
                           RollbackManager.Set(_fieldLegalChars, PropertyId.CadWizardFormat_LegalChars, this);
                           _fieldLegalChars = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(System.ServiceModel.CommunicationException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch(System.Net.Sockets.SocketException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch (Exception e)  
                     {
                        Logger.DoLog("CadWizardFormat:string LegalChars: Got exception!", Logger.LogLevel.Error, e);
                        throw; 
                     }  
                  }
               }

               // Commit transaction scope
               tempTransactionScope.Commit();
            }
         }
      }

      /// <summary>
      /// Stores user comments from a placement list imported via CAD file into SIPLACE Pro.  Note:
      /// SIPLACE Pro Desk's user interface does not display user comments at this time.
      /// </summary>
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
      [Documentation(@"Stores user comments from a placement list imported via CAD file into SIPLACE Pro.  Note: SIPLACE Pro Desk's user interface does not display user comments at this time.")]
      [RangeValue(125)]
      [DefaultValue("")]
      public string CommentLine
      {
         get
         {
            return _fieldCommentLine;
         }

         set
         {
            // An identical comment string returns early without a transaction.
            if (_fieldCommentLine.Equals(value))
            {
               return;
            }

            using (TransactionScope tempTransactionScope = new TransactionScope(SessionInstance))
            {

               // we need this as temporary local var to exclude current proxy
               // values from lock / unlock mechanism
               int currentRetAttempt = 0;

               lock (LockObject)
               {
                  while (currentRetAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        // check if the service is alive 
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetAttempt);
                        }
                        else
                        {
                           // Sent unchanged. The range attribute on the property is not checked
                           // here before the call.
                           GetChannel().set_CommentLine_Long(OID_Long, value);
                           // The previous comment text is recorded so undo can restore it on the
                           // server.
                           RollbackManager.Set(_fieldCommentLine, PropertyId.CadWizardFormat_CommentLine, this);
                           _fieldCommentLine = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(System.ServiceModel.CommunicationException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch(System.Net.Sockets.SocketException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch (Exception e)  
                     {
                        Logger.DoLog("CadWizardFormat:string CommentLine: Got exception!", Logger.LogLevel.Error, e);
                        throw; 
                     }  
                  }
               }

               // Commit transaction scope
               tempTransactionScope.Commit();
            }
         }
      }

      /// <summary>
      /// Numeric Radix code - comma or decimal point. Digit grouping symbols.  Affects whether
      /// a comma or period will be used in numeric values for imported CAD files.  For instance,
      /// if 1.5 and 1,6 appear in the file, setting the Radix property to &apos;1&apos; will ensure
      /// the values will be imported as 1.5 and 1.6. 0 = Comma 1= period.  Default = 0
      /// </summary>
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
      [Documentation(@"Numeric Radix code - comma or decimal point. Digit grouping symbols. Affects whether a comma or period will be used in numeric values for imported CAD files.  For instance, if 1.5 and 1,6 appear in the file, setting the Radix property to '1' will ensure the values will be imported as 1.5 and 1.6. 0 = Comma 1= period.  Default = 0")]
      [DefaultValue(46)]
      public int Radix
      {
         get
         {
            return _fieldRadix;
         }

         set
         {
            // An unchanged code is not sent again.
            if (_fieldRadix.Equals(value))
            {
               return;
            }

            using (TransactionScope tempTransactionScope = new TransactionScope(SessionInstance))
            {

               // we need this as temporary local var to exclude current proxy
               // values from lock / unlock mechanism
               int currentRetAttempt = 0;

               lock (LockObject)
               {
                  while (currentRetAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        // check if the service is alive 
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetAttempt);
                        }
                        else
                        {
                           // The integer code is passed as given; this setter does no range check.
                           GetChannel().set_Radix_Long(OID_Long, value);
                           // The previous code is stored for undo before the field changes.
                           RollbackManager.Set(_fieldRadix, PropertyId.CadWizardFormat_Radix, this);
                           _fieldRadix = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(System.ServiceModel.CommunicationException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch(System.Net.Sockets.SocketException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch (Exception e)  
                     {
                        Logger.DoLog("CadWizardFormat:int Radix: Got exception!", Logger.LogLevel.Error, e);
                        throw; 
                     }  
                  }
               }

               // Commit transaction scope
               tempTransactionScope.Commit();
            }
         }
      }

      /// <summary>
      /// Column position of Reference Designator data in CAD file to be imported.
      /// </summary>
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
      [Documentation(@"Column position of Reference Designator data in CAD file to be imported.")]
      [DefaultValue(0)]
      public int RefDesPos
      {
         get
         {
            return _fieldRefDesPos;
         }

         set
         {
            if (_fieldRefDesPos.Equals(value))
            {
               return;
            }

            using (TransactionScope tempTransactionScope = new TransactionScope(SessionInstance))
            {

               // we need this as temporary local var to exclude current proxy
               // values from lock / unlock mechanism
               int currentRetAttempt = 0;

               lock (LockObject)
               {
                  while (currentRetAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        // check if the service is alive 
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetAttempt);
                        }
                        else
                        {
                           // Column positions are passed through unchanged, including zero or
                           // negative values, and any check is left to the server.
                           GetChannel().set_RefDesPos_Long(OID_Long, value);
                           // The old position is recorded for undo before overwrite.
                           RollbackManager.Set(_fieldRefDesPos, PropertyId.CadWizardFormat_RefDesPos, this);
                           _fieldRefDesPos = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(System.ServiceModel.CommunicationException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch(System.Net.Sockets.SocketException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch (Exception e)  
                     {
                        Logger.DoLog("CadWizardFormat:int RefDesPos: Got exception!", Logger.LogLevel.Error, e);
                        throw; 
                     }  
                  }
               }

               // Commit transaction scope
               tempTransactionScope.Commit();
            }
         }
      }

      /// <summary>
      /// Column position of component data in CAD file to be imported.
      /// </summary>
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
      [Documentation(@"Column position of component data in CAD file to be imported.")]
      [DefaultValue(0)]
      public int ComponentPos
      {
         get
         {
            return _fieldComponentPos;
         }

         set
         {
            if (_fieldComponentPos.Equals(value))
            {
               return;
            }

            using (TransactionScope tempTransactionScope = new TransactionScope(SessionInstance))
            {

               // we need this as temporary local var to exclude current proxy
               // values from lock / unlock mechanism
               int currentRetAttempt = 0;

               lock (LockObject)
               {
                  while (currentRetAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        // check if the service is alive 
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetAttempt);
                        }
                        else
                        {
                           // Same pattern: server update, undo record of the old value, then the
                           // cache.
                           GetChannel().set_ComponentPos_Long(OID_Long, value);
                           // Undo entry keyed by the component position property id.
                           RollbackManager.Set(_fieldComponentPos, PropertyId.CadWizardFormat_ComponentPos, this);
                           _fieldComponentPos = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(System.ServiceModel.CommunicationException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch(System.Net.Sockets.SocketException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch (Exception e)  
                     {
                        Logger.DoLog("CadWizardFormat:int ComponentPos: Got exception!", Logger.LogLevel.Error, e);
                        throw; 
                     }  
                  }
               }

               // Commit transaction scope
               tempTransactionScope.Commit();
            }
         }
      }

      /// <summary>
      /// Column position of package form (also called component shape) data in CAD file to
      /// be imported.
      /// </summary>
      [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      [Model(true)]
      [Documentation(@"Column position of package form (also called component shape) data in CAD file to be imported.")]
      [DefaultValue(0)]
      public int PackageFormPos
      {
         get
         {
            return _fieldPackageFormPos;
         }

         set
         {
            if (_fieldPackageFormPos.Equals(value))
            {
               return;
            }

            using (TransactionScope tempTransactionScope = new TransactionScope(SessionInstance))
            {

               // we need this as temporary local var to exclude current proxy
               // values from lock / unlock mechanism
               int currentRetAttempt = 0;

               lock (LockObject)
               {
                  while (currentRetAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                  {
                     try
                     {
                        // check if the service is alive 
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                           ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetAttempt);
                        }
                        else
                        {
                           // Server first, so a failed call leaves the cached position untouched.
                           GetChannel().set_PackageFormPos_Long(OID_Long, value);
                           // The previous package form position is saved for undo.
                           RollbackManager.Set(_fieldPackageFormPos, PropertyId.CadWizardFormat_PackageFormPos, this);
                           _fieldPackageFormPos = value;
                           SessionInstance.IsServiceAlive = true;
                           break;
                        }
                     }
                     catch(System.ServiceModel.CommunicationException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch(System.Net.Sockets.SocketException e)
                     {
                        // re-open server instance if the service is not alive
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetAttempt, e, SessionInstance);
                     }
                     catch (Exception e)  
                     {
                        // Non-communication failures end the setter here: logged, rethrown, and
                        // not committed.
                        Logger.DoLog("CadWizardFormat:int PackageFormPos: Got exception!", Logger.LogLevel.Error, e);
                        throw; 
                     }  
                  }
               }

               // Commit transaction scope
               tempTransactionScope.Commit();
            }
         }
      }

      #endregion
   }
}
