/*
 * Restores a single property to a value held in an UndoOperation. Only the first UndoProperty of
 * the operation is read; its id picks the backing field that receives the stored value, and
 * unknown ids go to OnCustomUndo. Fields are written directly, so no server call is made and
 * nothing new is recorded with RollbackManager.
 */
using System;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public partial class PatternFeatureEdgel : IUndo
    {
        /// <summary>
        /// Undoes operation performed on PatternFeatureEdgel
        /// (changed the changed properties values to their original values). 
        /// </summary>
        /// <param name="operation">UndoOperation</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Just one operation in the collection.
            UndoProperty property = operation[0];


            // property.Value holds the value to restore; the setters in this class pass the old
            // field value to RollbackManager.Set before they change it.
            object originalValue = property.Value;

            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)property.Id)
            {
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PatternFeatureEdgel_OffsetX:
            {
                // The log shows the current field value first and the value being restored second;
                // undoing OffsetX from 2.0 back to 1.0 logs 2.0, then 1.0.
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property.Id + "] Value ] [" +
                             _fieldOffsetX + "] Orig Value = [" + originalValue + "].","Undo");
                originalValue = _fieldOffsetX;

                // The cast unboxes property.Value and throws InvalidCastException unless it holds
                // a double.
                _fieldOffsetX = (double)property.Value;
                break;
            }
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PatternFeatureEdgel_OffsetY:
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property.Id + "] Value ] [" +
                             _fieldOffsetY + "] Orig Value = [" + originalValue + "].","Undo");
                originalValue = _fieldOffsetY;

                _fieldOffsetY = (double)property.Value;
                break;
            }
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PatternFeatureEdgel_Angle:
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property.Id + "] Value ] [" +
                             _fieldAngle + "] Orig Value = [" + originalValue + "].","Undo");
                originalValue = _fieldAngle;

                _fieldAngle = (double)property.Value;
                break;
            }
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PatternFeatureEdgel_VisionInternalProperties:
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property.Id + "] Value ] [" +
                             _fieldVisionInternalProperties + "] Orig Value = [" + originalValue + "].","Undo");
                originalValue = _fieldVisionInternalProperties;

                // A string cast accepts null, so this field can be restored to null.
                _fieldVisionInternalProperties = (string)property.Value;
                break;
            }
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PatternFeatureEdgel_DrawLineWidth:
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property.Id + "] Value ] [" +
                             _fieldDrawLineWidth + "] Orig Value = [" + originalValue + "].","Undo");
                originalValue = _fieldDrawLineWidth;

                _fieldDrawLineWidth = (double)property.Value;
                break;
            }
            case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PatternFeatureEdgel_DrawLineLength:
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + property.Id + "] Value ] [" +
                             _fieldDrawLineLength + "] Orig Value = [" + originalValue + "].","Undo");
                originalValue = _fieldDrawLineLength;

                _fieldDrawLineLength = (double)property.Value;
                break;
            }
            // Ids outside the six edgel properties go to OnCustomUndo together with the stored
            // value.
            default:
                // Custom property, let derived classes handle the same.
                originalValue = OnCustomUndo(property.Id, property.Value);
                break;
            }
        }
    }
}
