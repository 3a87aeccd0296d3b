/*
 * Holds the cached field values of a tray feeder and applies service notifications to them. Create
 * notifications for one association go to the Carriers list, delete notifications are offered to
 * that list first, and update notifications are split into packets, each routed by property id to
 * a typed field update. Anything not recognised goes to an OnCustom hook.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;

    public sealed partial class TrayFeeder
    {
        ///<summary>
        /// Link to a list of waffle pack/matrix tray carriers.
        ///</summary>
        private ListProxy<Carrier> _fieldCarriers;

        ///<summary>
        /// Where first track feeder will begin at (0 for empty).
        ///</summary>
        private int _fieldStartTrack;

        ///<summary>
        /// If True, the current feeder will not be re-positioned during subsequent optimizations.
        ///</summary>
        private bool _fieldFixed;

        ///<summary>
        /// Offset X vector relative to the parent object in mm's.
        ///</summary>
        private double _fieldOffsetX;

        ///<summary>
        /// Offset Y vector relative to the parent object in mm's.
        ///</summary>
        private double _fieldOffsetY;

        ///<summary>
        /// Additional carrier offset in X direction
        ///</summary>
        private double _fieldCarrierOffsetX;

        ///<summary>
        /// Offset Z vector relative to the parent object.
        ///</summary>
        private double _fieldOffsetZ;

        ///<summary>
        /// Additional carrier offset in Y direction
        ///</summary>
        private double _fieldCarrierOffsetY;

        ///<summary>
        /// Type of tray feeder.
        ///</summary>
        private TrayFeederType _fieldType;

        ///<summary>
        /// Categorization of feeder types that subdivides SubClass.
        ///</summary>
        private ProxyBiz.Types.FeederSpecies _fieldSpecies = ProxyBiz.Types.FeederSpecies.Tray;

        /// <summary>
        /// Stores only the type's OID. The Type getter turns it into the TrayFeederType object when
        /// it is first needed and caches it in _fieldType.
        /// </summary>
        private readonly Coupler _fieldTypeId = new Coupler();


        #region Summary of ProcessCreateNotification

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // AID_Int selects the association the new sub-object belongs to. Only one number is
            // routed to the Carriers list here; every other value goes to the custom hook.
            switch (notificationCreate.AID_Int)
            {
                case 280:
                    _fieldCarriers.ProcessCreateNotification(notificationCreate);
                    break;

                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        #endregion
        #region Summary of ProcessDeleteNotification

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The Carriers list gets the first chance. If it did not handle the delete, the custom
            // hook decides, and its answer is returned.
            var deleteSubObjectProcessed = _fieldCarriers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid) ;

            if (deleteSubObjectProcessed)
            {
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);

        }

        #endregion

        #region Summary of ProcessUpdateNotification

        /// <summary>
        /// Each packet carries its own version, which is passed along with the new value so
        /// SetVersionAndUpdate can decide whether to apply it.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Process all the update packets.
            foreach (var packet in notificationUpdate.Packets)
            {
                var version = packet.Version;

                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.TrayFeeder_StartTrack:
                    {
                        // packet.NewValue is unboxed to the field's type, so a value boxed as a
                        // different type makes the cast throw.
                        SetVersionAndUpdate<int>(PropertyId.TrayFeeder_StartTrack, version, ref _fieldStartTrack, (int)packet.NewValue);
                        break;
                    }
                    case PropertyId.TrayFeeder_Fixed:
                    {
                        SetVersionAndUpdate<bool>(PropertyId.TrayFeeder_Fixed, version, ref _fieldFixed, (bool)packet.NewValue);
                        break;
                    }
                    case PropertyId.TrayFeeder_OffsetX:
                    {
                        SetVersionAndUpdate<double>(PropertyId.TrayFeeder_OffsetX, version, ref _fieldOffsetX, (double)packet.NewValue);
                        break;
                    }
                    case PropertyId.TrayFeeder_OffsetY:
                    {
                        SetVersionAndUpdate<double>(PropertyId.TrayFeeder_OffsetY, version, ref _fieldOffsetY, (double)packet.NewValue);
                        break;
                    }
                    case PropertyId.TrayFeeder_CarrierOffsetX:
                    {
                        SetVersionAndUpdate<double>(PropertyId.TrayFeeder_CarrierOffsetX, version, ref _fieldCarrierOffsetX, (double)packet.NewValue);
                        break;
                    }
                    case PropertyId.TrayFeeder_OffsetZ:
                    {
                        SetVersionAndUpdate<double>(PropertyId.TrayFeeder_OffsetZ, version, ref _fieldOffsetZ, (double)packet.NewValue);
                        break;
                    }
                    case PropertyId.TrayFeeder_CarrierOffsetY:
                    {
                        SetVersionAndUpdate<double>(PropertyId.TrayFeeder_CarrierOffsetY, version, ref _fieldCarrierOffsetY, (double)packet.NewValue);
                        break;
                    }
                    case PropertyId.TrayFeeder_Species:
                    {
                        // Species changes only here and in LoadData, since the property has no
                        // setter.
                        SetVersionAndUpdate<ProxyBiz.Types.FeederSpecies>(PropertyId.TrayFeeder_Species, version, ref _fieldSpecies, (ProxyBiz.Types.FeederSpecies)packet.NewValue);
                        break;
                    }
                    case PropertyId.TrayFeeder_Type:
                    {
                        // The type reference uses the reference variant, which receives both the
                        // cached object and the coupler; NewValue is the new type's OID as a long.
                        SetVersionAndUpdateReference<TrayFeederType>(PropertyId.TrayFeeder_Type, version, ref _fieldType, _fieldTypeId, (long)packet.NewValue);
                        break;
                    }

                    default:
                    {
                        // Unknown property ids are not dropped; they are passed to
                        // OnCustomProcessUpdateNotification.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                    }
                }
            }
        }
        #endregion
    }
}
