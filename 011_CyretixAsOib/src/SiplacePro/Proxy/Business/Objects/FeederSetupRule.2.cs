namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
 using System;
 using System.Collections.Generic;
 using System.Xml.Serialization;


 using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
 using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
 using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
 using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
 using Cyretix.As.Oib.SiplacePro.Proxy.Types;


public sealed partial class FeederSetupRule 
{    
  #region Internal helper functions

  // Find methods
  public override IObject InternalFindObject(int nOid) 
  {
    try
    {
      // A matching OID returns this object; any other OID is left to the OnInternalFindObject
      // hook.
      if (OID == nOid)
      {
        return this;
      }
      else
      {
        // Create result variable
        IObject result = null;

        // call event handler function to add additional code to execute
        result = OnInternalFindObject(nOid);
        return result;
      }
    }
    catch (Exception ex)
    {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
    }
  }
  // Find methods
  public override IObject InternalFindObjectDeep(int nOid) 
  {
    try
    {
      // Create result variable
      IObject result = null;
      // Same as InternalFindObject, since this rule holds no child objects to search.
      if (OID == nOid)
      {
        return this;
      }
      else
      {
        // call event handler function to add additional code to execute
        result = OnInternalFindObjectDeep(nOid);
      }
      return result;
    }
    catch (Exception ex)
    {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
    }
  }
  // GetChildServerObjects methods
  public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects) 
  {
  }
  /// <summary>
  /// With no children, both child collectors leave the passed collections unchanged.
  /// </summary>
  public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects) 
  {
  }
  // FindServerObject methods
  public override IObject InternalFindServerObject(int nServerObjectId) 
  {
    // Unlike the other finders, there is no OID check against this object; the result comes only
    // from the hook.
    try
    {
      // Create result variable
      IObject result = null;
      // call event handler function to add additional code to execute
      result = OnInternalFindServerObject(nServerObjectId);
      return result;
    }
    catch (Exception ex)
    {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
    }
  }
  // IsReferencedInHierarchy methods
  public override bool InternalIsReferencedInHierarchy(int nOid) 
  {
    try
    {
      // The rule counts as referenced when nOid is its own OID; otherwise the hook decides.
      if (OID == nOid)
      {
        return true;
      }
      else
      {
        // call event handler function to add additional code to execute
    	return OnInternalIsReferencedInHierarchy(nOid);
      }
    }
    catch (Exception ex)
    {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRule.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
    }
  }

  #endregion

}//partial class
}//partial namespace
