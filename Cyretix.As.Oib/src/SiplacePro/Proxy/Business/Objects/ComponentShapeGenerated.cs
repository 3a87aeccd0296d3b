/*
 * Applies server create and delete notifications to a ComponentShape's sub-objects. A create
 * notification is routed by its association id. Single-valued associations get an instance from
 * ObjectInstanceHelper, with this shape as parent. Collection associations hand the notification
 * to the collection's own handler, and unknown ids go to a custom hook. A delete notification is
 * matched by OID against each single field and collection in a fixed order. The first match
 * detaches the sub-object, clears the field and returns true; otherwise the custom hook decides.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Sessions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Translation;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ComponentShape
    {
        #region Process Create Notification
        /// <summary>
        /// The raw AID_Int is cast to AssociationId, so an id with no case below falls through to
        /// the default branch and OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification (NotificationCreateSubObject notificationCreate)
        {
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.ComponentShape_m_spDIPF:
                    // An existing instance with a nonzero OID is kept, so a repeated create
                    // notification for the same association does not replace it. A field that is
                    // null, or whose OID_Long is 0, is filled from the notification.
                    if (_fieldDIPF == null || _fieldDIPF.OID_Long == 0)
                    {
                        // The helper gets the session, the notification and this shape as owner,
                        // and the field keeps whatever instance it returns.
                        _fieldDIPF = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<DIPF>(SessionInstance, notificationCreate, this);
                    }
                            break;
        case AssociationId.ComponentShape_m_spReserveTypes:
                            // Collection associations have no null guard, so the collection field
                            // must already be set when notifications arrive. The collection itself
                            // decides how to add the new element.
                            _fieldReserveTypes.ProcessCreateNotification(notificationCreate);
                            break;
        case AssociationId.ComponentShape_m_spNozzleCameraRel:
                    if (_fieldNozzleCameraRel == null || _fieldNozzleCameraRel.OID_Long == 0)
                    {
                        _fieldNozzleCameraRel = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<NozzleCameraRel>(SessionInstance, notificationCreate, this);
                    }
                            break;
        case AssociationId.ComponentShape_m_spMTCAccel:
                    if (_fieldMTCAccel == null || _fieldMTCAccel.OID_Long == 0)
                    {
                        _fieldMTCAccel = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<MTCAcceleration>(SessionInstance, notificationCreate, this);
                    }
                            break;
        case AssociationId.ComponentShape_m_spDipHandlingInfo:
                    if (_fieldDipHandlingInfo == null || _fieldDipHandlingInfo.OID_Long == 0)
                    {
                        _fieldDipHandlingInfo = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<DipHandlingInfo>(SessionInstance, notificationCreate, this);
                    }
                            break;
        case AssociationId.ComponentShape_m_spComments:
                            _fieldComments.ProcessCreateNotification(notificationCreate);
                            break;
        case AssociationId.ComponentShape_m_spGlueHandlingInfo:
                    if (_fieldGlueHandlingInfo == null || _fieldGlueHandlingInfo.OID_Long == 0)
                    {
                        _fieldGlueHandlingInfo = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<GlueHandlingInfo>(SessionInstance, notificationCreate, this);
                    }
                            break;
        case AssociationId.ComponentShape_m_spExternalLinks:
                            _fieldExternalLinks.ProcessCreateNotification(notificationCreate);
                            break;
        case AssociationId.ComponentShape_m_spFiducialOnTop:
                    if (_fieldFiducialOnTop == null || _fieldFiducialOnTop.OID_Long == 0)
                    {
                        _fieldFiducialOnTop = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FiducialOnComponent>(SessionInstance, notificationCreate, this);
                    }
                            break;
        default:
                            // Ids not handled above are passed to the partial hook rather than
                            // ignored.
                            OnCustomProcessCreateNotification(notificationCreate);
                            break;
            }
        }
        #endregion
        
        #region Process Delete Sub Object Notification	
        /// <summary>
        /// The result is true when this shape owned the deleted OID, and the checks stop at the
        /// first match. For example, if nDeleteSubObjectOid is 42 and _fieldMTCAccel.OID_Long is
        /// 42, the earlier DIPF, reserve-type and nozzle-camera checks fail. MTCAccel is then
        /// removed from ServerParentNamed, set to null, and true is returned without testing later
        /// fields.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification (long nDeleteSubObjectOid)
        {
            if (_fieldDIPF != null && _fieldDIPF.OID_Long == nDeleteSubObjectOid)
            {
                // With no named server parent, only the local reference is dropped.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldDIPF);
                }
                // Clearing the field after detaching lets a later create notification for this
                // association pass the null guard in ProcessCreateNotification and bind a fresh
                // instance.
                _fieldDIPF = null;
                return true;
            }

            // Each collection searches its own elements for the OID. A true result means it found
            // and removed the element, so no further fields are tested.
            if (_fieldReserveTypes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            if (_fieldNozzleCameraRel != null && _fieldNozzleCameraRel.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldNozzleCameraRel);
                }
                _fieldNozzleCameraRel = null;
                return true;
            }

            if (_fieldMTCAccel != null && _fieldMTCAccel.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldMTCAccel);
                }
                _fieldMTCAccel = null;
                return true;
            }

            if (_fieldDipHandlingInfo != null && _fieldDipHandlingInfo.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldDipHandlingInfo);
                }
                _fieldDipHandlingInfo = null;
                return true;
            }

            // This field is matched for deletion like the others, even though the create switch
            // above never assigns it.
            if (_fieldDefaultReserveType != null && _fieldDefaultReserveType.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldDefaultReserveType);
                }
                _fieldDefaultReserveType = null;
                return true;
            }

            if (_fieldComments.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            if (_fieldGlueHandlingInfo != null && _fieldGlueHandlingInfo.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldGlueHandlingInfo);
                }
                _fieldGlueHandlingInfo = null;
                return true;
            }

            if (_fieldExternalLinks.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            if (_fieldFiducialOnTop != null && _fieldFiducialOnTop.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldFiducialOnTop);
                }
                _fieldFiducialOnTop = null;
                return true;
            }

            // Like _fieldDefaultReserveType, this field is only cleared here and is not set by
            // ProcessCreateNotification.
            if (_fieldDefaultFeederType != null && _fieldDefaultFeederType.OID_Long == nDeleteSubObjectOid)
            {
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldDefaultFeederType);
                }
                _fieldDefaultFeederType = null;
                return true;
            }
            // When no field or collection holds the OID, the partial hook's answer becomes the
            // result.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion		
    }
}
