/*
 * Decides whether a given object identifier belongs to this recipe or to any object reachable from
 * it. The recipe's own identifier is checked first. Each assigned child object is then checked in
 * a fixed order: first its identifier, then its own hierarchy through the internal interface. The
 * first match ends the search with true. If nothing matches, the answer comes from a hook method,
 * and any exception is logged and then passed on to the caller.
 */
#region Classes

using System;
using System.Security.Permissions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Enumerations;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
   #region Recipe

   public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject
   {

      #region Functions

      /// <summary>
      /// The search is depth first. For example, if nOid is the id of the Board2Elements object,
      /// the whole Comments and BoardElements subtrees are searched first, and the method returns
      /// true before any later field is visited.
      /// </summary>
      public override bool InternalIsReferencedInHierarchy(long nOid)
      {
         try
         {
            // A match on the recipe itself ends the search before any child is visited.
            if (OID_Long == nOid)
               return true;
            // Children that are not assigned are skipped, so a recipe with no children goes
            // straight to the hook.
            if (_fieldComments != null)
            {
               if (_fieldComments.OID_Long == nOid)
                  return true;
               // The cast reaches the internal recursive check, which searches the child's own
               // descendants.
               if (((InternalIObject)_fieldComments).InternalIsReferencedInHierarchy(nOid))
                  return true;
            }
            if (_fieldBoardElements != null)
            {
               if (_fieldBoardElements.OID_Long == nOid)
                  return true;
               if (((InternalIObject)_fieldBoardElements).InternalIsReferencedInHierarchy(nOid))
                  return true;
            }
            if (_fieldBoard2Elements != null)
            {
               if (_fieldBoard2Elements.OID_Long == nOid)
                  return true;
               if (((InternalIObject)_fieldBoard2Elements).InternalIsReferencedInHierarchy(nOid))
                  return true;
            }
            if (_fieldAdditionalOperationInformation != null)
            {
               if (_fieldAdditionalOperationInformation.OID_Long == nOid)
                  return true;
               if (((InternalIObject)_fieldAdditionalOperationInformation).InternalIsReferencedInHierarchy(nOid))
                  return true;
            }
            if (_fieldWaferLevelPackageBoardElements != null)
            {
               if (_fieldWaferLevelPackageBoardElements.OID_Long == nOid)
                  return true;
               if (((InternalIObject)_fieldWaferLevelPackageBoardElements).InternalIsReferencedInHierarchy(nOid))
                  return true;
            }
            if (_fieldExternalLinks != null)
            {
               if (_fieldExternalLinks.OID_Long == nOid)
                  return true;
               if (((InternalIObject)_fieldExternalLinks).InternalIsReferencedInHierarchy(nOid))
                  return true;
            }
            if (_fieldPrinterBoardElement != null)
            {
               if (_fieldPrinterBoardElement.OID_Long == nOid)
                  return true;
               if (((InternalIObject)_fieldPrinterBoardElement).InternalIsReferencedInHierarchy(nOid))
                  return true;
            }
            if (_fieldPrinterBoard2Element != null)
            {
               if (_fieldPrinterBoard2Element.OID_Long == nOid)
                  return true;
               if (((InternalIObject)_fieldPrinterBoard2Element).InternalIsReferencedInHierarchy(nOid))
                  return true;
            }
            // The line and setup objects are searched in the same way as the owned child objects,
            // so a match anywhere below them also makes this method return true.
            if (_fieldLine != null)
            {
               if (_fieldLine.OID_Long == nOid)
                  return true;
               if (((InternalIObject)_fieldLine).InternalIsReferencedInHierarchy(nOid))
                  return true;
            }
            if (_fieldSetup != null)
            {
               if (_fieldSetup.OID_Long == nOid)
                  return true;
               if (((InternalIObject)_fieldSetup).InternalIsReferencedInHierarchy(nOid))
                  return true;
            }
            // This call is reached only when no field matched, and its result becomes the method's
            // answer.
            return OnInternalIsReferencedInHierarchy(nOid);
         }
         catch (Exception ex)
         {
            Logger.DoLog("Recipe.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
            // The bare rethrow keeps the original stack trace after the failure has been logged.
            throw;
         }
      }

      #endregion
   }

   #endregion
}
#endregion
