/*
 * Describes a station's conveyor system as a data contract: extension values, speeds and mode
 * settings. Three values are stored as long properties and exposed again through obsolete int
 * wrappers whose accessors forward to them, so each wrapper and its long share one stored value.
 * The three enum-typed settings, by contrast, sit beside independent _Int auto-properties.
 * ToString logs the int and long forms and the speeds after the base class text.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    using System;
    using System.Text;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.Common.Utilities;

    [DataContract(Name = "StationConveyorSystem", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Used for serialization.")]
    [SuppressMessage("StyleCop.CSharp.OrderingRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "Business object documentation is taken from continuous integration games.")]
    public class StationConveyorSystem : NonServerObjectBase
    {
        #region //Data
        /// <summary>
        /// Wrapper over StaticStationConveyorSystem_Long. Setting widens the int without loss.
        /// Reading casts down, which in the default unchecked context keeps only the low 32 bits,
        /// so a stored 4294967297 (2^32 + 1) reads back as 1.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new StaticStationConveyorSystem_Long property instead.")]
        public int StaticStationConveyorSystem
        {
            get { return (int)this.StaticStationConveyorSystem_Long; }
            set { this.StaticStationConveyorSystem_Long = value; }
        }

        /// <summary>
        /// Obsolete enum form with no link to FixedRailOrientation_Int. Both are serialized, and
        /// setting one leaves the other as it was.
        /// </summary>
        [DataMember]
        [Obsolete]
        public FixedConveyorRailOrientation FixedRailOrientation { get; set; }

        [DataMember]
        [Obsolete]
        public ConveyorWideness ConveyorWideness { get; set; }

        [DataMember]
        [Obsolete]
        public ConveyorMode ConveyorMode { get; set; }

        /// <summary>
        /// Same forwarding pattern for the input extension. At Order = 9 it is written before the
        /// Order = 26 long, so during deserialization the long is assigned last and decides what
        /// both properties return.
        /// </summary>
        [DataMember(Order = 9)]
        [Obsolete("Please use the new InputConveyorExtension_Long property instead.")]
        public int InputConveyorExtension
        {
            get { return (int)this.InputConveyorExtension_Long; }
            set { this.InputConveyorExtension_Long = value; }
        }

        [DataMember(Order = 9)]
        [Obsolete("Please use the new OutputConveyorExtension_Long property instead.")]
        public int OutputConveyorExtension
        {
            get { return (int)this.OutputConveyorExtension_Long; }
            set { this.OutputConveyorExtension_Long = value; }
        }

        /// <summary>
        /// Plain doubles with no range check here. The Order = 9 group is written alphabetically:
        /// InputConveyorExtension, InputConveyorSpeed, OutputConveyorExtension,
        /// OutputConveyorSpeed.
        /// </summary>
        [DataMember(Order = 9)]
        public double InputConveyorSpeed { get; set; }

        [DataMember(Order = 9)]
        public double OutputConveyorSpeed { get; set; }

        [DataMember(Order = 16)]
        public int FixedRailOrientation_Int { get; set; }

        [DataMember(Order = 16)]
        public int ConveyorWideness_Int { get; set; }

        [DataMember(Order = 16)]
        public int ConveyorMode_Int { get; set; }

        /// <summary>
        /// Backing store for the StaticStationConveyorSystem wrapper. Order = 26 puts the three
        /// _Long members last in the serialized output, sorted by name.
        /// </summary>
        [DataMember(Order = 26)]
        public long StaticStationConveyorSystem_Long { get; set; }

        [DataMember(Order = 26)]
        public long InputConveyorExtension_Long { get; set; }

        [DataMember(Order = 26)]
        public long OutputConveyorExtension_Long { get; set; }

        #region SerializationAndToString

        /// <summary>
        /// Returns a System.String that represents the properties of this particular instance.
        /// </summary>
        /// <returns>
        /// A System.String that represents the properties of this particular instance.
        /// </returns>
        public override string ToString()
        {
            StringBuilder allProps = new StringBuilder();
            try
            {
                // The long forms are logged rather than the int wrappers, so values outside the
                // int range appear untruncated. An exception in any append is swallowed and the
                // partial text returned.
                allProps.AppendFormatSafe("{0}, ", base.ToString());
                allProps.AppendFormatSafe("FixedRailOrientation_Int: {0}, ", this.FixedRailOrientation_Int);
                allProps.AppendFormatSafe("ConveyorWideness_Int: {0}, ", this.ConveyorWideness_Int);
                allProps.AppendFormatSafe("ConveyorMode_Int: {0}, ", this.ConveyorMode_Int);
                allProps.AppendFormatSafe("InputConveyorExtension_Long: {0}, ", this.InputConveyorExtension_Long);
                allProps.AppendFormatSafe("OutputConveyorExtension_Long: {0}, ", this.OutputConveyorExtension_Long);
                allProps.AppendFormatSafe("InputConveyorSpeed: {0}, ", this.InputConveyorSpeed);
                allProps.AppendFormatSafe("OutputConveyorSpeed: {0}, ", this.OutputConveyorSpeed);
                allProps.AppendFormatSafe("StaticStationConveyorSystem_Long: {0}, ", this.StaticStationConveyorSystem_Long);
            }
            catch
            {
            }

            return allProps.ToString();
        }
        #endregion
        #endregion
    }
}
