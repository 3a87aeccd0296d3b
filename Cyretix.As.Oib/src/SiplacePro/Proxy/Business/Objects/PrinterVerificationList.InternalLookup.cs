namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.Collections.Generic;
  using System.ServiceModel;

  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.Common.Proxy.Logging;

  public partial class PrinterVerificationList
  {
    #region Helper methods for Interface IObject

    /// <summary>
    /// Finds an object recursively through all Childs of the current object. (Exact version).
    /// </summary>
    /// <param name="nOid">Object id of the object sought.</param>
    /// <returns>The found object of the requested object id</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
        // route the function to the real method
        return InternalFindObject((long)nOid);
    }

    /// <summary>
    /// Finds an object recursively through all Childs of the current object. (Exact version).
    /// </summary>
    /// <param name="nOid">Object id of the object sought.</param>
    /// <returns>The found object of the requested object id</returns>
    public override IObject InternalFindObject(long nOid)
    {
      try
      {
        // The match on itself is checked before any child search.
        if (OID_Long == nOid)
        {
          return this;
        }

        return InternalFindSubObject(nOid);

      }
      catch (Exception ex)
      {
        Logger.DoLog("PrinterVerificationList.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Finds an object recursively through all Childs of the current object. (Deep version).
    /// </summary>
    /// <param name="nOid">Object id of the object sought.</param>
    /// <returns>The found object of the requested object id</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
        // route the function to the real method
        return InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Finds an object recursively through all Childs of the current object. (Deep version).
    /// </summary>
    /// <param name="nOid">Object id of the object sought.</param>
    /// <returns>The found object of the requested object id</returns>
    public override IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        IObject tmpRet = null;

        if (OID_Long == nOid)
        {
          return this;
        }

        // Each collection is checked for its own OID before its children are searched.
        if (_fieldVerificationItems != null)
        {
          if (_fieldVerificationItems.OID_Long == nOid)
          {
            return _fieldVerificationItems;
          }
          tmpRet = ((InternalIObject)_fieldVerificationItems).InternalFindObjectDeep(nOid);
          if (tmpRet != null)
          {
            return tmpRet;
          }
        }
        if (_fieldComments != null)
        {
          if (_fieldComments.OID_Long == nOid)
          {
            return _fieldComments;
          }
          tmpRet = ((InternalIObject)_fieldComments).InternalFindObjectDeep(nOid);
          if (tmpRet != null)
          {
            return tmpRet;
          }
        }
        if (_fieldExternalLinks != null)
        {
          if (_fieldExternalLinks.OID_Long == nOid)
          {
            return _fieldExternalLinks;
          }
          tmpRet = ((InternalIObject)_fieldExternalLinks).InternalFindObjectDeep(nOid);
          if (tmpRet != null)
          {
            return tmpRet;
          }
        }
        // Custom hook is consulted only if no collection matched.
        tmpRet = OnInternalFindObjectDeep(nOid);
        return tmpRet;
      }
      catch (Exception ex)
      {
        Logger.DoLog("PrinterVerificationList.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Finds a ServerObject recursively through all Childs of the current object.
    /// </summary>
    /// <param name="nServerObjectId">Object id of the object sought.</param>
    /// <returns>The found object of the requested object id</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
        // route the function to the real method
        return InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Finds a ServerObject recursively through all Childs of the current object.
    /// </summary>
    /// <param name="nServerObjectId">Object id of the object sought.</param>
    /// <returns>The found object of the requested object id</returns>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        IObject tmpRet = null;

        if (OID_Long == nServerObjectId)
        {
          return this;
        }

        if (_fieldVerificationItems != null)
        {
          tmpRet = ((InternalIObject)_fieldVerificationItems).InternalFindServerObject(nServerObjectId);
          if (tmpRet != null)
          {
            return tmpRet;
          }
        }
        if (_fieldComments != null)
        {
          tmpRet = ((InternalIObject)_fieldComments).InternalFindServerObject(nServerObjectId);
          if (tmpRet != null)
          {
            return tmpRet;
          }
        }
        if (_fieldExternalLinks != null)
        {
          tmpRet = ((InternalIObject)_fieldExternalLinks).InternalFindServerObject(nServerObjectId);
          if (tmpRet != null)
          {
            return tmpRet;
          }
        }

        tmpRet = OnInternalFindServerObject(nServerObjectId);

        return tmpRet;
      }
      catch (Exception ex)
      {
        Logger.DoLog("PrinterVerificationList.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Gets all Server object child recursively.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">Flag if only the object in memory are contained or also unloaded references</param>
    /// <param name="nHierarchyLevel">Hierarchy level.</param>
    /// <param name="dictServerObjects">the dictionary of founded childobjects</param>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // Children are one level below this object.
        nHierarchyLevel++;
        // Resource collections are skipped, so shared objects are not listed as children.
        if (_fieldVerificationItems != null && !_fieldVerificationItems.IsResourceObject)
        {
          ((InternalIObject)_fieldVerificationItems).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (_fieldComments != null && !_fieldComments.IsResourceObject)
        {
          ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject)
        {
          ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("PrinterVerificationList.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Gets all Subobject childs of Server objects recursively.
    /// </summary>
    /// <param name="childObjects">List that receives the found child objects.</param>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        // Named and resource collections are skipped; only owned subobjects are collected.
        if (_fieldVerificationItems != null && !_fieldVerificationItems.IsResourceObject && !_fieldVerificationItems.IsNamedObject)
        {
          ((InternalIObject)_fieldVerificationItems).InternalGetChildSubObjects(childObjects);
        }
        if (_fieldComments != null && !_fieldComments.IsResourceObject && !_fieldComments.IsNamedObject)
        {
          ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
        }
        if (_fieldExternalLinks != null && !_fieldExternalLinks.IsResourceObject && !_fieldExternalLinks.IsNamedObject)
        {
          ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
        }

        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("PrinterVerificationList.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Checks recursively through all Childs of the current object whether an object is referenced.
    /// </summary>
    /// <param name="nOid">Object id of the object sought.</param>
    /// <returns>True if the object is referenced, else false.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Boolean InternalIsReferencedInHierarchy(int nOid)
    {
        // route the function to the real method
        return InternalIsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Checks recursively through all Childs of the current object whether an object is referenced.
    /// </summary>
    /// <param name="nOid">Object id of the object sought.</param>
    /// <returns>True if the object is referenced, else false.</returns>
    public override Boolean InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        // Collections are checked in the same order as InternalFindObjectDeep.
        if (OID_Long == nOid)
        {
          return true;
        }

        if (_fieldVerificationItems != null)
        {
          if (_fieldVerificationItems.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldVerificationItems).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldComments != null)
        {
          if (_fieldComments.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldExternalLinks != null)
        {
          if (_fieldExternalLinks.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }

        // Custom hook is the last check before returning false.
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("PrinterVerificationList.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    

    #endregion
  }
}
