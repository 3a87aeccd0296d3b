/*
 * Applies server notifications to this object's fields. Update notifications carry packets keyed
 * by a property id. Each id of the six edgel properties is routed to SetVersionAndUpdate with the
 * packet version and a reference to the matching backing field, and any other id goes to
 * OnCustomProcessUpdateNotification. Create and delete notifications are handed straight to their
 * custom hooks.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class PatternFeatureEdgel
    {
        /// <summary>
        /// Process creation of Object
        /// </summary>
        /// <param name="notificationCreate">NotificationCreateSubObject</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            AssociationId __aid = (AssociationId)notificationCreate.AID_Int;

            // The integer association id is converted first, and then the custom create hook
            // receives the whole notification.
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Process the deletion of object
        /// </summary>
        /// <param name="nDeleteSubObjectOid">int</param>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The result is whatever the custom delete hook reports for that OID.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Process Update Notification
        /// </summary>
        /// <param name="notificationUpdate">NotificationUpdate</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Loop through all update packets in the notification.
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Packets are applied one at a time in the order they appear, each with its own
                // version number.
                int nIncomingVersion = packet.Version;

                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.PatternFeatureEdgel_OffsetX:
                        // The cast unboxes NewValue and throws InvalidCastException unless it
                        // holds exactly a double. SetVersionAndUpdate writes the field through the
                        // ref; no channel call and no rollback entry are made here.
                        SetVersionAndUpdate<double>(PropertyId.PatternFeatureEdgel_OffsetX, nIncomingVersion, ref _fieldOffsetX, (double)packet.NewValue);
                        break;
                    case PropertyId.PatternFeatureEdgel_OffsetY:
                        SetVersionAndUpdate<double>(PropertyId.PatternFeatureEdgel_OffsetY, nIncomingVersion, ref _fieldOffsetY, (double)packet.NewValue);
                        break;
                    case PropertyId.PatternFeatureEdgel_Angle:
                        SetVersionAndUpdate<double>(PropertyId.PatternFeatureEdgel_Angle, nIncomingVersion, ref _fieldAngle, (double)packet.NewValue);
                        break;
                    case PropertyId.PatternFeatureEdgel_VisionInternalProperties:
                        // The string cast accepts null, so a packet can set this field to null.
                        SetVersionAndUpdate<string>(PropertyId.PatternFeatureEdgel_VisionInternalProperties, nIncomingVersion, ref _fieldVisionInternalProperties, (string)packet.NewValue);
                        break;
                    case PropertyId.PatternFeatureEdgel_DrawLineWidth:
                        SetVersionAndUpdate<double>(PropertyId.PatternFeatureEdgel_DrawLineWidth, nIncomingVersion, ref _fieldDrawLineWidth, (double)packet.NewValue);
                        break;
                    case PropertyId.PatternFeatureEdgel_DrawLineLength:
                        SetVersionAndUpdate<double>(PropertyId.PatternFeatureEdgel_DrawLineLength, nIncomingVersion, ref _fieldDrawLineLength, (double)packet.NewValue);
                        break;
                    default:
                       // Property ids other than these six, including values the enum does not
                       // name, reach the custom hook and are not dropped.
                       OnCustomProcessUpdateNotification(packet);
                       break;
                }
            } // foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
        }
        
    }
}
