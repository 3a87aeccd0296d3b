/*
 * Walks a Recipe's object graph for three jobs: listing the server objects reachable beneath it
 * with their depth, listing its embedded sub-objects, and testing whether a given OID appears
 * anywhere under it. Six contained fields (comments, both board element sets, additional operation
 * information, wafer level package board elements and external links) are only recursed into. Four
 * references (two printer boards, line and setup) are server objects that can be materialized from
 * their id fields and added to the result dictionary. Each method ends with an On... hook for
 * extra children and logs, then rethrows, any exception.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Proxy.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Session;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Expressions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Windows;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Reporting;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Machine.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Machine.Enums;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Material.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Material.Enums;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Recipe : ServerObjectBase, IReferableNamedObject
    {
      #region InternalGetChild Methods 

      /// <summary>
      /// Fills dictServerObjects with every server object reached from this recipe, mapped to its
      /// depth. With bOnlyIncludeLoaded false, references whose id is loaded but whose object is
      /// not yet held are fetched or created through the session first, so the walk can reach
      /// deeper than what is currently in memory.
      /// </summary>
      public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded,
            int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
      {
         try
         {
            // The parameter is passed by value, so this only shifts the depth for this recipe's
            // children. Called with 0, a printer board, line or setup found here is recorded at
            // level 1, and their own children at 2 or deeper.
            ++nHierarchyLevel;
            

            // Contained children are not added to the dictionary themselves; they only pass the
            // same level on to their own server objects. Resource objects are skipped entirely, so
            // nothing below them is collected.
            if (_fieldComments != null &&
               !_fieldComments.IsResourceObject)
            {
               ((InternalIObject)_fieldComments).InternalGetChildServerObjects(bOnlyIncludeLoaded,
               nHierarchyLevel,
               dictServerObjects);
            }

            if (_fieldBoardElements != null &&
               !_fieldBoardElements.IsResourceObject)
            {
               ((InternalIObject)_fieldBoardElements).InternalGetChildServerObjects(bOnlyIncludeLoaded,
               nHierarchyLevel,
               dictServerObjects);
            }

            if (_fieldBoard2Elements != null &&
               !_fieldBoard2Elements.IsResourceObject)
            {
               ((InternalIObject)_fieldBoard2Elements).InternalGetChildServerObjects(bOnlyIncludeLoaded,
               nHierarchyLevel,
               dictServerObjects);
            }

            if (_fieldAdditionalOperationInformation != null &&
               !_fieldAdditionalOperationInformation.IsResourceObject)
            {
               ((InternalIObject)_fieldAdditionalOperationInformation).InternalGetChildServerObjects(bOnlyIncludeLoaded,
               nHierarchyLevel,
               dictServerObjects);
            }

            if (_fieldWaferLevelPackageBoardElements != null &&
               !_fieldWaferLevelPackageBoardElements.IsResourceObject)
            {
               ((InternalIObject)_fieldWaferLevelPackageBoardElements).InternalGetChildServerObjects(bOnlyIncludeLoaded,
               nHierarchyLevel,
               dictServerObjects);
            }

            if (_fieldExternalLinks != null &&
               !_fieldExternalLinks.IsResourceObject)
            {
               ((InternalIObject)_fieldExternalLinks).InternalGetChildServerObjects(bOnlyIncludeLoaded,
               nHierarchyLevel,
               dictServerObjects);
            }
            
            // Lazy load only when the caller asked for a full walk and the id is loaded. The
            // fetched object is cached in the field, so later calls and
            // InternalIsReferencedInHierarchy see it without another lookup.
            if (!bOnlyIncludeLoaded &&
               _fieldPrinterBoard == null &&
               _fieldPrinterBoardId.IsLoaded)
            {
               _fieldPrinterBoard = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBoard>(SessionInstance, _fieldPrinterBoardId);
            }
      
            // Only objects that report IsServerObject are recorded and descended into; a non-null
            // reference that is not a server object is ignored here.
            if (_fieldPrinterBoard != null &&
               _fieldPrinterBoard.IsServerObject)
            {
               // Dictionary.Add throws on a duplicate key, so the check keeps the first depth
               // seen. If PrinterBoard and PrinterBoard2 are the same object, it is stored once at
               // this level. The recursion below still runs for it.
               if (!dictServerObjects.ContainsKey(_fieldPrinterBoard))
               {               
                  dictServerObjects.Add(_fieldPrinterBoard, nHierarchyLevel);
               }

               ((InternalIObject)_fieldPrinterBoard).InternalGetChildServerObjects(bOnlyIncludeLoaded,
               nHierarchyLevel,
               dictServerObjects);
            }

            // Same lazy-load rule as the first printer board, applied to the second one.
            if (!bOnlyIncludeLoaded &&
               _fieldPrinterBoard2 == null &&
               _fieldPrinterBoard2Id.IsLoaded)
            {
               _fieldPrinterBoard2 = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterBoard>(SessionInstance, _fieldPrinterBoard2Id);
            }
      
            if (_fieldPrinterBoard2 != null &&
               _fieldPrinterBoard2.IsServerObject)
            {
               if (!dictServerObjects.ContainsKey(_fieldPrinterBoard2))
               {               
                  dictServerObjects.Add(_fieldPrinterBoard2, nHierarchyLevel);
               }

               ((InternalIObject)_fieldPrinterBoard2).InternalGetChildServerObjects(bOnlyIncludeLoaded,
               nHierarchyLevel,
               dictServerObjects);
            }

            // Same pattern for the line reference: load if allowed, then record and recurse.
            if (!bOnlyIncludeLoaded &&
               _fieldLine == null &&
               _fieldLineId.IsLoaded)
            {
               _fieldLine = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Line>(SessionInstance, _fieldLineId);
            }
      
            if (_fieldLine != null &&
               _fieldLine.IsServerObject)
            {
               if (!dictServerObjects.ContainsKey(_fieldLine))
               {               
                  dictServerObjects.Add(_fieldLine, nHierarchyLevel);
               }

               ((InternalIObject)_fieldLine).InternalGetChildServerObjects(bOnlyIncludeLoaded,
               nHierarchyLevel,
               dictServerObjects);
            }

            // Same pattern for the setup reference, the last of the four server references
            // handled.
            if (!bOnlyIncludeLoaded &&
               _fieldSetup == null &&
               _fieldSetupId.IsLoaded)
            {
               _fieldSetup = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupId);
            }
      
            if (_fieldSetup != null &&
               _fieldSetup.IsServerObject)
            {
               if (!dictServerObjects.ContainsKey(_fieldSetup))
               {               
                  dictServerObjects.Add(_fieldSetup, nHierarchyLevel);
               }

               ((InternalIObject)_fieldSetup).InternalGetChildServerObjects(bOnlyIncludeLoaded,
               nHierarchyLevel,
               dictServerObjects);
            }

            // Runs after all generated fields so the hook sees the dictionary already filled with
            // them, at the level already incremented for this recipe's children.
            OnInternalGetChildServerObjects(bOnlyIncludeLoaded,
            nHierarchyLevel,
            dictServerObjects);
         }
         catch (Exception ex)
         {
            // The bare throw keeps the original stack trace after logging, so callers still get
            // the exception unchanged.
            Common.Proxy.Logging.Logger.DoLog("Recipe.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// Collects embedded sub-objects into childObjects. Only the six contained fields are
      /// considered; the printer boards, line and setup are references and never appear here.
      /// Nothing is lazily loaded.
      /// </summary>
      public override void InternalGetChildSubObjects(List<IObject> childObjects)
      {
         try
         {
            // A child is descended into only if it is neither a resource nor a named object, since
            // those stand on their own rather than being owned by this recipe.
            if (_fieldComments != null &&
               !_fieldComments.IsResourceObject &&
               !_fieldComments.IsNamedObject)
            {
               ((InternalIObject)_fieldComments).InternalGetChildSubObjects(childObjects);
            }

            if (_fieldBoardElements != null &&
               !_fieldBoardElements.IsResourceObject &&
               !_fieldBoardElements.IsNamedObject)
            {
               ((InternalIObject)_fieldBoardElements).InternalGetChildSubObjects(childObjects);
            }

            if (_fieldBoard2Elements != null &&
               !_fieldBoard2Elements.IsResourceObject &&
               !_fieldBoard2Elements.IsNamedObject)
            {
               ((InternalIObject)_fieldBoard2Elements).InternalGetChildSubObjects(childObjects);
            }

            if (_fieldAdditionalOperationInformation != null &&
               !_fieldAdditionalOperationInformation.IsResourceObject &&
               !_fieldAdditionalOperationInformation.IsNamedObject)
            {
               ((InternalIObject)_fieldAdditionalOperationInformation).InternalGetChildSubObjects(childObjects);
            }

            if (_fieldWaferLevelPackageBoardElements != null &&
               !_fieldWaferLevelPackageBoardElements.IsResourceObject &&
               !_fieldWaferLevelPackageBoardElements.IsNamedObject)
            {
               ((InternalIObject)_fieldWaferLevelPackageBoardElements).InternalGetChildSubObjects(childObjects);
            }

            if (_fieldExternalLinks != null &&
               !_fieldExternalLinks.IsResourceObject &&
               !_fieldExternalLinks.IsNamedObject)
            {
               ((InternalIObject)_fieldExternalLinks).InternalGetChildSubObjects(childObjects);
            }

            // The hook appends any further sub-objects after the generated ones, so list order is
            // generated fields first.
            OnInternalGetChildSubObjects(childObjects);
         }
         catch (Exception ex)
         {
            Common.Proxy.Logging.Logger.DoLog("Recipe.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
         }
      }

      #endregion

      #region InternalIsReferencedInHierarchy Methods 

      /// <summary>
      /// Kept for int callers; widening int to long is lossless, so this answers exactly as the
      /// long overload does.
      /// </summary>
      [Obsolete("Please use the new overloaded method which uses OID of type long.")]
      public override bool InternalIsReferencedInHierarchy(int nOid)
      {
         return InternalIsReferencedInHierarchy((long)nOid);
      }

      /// <summary>
      /// Returns true as soon as nOid matches this recipe, a child's own OID, or anything in a
      /// child's hierarchy, checking fields in declaration order and stopping at the first hit. All
      /// ten fields are checked here, including resource and named objects, unlike the two
      /// collection methods.
      /// </summary>
      public override bool InternalIsReferencedInHierarchy(long nOid)
      {
         try
         {
            // A recipe counts as referenced in its own hierarchy, so asking about its own OID
            // returns true without touching any child.
            if (OID_Long == nOid)
            {
               return true;
            }

            // Each child is tested by its own OID first, then recursively, so a match one level
            // down costs no recursion.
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

            if (_fieldBoardElements != null)
            {
               if (_fieldBoardElements.OID_Long == nOid)
               {
                  return true;
               }

               if (((InternalIObject)_fieldBoardElements).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }

            if (_fieldBoard2Elements != null)
            {
               if (_fieldBoard2Elements.OID_Long == nOid)
               {
                  return true;
               }

               if (((InternalIObject)_fieldBoard2Elements).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }

            if (_fieldAdditionalOperationInformation != null)
            {
               if (_fieldAdditionalOperationInformation.OID_Long == nOid)
               {
                  return true;
               }

               if (((InternalIObject)_fieldAdditionalOperationInformation).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }

            if (_fieldWaferLevelPackageBoardElements != null)
            {
               if (_fieldWaferLevelPackageBoardElements.OID_Long == nOid)
               {
                  return true;
               }

               if (((InternalIObject)_fieldWaferLevelPackageBoardElements).InternalIsReferencedInHierarchy(nOid))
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

            // References are checked only if already held in the field; this method never loads
            // them. A printer board known only by its id is therefore not consulted unless an
            // earlier lazy load cached it.
            if (_fieldPrinterBoard != null)
            {
               if (_fieldPrinterBoard.OID_Long == nOid)
               {
                  return true;
               }

               if (((InternalIObject)_fieldPrinterBoard).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }

            if (_fieldPrinterBoard2 != null)
            {
               if (_fieldPrinterBoard2.OID_Long == nOid)
               {
                  return true;
               }

               if (((InternalIObject)_fieldPrinterBoard2).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }

            if (_fieldLine != null)
            {
               if (_fieldLine.OID_Long == nOid)
               {
                  return true;
               }

               if (((InternalIObject)_fieldLine).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }

            if (_fieldSetup != null)
            {
               if (_fieldSetup.OID_Long == nOid)
               {
                  return true;
               }

               if (((InternalIObject)_fieldSetup).InternalIsReferencedInHierarchy(nOid))
               {
                  return true;
               }
            }

            // When no generated field matches, the hook alone decides the result, so extra
            // references it knows about are still checked.
            return OnInternalIsReferencedInHierarchy(nOid);
         }
         catch (Exception ex)
         {
            // Logs with the method name and rethrows, so a failing child lookup surfaces to the
            // caller rather than being read as false.
            Common.Proxy.Logging.Logger.DoLog("Recipe.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
         }
      }

      #endregion
    }
}
