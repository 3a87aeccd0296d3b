namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.Collections.Generic;
  using System.ServiceModel;

  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using Cyretix.As.Oib.Common.Utilities;

  public partial class PrinterVerificationList
  {
    /// <summary>
    /// FindObject finds the object which corresponds to the parameter nOid.
    /// </summary>
    /// <param name="nOid">The object ID of the object to find.</param>
    /// <returns>The found object, else null.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
        // route the function to the real method
        return FindObject((long)nOid);
    }

    /// <summary>
    /// FindObject finds the object which corresponds to the parameter nOid.
    /// </summary>
    /// <param name="nOid">The object ID of the object to find.</param>
    /// <returns>The found object, else null.</returns>
    public override IObject FindObject(long nOid)
    {
      // Shallow lookup: this object or its direct subobjects.
      IObject ret = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {1}:FindObject({0})"
          , nOid, ToString());
      }
      try
      {
        ret = InternalFindObject(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("PrinterVerificationList.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // Logged from finally, so the result is logged even when the search throws.
        if (ret != null)
        {
          Logger.DoLog("{2}.FindObject({0}) found object type: {1}"
            , nOid, ret.GetType().Name, ToString());
        }
        else
        {
          Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
        }
      }
      return ret;
    }

    /// <summary>
    /// FindObjectDeep finds the object which corresponds to the parameter nOid.
    /// </summary>
    /// <param name="nOid">The object ID of the object to find.</param>
    /// <returns>The found object, else null.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
        // route the function to the real method
        return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// FindObjectDeep finds the object which corresponds to the parameter nOid.
    /// </summary>
    /// <param name="nOid">The object ID of the object to find.</param>
    /// <returns>The found object, else null.</returns>
    public override IObject FindObjectDeep(long nOid)
    {
      // Deep lookup through all child collections.
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("FindObjectDeep"))
      {
        IObject ret = null;
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting {1}:FindObjectDeep({0})"
            , nOid, ToString());
        }
        try
        {
          ret = InternalFindObjectDeep(nOid);
        }
        catch (Exception ex)
        {
          Logger.DoLog("PrinterVerificationList.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          if (ret != null)
          {
            Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}"
              , nOid, ret.GetType().Name, ToString());
          }
          else
          {
            Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
          }
        }
        return ret;
      }
    }

    /// <summary>
    /// Gets all child ServerObjects which are first level child objects.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">Flag if only the object in memory are contained or also unloaded references</param>
    /// <param name="nHierarchyLevel">Hierarchy level.</param>
    /// <param name="dictServerObjects">Dictionay of child ServerObjects.</param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("GetChildServerObjects"))
      {
        // Checked first, because finally logs dictServerObjects.Count.
        if (dictServerObjects == null)
        {
          throw new ArgumentNullException("dictServerObjects");
        }
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})"
            , bOnlyIncludeLoaded, nHierarchyLevel, ToString());
        }
        try
        {
          // Children are added to the given dictionary, which is changed in place.
          InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,  dictServerObjects);
        }
        catch (Exception ex)
        {
          Logger.DoLog("PrinterVerificationList.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects."
            , bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
        }
      }
    }

    /// <summary>
    /// Gets all child SubObjects.
    /// </summary>
    /// <param name="childObjects">the child objects which found during the method call GetChildSubObjects</param>
    public override void GetChildSubObjects( List<IObject> childObjects)
    {
      if (childObjects == null)
      {
        throw new ArgumentNullException("childObjects");
      }
      try
      {
        // Found subobjects are appended to the given list.
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("PrinterVerificationList.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// FindServerObject finds the object which corresponds to the parameter nServerObjectId.
    /// </summary>
    /// <param name="nServerObjectId">The server relevant object id.</param>
    /// <returns>The found object, else null.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
        // route the function to the real method
        return FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// FindServerObject finds the object which corresponds to the parameter nServerObjectId.
    /// </summary>
    /// <param name="nServerObjectId">The server relevant object id.</param>
    /// <returns>The found object, else null.</returns>
    public override IObject FindServerObject(long nServerObjectId)
    {
      IObject ret = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting {1}:FindServerObject({0})"
          , nServerObjectId, ToString());
      }
      try
      {
        // Searches server objects only, by server id.
        ret = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception ex)
      {
        Logger.DoLog("PrinterVerificationList.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (ret != null)
        {
          Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}"
            , nServerObjectId, ret.GetType().Name, ToString());
        }
        else
        {
          Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
        }
      }
      return ret;
    }

    /// <summary>
    /// IsReferencedInHierarchy checks whether the object with the parameter nOid is referenced in the hierarchy.
    /// </summary>
    /// <param name="nOid">The object ID of the object to find.</param>
    /// <returns>True if the object is referenced, else false.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Boolean IsReferencedInHierarchy(int nOid)
    {
        // route the function to the real method
        return IsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// IsReferencedInHierarchy checks whether the object with the parameter nOid is referenced in the hierarchy.
    /// </summary>
    /// <param name="nOid">The object ID of the object to find.</param>
    /// <returns>True if the object is referenced, else false.</returns>
    public override Boolean IsReferencedInHierarchy(long nOid)
    {
      using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
      {
        Boolean ret = false;
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})"
            , nOid, ToString());
        }
        try
        {
          // True when this object, one of its collections, or any child holds the OID.
          ret = InternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception ex)
        {
          Logger.DoLog("PrinterVerificationList.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}"
            , nOid, ret, ToString());
        }
        return ret;
      }
    }
    #region IUndo
    /// <summary>
    /// Undo the operation specified for this class.
    /// </summary>
    /// <param name="operation">Undo operation</param>
    void IUndo.Undo(UndoOperation operation)
    {
      // Only the first property of the operation is handled.
      UndoProperty up = operation[0];
      PropertyId nPropertyId = up.Id;
      Object oValue = up.Value;

      switch (nPropertyId)
      {        
        case PropertyId.PrinterVerificationList_LastUpdateInDoraVersion: 
        // Logs the current and stored values before swapping them.
        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldLastUpdateInDoraVersion + "] Orig Value = [" + (oValue != null ? oValue.ToString() : null) + "].", "Undo");
              string fieldLastUpdateInDoraVersion = _fieldLastUpdateInDoraVersion;
              // Restored locally only; the server is not called from here.
              _fieldLastUpdateInDoraVersion = (string)oValue;
          // The value just replaced is saved so a redo can swap back.
          oValue = fieldLastUpdateInDoraVersion;
          break;        
        default:
          oValue = OnCustomUndo(nPropertyId, oValue);
          break;
      }

      // Writes the swapped value back so the same operation can be applied again.
      up.Value = oValue;
    }
    #endregion
  }
}
