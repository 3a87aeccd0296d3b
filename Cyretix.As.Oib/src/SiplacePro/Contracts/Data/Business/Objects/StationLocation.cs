/*
 * Describes the hardware at one location of a station as a data contract: an attachable head,
 * nozzle changers, several Camera-typed members and a table insert, plus a table number. The table
 * number is stored in Table_Long, and the obsolete int Table forwards to it. All other members are
 * independent auto-properties with no initializer, so they stay null or zero until assigned or
 * deserialized. ToString prints part of the members after the base class text and ignores any
 * exception raised while doing so.
 */
#pragma warning disable 1591

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{

    [System.Runtime.Serialization.DataContractAttribute(Name="StationLocation", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class StationLocation : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase
    {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public AttachableHead AttachableHead
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing in this class links NozzleChanger or NozzleChanger2 to the entries of
        /// NozzleChangers, and each of the three is serialized on its own.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NozzleChanger NozzleChanger
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Camera ComponentCamera
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Camera FlipChipCamera
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Camera CoplanCamera
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Camera ComponentSensor
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NozzleChanger NozzleChanger2
        {
            get;
            set;
        }

        /// <summary>
        /// Table has no Order, so it is read before Table_Long (Order 26), and when a payload
        /// carries both, the Table_Long value wins. Reading narrows with an int cast, so in the
        /// default unchecked context a Table_Long of 2147483648 reads back here as -2147483648.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute("Please use the new Table_Long property instead.")]
        public int Table
        {
            get
            {
                return (int)Table_Long;
            }
            set
            {
                Table_Long=value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public Camera StationaryComponentCamera
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public Camera HeadMountedComponentCamera
        {
            get;
            set;
        }

        /// <summary>
        /// This dictionary is serialized as a sequence of key/value entries keyed by int. It has no
        /// initializer, so it is null until it is set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public System.Collections.Generic.Dictionary<int, NozzleChanger> NozzleChangers
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public TableInsert TableInsert
        {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order = 26)]
        public long Table_Long
        {
            get;
            set;
        }

        /// <summary>
        /// NozzleChanger, NozzleChanger2, ComponentCamera and the Table alias are not printed. The
        /// dictionary goes through the Log extension because Dictionary's own ToString returns only
        /// the type name.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Any exception from an append, including one from Log, ends the listing at that
            // point. The text gathered so far is still returned.
            try
            {
                sb.AppendFormatSafe("{0}, ", base.ToString());
                sb.AppendFormatSafe("AttachableHead: {0}, ", AttachableHead);
                sb.AppendFormatSafe("FlipChipCamera: {0}, ", FlipChipCamera);
                sb.AppendFormatSafe("CoplanCamera: {0}, ", CoplanCamera);
                sb.AppendFormatSafe("ComponentSensor: {0}, ", ComponentSensor);
                sb.AppendFormatSafe("StationaryComponentCamera: {0}, ", StationaryComponentCamera);
                sb.AppendFormatSafe("HeadMountedComponentCamera: {0}, ", HeadMountedComponentCamera);
                sb.AppendFormatSafe("NozzleChangers: {0}, ", NozzleChangers.Log());
                sb.AppendFormatSafe("TableInsert: {0}, ", TableInsert);
                sb.AppendFormatSafe("Table_Long: {0}, ", Table_Long);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}

#pragma warning restore 1591
