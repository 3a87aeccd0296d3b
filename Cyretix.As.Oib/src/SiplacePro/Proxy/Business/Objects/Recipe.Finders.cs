using System;
using System.Collections.Generic;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  #region Recipe Class

  public sealed partial class Recipe : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReferableNamedObject, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
  {
    #region Private ProcessUpdateNotification method
    /// <summary>
    /// Applies each server-pushed packet to the matching field, in the order the packets arrive.
    /// Every packet carries its own version, and that version is passed along with the value. If a
    /// cast of NewValue fails, the exception ends the loop, so the packets after it are not
    /// applied.
    /// </summary>
    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    {
      foreach (NotificationUpdatePacket spacket in notificationUpdate.Packets)
      {
        // The version is read once here and handed to every branch, so the setter receives the
        // packet's version rather than one held by this object.
        int nVersion = spacket.Version;

        // Any id without a case here, including ids that belong to other object types, goes to the
        // default branch and is not dropped.
        switch ((PropertyId)spacket.PropertyId_Int)
        {
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_ConveyorLane:
            {
              // NewValue is unboxed straight to the field's type. A null or a value of another
              // boxed type throws here instead of being stored.
              SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_ConveyorLane, nVersion, ref _fieldConveyorLane,
                                (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType)spacket.NewValue);

              break;
            }
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_RecipeCycleTime:
            {
              SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_RecipeCycleTime, nVersion, ref _fieldRecipeCycleTime,
                                (int)spacket.NewValue);

              break;
            }
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_GenerateTraceInformation:
            {
              SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_GenerateTraceInformation, nVersion, ref _fieldGenerateTraceInformation,
                                (bool)spacket.NewValue);

              break;
            }
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_AverageUtilization:
            {
              SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_AverageUtilization, nVersion, ref _fieldAverageUtilization,
                                (double)spacket.NewValue);

              break;
            }
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_AdditionalOperationInformation:
            {
              SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_AdditionalOperationInformation, nVersion, ref _fieldAdditionalOperationInformation,
                                (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AdditionalOperationInformation)spacket.NewValue);

              break;
            }
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_SplitTableModeSetting:
            {
              SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_SplitTableModeSetting, nVersion, ref _fieldSplitTableModeSetting,
                                (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SplitTableMode)spacket.NewValue);

              break;
            }
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_LotSizeCountUnit:
            {
              SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_LotSizeCountUnit, nVersion, ref _fieldLotSizeCountUnit,
                                (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.LotSizeCountUnit)spacket.NewValue);

              break;
            }
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_SpecialHandling:
            {
              SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_SpecialHandling, nVersion, ref _fieldSpecialHandling,
                                (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeHandling)spacket.NewValue);

              break;
            }
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_FractionNumber:
            {
              SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_FractionNumber, nVersion, ref _fieldFractionNumber,
                                (int)spacket.NewValue);

              break;
            }
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_FractionCount:
            {
              SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_FractionCount, nVersion, ref _fieldFractionCount,
                                (int)spacket.NewValue);

              break;
            }
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_CheckIntegrityForAllConveyorLanes:
            {
              SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_CheckIntegrityForAllConveyorLanes, nVersion, ref _fieldCheckIntegrityForAllConveyorLanes,
                                (bool)spacket.NewValue);

              break;
            }
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_BoardElement2OptimzationMode:
            {
              SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_BoardElement2OptimzationMode, nVersion, ref _fieldBoardElement2OptimzationMode,
                                (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeBoard2OptimizationMode)spacket.NewValue);

              break;
            }
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_PrinterBoardElement:
            {
              SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_PrinterBoardElement, nVersion, ref _fieldPrinterBoardElement,
                                (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterBoardElement)spacket.NewValue);

              break;
            }
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_PrinterBoard2Element:
            {
              SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_PrinterBoard2Element, nVersion, ref _fieldPrinterBoard2Element,
                                (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterBoardElement)spacket.NewValue);

              break;
            }
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_EnableProxyMode:
            {
              SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_EnableProxyMode, nVersion, ref _fieldEnableProxyMode,
                                (bool)spacket.NewValue);

              break;
            }
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_LineRef:
            {
              // A reference arrives as a long OID, not as an object. The id holder _fieldLineId is
              // passed together with the object field so the two can be updated as a pair.
              SetVersionAndUpdateReference(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_LineRef, nVersion, ref _fieldLine,_fieldLineId,
                (long)spacket.NewValue);

              break;
            }
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_SetupRef:
            {
              // As with the line reference, the setup arrives as a long OID and is kept in step
              // with _fieldSetupId.
              SetVersionAndUpdateReference(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_SetupRef, nVersion, ref _fieldSetup,_fieldSetupId,
                (long)spacket.NewValue);

              break;
            }
          // Packet ids that this class does not handle are passed to the custom hook, one packet
          // at a time.
          default:
            {
              //Added custom processing
              OnCustomProcessUpdateNotification(spacket);

              break;
            }
        }
      }
    }
    #endregion

    #region IServerObject Methods
    /// <summary>
    /// Finds an enclosed object with the specified oid. This method searches recursively through the 
    /// own hierarchy of objects. This search only works if the hierarchy is completely loaded.
    /// </summary>
    /// <param name="nOid">The oid of the object to search for.</param>
    /// <remarks>Is only implemented to comply to the IServerObject interface. The use should better always
    /// use the more type-safe overload.</remarks>
    /// <returns>Returns the object or null, if the object could not be found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
    {
      // Widening int to long is lossless, so this overload gives the same result as the long one.
      return FindObject((long)nOid);
    }

    /// <summary>
    /// Finds an enclosed object with the specified oid. This method searches recursively through the 
    /// own hierarchy of objects. This search only works if the hierarchy is completely loaded.
    /// </summary>
    /// <param name="nOid">The oid of the object to search for.</param>
    /// <returns>Returns the object or null, if the object could not be found.</returns>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
    {
      // This stays null if the search throws. The finally block then logs "did not find" before
      // the exception is rethrown.
      Architecture.Interfaces.IObject foundObject = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
      }

      try
      {
        foundObject = InternalFindObject(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("Recipe.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        // A bare throw keeps the original stack trace after the error has been logged.
        throw;
      }
      finally
      {
        // The result line is written on every call, found or not. Only the start line is gated by
        // IsDebugEnabled.
        if (foundObject != null)
        {
          Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
        }
        else
        {
          Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
        }
      }

      return foundObject;
    }


    /// <summary>
    /// Recursively goes through the hierarchy and returns the first object with the specified OID.
    /// </summary>
    /// <param name="nOid">The OID searched for.</param>
    /// <remarks>Is only implemented to comply to the IServerObject interface. The use should better always
    /// use the more type-safe overload.</remarks>
    /// <returns>Null, if no object with this OID is found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
    {
      return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Recursively goes through the hierarchy and returns the first object with the specified OID.
    /// </summary>
    /// <param name="nOid">The OID searched for.</param>
    /// <returns>Null, if no object with this OID is found.</returns>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
    {
      // The scope is disposed on every exit, whether by return or by throw, so the context name
      // does not outlive the call.
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("FindObjectDeep"))
      {
        // As in FindObject, a thrown search leaves this null, and the finally block logs a miss
        // before the rethrow.
        Architecture.Interfaces.IObject foundObject = null;

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
        }

        try
        {
          foundObject = InternalFindObjectDeep(nOid);
        }
        catch (Exception ex)
        {
          Logger.DoLog("Recipe.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          if (foundObject != null)
          {
            Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, ToString());
          }
          else
          {
            Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
          }
        }

        return foundObject;
      }
    }

    /// <summary>
    /// Stores all <see cref="ServerObjectBase"/> that are children of this instance,
    /// i.e. all aggregated ServerObjects.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">
    /// Specify whether only ServerObjects already loaded into memory should be 
    /// retrieved or whether ServerObjects that were not yet loaded into 
    /// memory should also be loaded from database. For objects that does not have yet loaded
    /// from database, only placeholder instances will be created and they does not have any
    /// further properties set, only the ObjectType and OID will be known.
    /// </param>
    /// <param name="nHierarchyLevel">
    /// Specify the hierarchy level for children to which to search. Set for only
    /// the direct children (= aggregated <see cref="ServerObjectBase"/>) the value '1'. For
    /// also their direct aggregated children the value '2' and so forth. The value '0' means that
    /// infinite hierarchy level shall be load.
    /// </param>
    /// <param name="dictServerObjects">Dictionary thereby the key is the instance of the 
    /// ServerObject and the value is the Hierarchy level where this object was found.</param>
    /// <remarks>Is only implemented to comply to the IServerObject interface. The use should better always
    /// use the more type-safe overload.</remarks>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("GetChildServerObjects"))
      {
        // The argument is checked before the try, so a null dictionary is not logged as an error.
        // The finally block also relies on the dictionary being non-null.
        if (dictServerObjects == null)
        {
          throw new ArgumentNullException("dictServerObjects");
        }

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
        }

        try
        {
          // Results are added to the caller's dictionary, which may already hold entries. The key
          // is the child object and the value is the hierarchy level where it was found.
          InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception ex)
        {
          Logger.DoLog("Recipe.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          // This count covers the whole dictionary, including entries the caller put in before the
          // call, not only the objects added here. It is logged even when the call threw.
          Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
        }
      }
    }

    /// <summary>
    /// Returns all children 'sub'-objects that are aggregated objects, 
    /// e.g. aggregated ArtefactElements.
    /// </summary>
    /// <param name="childObjects"></param>
    public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
    {
      // There is no debug log and no context scope here. Only failures are logged.
      if (childObjects == null)
      {
        throw new ArgumentNullException("childObjects");
      }

      try
      {
        // Children are appended to the caller's list. Existing entries are kept.
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("Recipe.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }


    /// <summary>
    /// Searches for a ServerObject (also by traversing over possibly not loaded ServerObjects) that it finds the object with
    /// specified ObjectType and OID.
    /// </summary>
    /// <param name="nServerObjectId">The OID of the object to search for.</param>
    /// <returns>Returns the object or <see langword="null"/>, if the object could not be found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
    {
      // The int OID is widened to long without loss before the search.
      return FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Searches for a ServerObject (also by traversing over possibly not loaded ServerObjects) that it finds the object with
    /// specified ObjectType and OID.
    /// </summary>
    /// <param name="nServerObjectId">The OID of the object to search for.</param>
    /// <returns>Returns the object or <see langword="null"/>, if the object could not be found.</returns>
    public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
    {
      // If the search throws, this remains null and the finally block logs a miss.
      Architecture.Interfaces.IObject foundObject = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
      }

      try
      {
        foundObject = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception ex)
      {
        Logger.DoLog("Recipe.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (foundObject != null)
        {
          Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, ToString());
        }
        else
        {
          Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
        }
      }

      return foundObject;
    }

    /// <summary>
    /// Determines whether the specified OID is referenced by any object in the hierarchy.
    /// </summary>
    /// <param name="nOid">The object id.</param>
    /// <returns>
    /// 	<c>true</c> if the specified OID is referenced by any object; otherwise, <c>false</c>.
    /// </returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      // The int OID is widened to long without loss before the check.
      return IsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Determines whether the specified OID is referenced by any object in the hierarchy.
    /// </summary>
    /// <param name="nOid">The object id.</param>
    /// <returns>
    /// 	<c>true</c> if the specified OID is referenced by any object; otherwise, <c>false</c>.
    /// </returns>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
      {
        // If the check throws, the finally block logs "false" even though no result was computed.
        bool bIsReferenced = false;

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
        }

        try
        {
          bIsReferenced = InternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception ex)
        {
          Logger.DoLog("Recipe.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          // The result line is logged on every call. Only the start line depends on
          // IsDebugEnabled.
          Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, ToString());
        }

        return bIsReferenced;
      }
    }

    #endregion

    #region IUndo Members

    /// <summary>
    /// Only the first entry of the operation is applied. Any further entries are ignored by this
    /// method.
    /// </summary>
    void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
    {
      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty prop = operation[0];
      PropertyId propId = prop.Id;
      object origValue = prop.Value;

      // Each branch swaps values: the field takes the stored value, and the value it replaced is
      // written back into the undo entry at the end. Running the same entry a second time
      // therefore reverses the first run. Any new case must keep this swap, or the entry ends up
      // holding a stale value.
      switch (propId)
      {
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_ConveyorLane:
          // This message is built whether or not debug logging is on, so every undo pays for the
          // string concatenation.
          Logger.DoLog(@"Object [" + this.ObjectTypeName + @"] OID [" + this.OID_Long + @"] PropertyId [" + propId.ToString() + @"] Value ] [" + this._fieldConveyorLane + @"] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + @"].", "Undo");
          object ___oldvalue__ = _fieldConveyorLane;

          // Unboxing a null or a mismatched boxed type throws before the field is touched, so the
          // field keeps its current value on failure.
          _fieldConveyorLane = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorLaneType)origValue;

          origValue = ___oldvalue__;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_RecipeCycleTime:
          Logger.DoLog(@"Object [" + this.ObjectTypeName + @"] OID [" + this.OID_Long + @"] PropertyId [" + propId.ToString() + @"] Value ] [" + this._fieldRecipeCycleTime + @"] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + @"].", "Undo");
          object fieldRecipeCycleTime = _fieldRecipeCycleTime;

          _fieldRecipeCycleTime = (int)origValue;

          origValue = fieldRecipeCycleTime;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_GenerateTraceInformation:
          Logger.DoLog(@"Object [" + this.ObjectTypeName + @"] OID [" + this.OID_Long + @"] PropertyId [" + propId.ToString() + @"] Value ] [" + this._fieldGenerateTraceInformation + @"] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + @"].", "Undo");
          object fieldGenerateTraceInformation = _fieldGenerateTraceInformation;

          _fieldGenerateTraceInformation = (bool)origValue;

          origValue = fieldGenerateTraceInformation;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_AverageUtilization:
          Logger.DoLog(@"Object [" + this.ObjectTypeName + @"] OID [" + this.OID_Long + @"] PropertyId [" + propId.ToString() + @"] Value ] [" + this._fieldAverageUtilization + @"] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + @"].", "Undo");
          object fieldAverageUtilization = _fieldAverageUtilization;

          _fieldAverageUtilization = (double)origValue;

          origValue = fieldAverageUtilization;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_SplitTableModeSetting:
          Logger.DoLog(@"Object [" + this.ObjectTypeName + @"] OID [" + this.OID_Long + @"] PropertyId [" + propId.ToString() + @"] Value ] [" + this._fieldSplitTableModeSetting + @"] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + @"].", "Undo");
          object fieldSplitTableModeSetting = _fieldSplitTableModeSetting;

          _fieldSplitTableModeSetting = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SplitTableMode)origValue;

          origValue = fieldSplitTableModeSetting;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_SpecialHandling:
          Logger.DoLog(@"Object [" + this.ObjectTypeName + @"] OID [" + this.OID_Long + @"] PropertyId [" + propId.ToString() + @"] Value ] [" + this._fieldSpecialHandling + @"] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + @"].", "Undo");
          object fieldSpecialHandling = _fieldSpecialHandling;

          _fieldSpecialHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeHandling)origValue;

          origValue = fieldSpecialHandling;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_FractionNumber:
          Logger.DoLog(@"Object [" + this.ObjectTypeName + @"] OID [" + this.OID_Long + @"] PropertyId [" + propId.ToString() + @"] Value ] [" + this._fieldFractionNumber + @"] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + @"].", "Undo");
          object fieldFractionNumber = _fieldFractionNumber;

          _fieldFractionNumber = (int)origValue;

          origValue = fieldFractionNumber;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_FractionCount:
          Logger.DoLog(@"Object [" + this.ObjectTypeName + @"] OID [" + this.OID_Long + @"] PropertyId [" + propId.ToString() + @"] Value ] [" + this._fieldFractionCount + @"] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + @"].", "Undo");
          object fieldFractionCount = _fieldFractionCount;

          _fieldFractionCount = (int)origValue;

          origValue = fieldFractionCount;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_CheckIntegrityForAllConveyorLanes:
          Logger.DoLog(@"Object [" + this.ObjectTypeName + @"] OID [" + this.OID_Long + @"] PropertyId [" + propId.ToString() + @"] Value ] [" + this._fieldCheckIntegrityForAllConveyorLanes + @"] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + @"].", "Undo");
          object fieldCheckIntegrityForAllConveyorLanes = _fieldCheckIntegrityForAllConveyorLanes;

          _fieldCheckIntegrityForAllConveyorLanes = (bool)origValue;

          origValue = fieldCheckIntegrityForAllConveyorLanes;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_BoardElement2OptimzationMode:
          Logger.DoLog(@"Object [" + this.ObjectTypeName + @"] OID [" + this.OID_Long + @"] PropertyId [" + propId.ToString() + @"] Value ] [" + this._fieldBoardElement2OptimzationMode + @"] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + @"].", "Undo");
          object fieldBoardElement2OptimzationMode = _fieldBoardElement2OptimzationMode;

          _fieldBoardElement2OptimzationMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.RecipeBoard2OptimizationMode)origValue;

          origValue = fieldBoardElement2OptimzationMode;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_EnableProxyMode:
          Logger.DoLog(@"Object [" + this.ObjectTypeName + @"] OID [" + this.OID_Long + @"] PropertyId [" + propId.ToString() + @"] Value ] [" + this._fieldEnableProxyMode + @"] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + @"].", "Undo");
          object fieldEnableProxyMode = _fieldEnableProxyMode;

          _fieldEnableProxyMode = (bool)origValue;

          origValue = fieldEnableProxyMode;
          break;

        // The Line object and its id holder must be restored together. If only _fieldLine were
        // reset, the stored OID would still point at the line that was set later.
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_LineRef:
          Logger.DoLog(@"Object [" + this.ObjectTypeName + @"] OID [" + this.OID_Long + @"] PropertyId [" + propId.ToString() + @"] Value ] [" + this._fieldLine + @"] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + @"].", "Undo");
          Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line fieldLine = _fieldLine;
          
          _fieldLine = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Line)origValue;

          // A null line is recorded as OID 0 so that the id holder does not keep the previous
          // line's OID.
          if (_fieldLine != null)
          {
            //Also needs this
            _fieldLineId.SetOID(_fieldLine.OID_Long, this.SessionInstance);
          }
          else
          {
            //Also needs this
            _fieldLineId.SetOID(0, this.SessionInstance);
          }

          origValue = fieldLine;
          break;
        // Setup follows the same rule as Line: the object and the id holder are restored as a
        // pair, and a null setup becomes OID 0.
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Recipe_SetupRef:
          Logger.DoLog(@"Object [" + this.ObjectTypeName + @"] OID [" + this.OID_Long + @"] PropertyId [" + propId.ToString() + @"] Value ] [" + this._fieldSetup + @"] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + @"].", "Undo");
          Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup fieldSetup = _fieldSetup;
          
          _fieldSetup = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup)origValue;

          if (_fieldSetup != null)
          {
            //Also needs this
            _fieldSetupId.SetOID(_fieldSetup.OID_Long, this.SessionInstance);
          }
          else
          {
            //Also needs this
            _fieldSetupId.SetOID(0, this.SessionInstance);
          }

          origValue = fieldSetup;
          break;
        // AdditionalOperationInformation, LotSizeCountUnit, PrinterBoardElement and
        // PrinterBoard2Element have no case here, so they reach this branch together with any
        // custom property. The hook must return the value it replaced so the swap still holds.
        default:
          //Added custom undo
          origValue = OnCustomUndo(propId, origValue);

          break;
      }

      // Writing back the replaced value is what lets the same entry be replayed. Leaving this line
      // out would make a second undo restore the same value again.
      prop.Value = origValue;
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Finds an enclosed object with the specified oid. This method searches recursively through the 
    /// own hierarchy of objects. This search only works if the hierarchy is completely loaded.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
    {
      // The int OID is widened to long without loss, so both overloads behave the same.
      return InternalFindObject((long)nOid);
    }

    /// <summary>
    /// Finds an enclosed object with the specified oid. This method searches recursively through the 
    /// own hierarchy of objects. This search only works if the hierarchy is completely loaded.
    /// </summary>
    public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
    {
      // This object is checked before its enclosed objects, so a matching OID on the recipe itself
      // always wins over any child.
      try
      {
        // The recipe matches its own OID. Anything else is passed on to the enclosed objects.
        if (OID_Long == nOid)
        {
          return this;
        }

        // Returns null when no enclosed object has the OID.
        return this.InternalFindSubObject(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("Recipe.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
    {
      // The int OID is widened to long without loss before the deep search.
      return InternalFindObjectDeep((long)nOid);
    }
    #endregion
  }

  #endregion
}
