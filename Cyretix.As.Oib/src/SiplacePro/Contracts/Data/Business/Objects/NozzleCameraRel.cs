    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

    namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
    {

        /// <summary>
        /// <para>Defines the relationship between NozzleAccelerations and Cameras for generic vision systems. (Count-n-Place (CR), Opus, etc...)</para>
        /// </summary>
        [DataContract(
		    Name = "NozzleCameraRel",
		    Namespace = Constants.NamespaceUriData)]
        public class NozzleCameraRel : NonServerObjectBase
        {


            /// <summary>
            /// <para>Nozzle accelerations per nozzle type.</para>
            /// </summary>
            [DataMember]
            public Dictionary<NozzleType, MachineNozzleAcceleration> NozzleAccelerations { get; set; }

            /// <summary>
            /// <para>Used for Opus machines only.</para>
            /// </summary>
            [DataMember]
            public List<CameraType> Cameras { get; set; }

            /// <summary>
            /// <para>* Obsolete * Please use the new Cameras_CR_Long property instead.</para>
            /// </summary>
            [DataMember]
            [Obsolete("Please use the new Cameras_CR_Long property instead.")]
            public List<KeyValuePair<Int32, CameraType>> Cameras_CR { get; set; }

            /// <summary>
            /// <para>Used for Count-n-Place (CR) machines only.  Defines dictionary (key/value pair) of fixed camera number mapped to defined camera type.</para>
            /// </summary>
            [DataMember(Order=26)]
            public List<KeyValuePair<Int64, CameraType>> Cameras_CR_Long { get; set; }

            /// <summary>
            /// <para>Render this object in a human-readable manner.</para>
            /// </summary>
            public override string ToString()
            {
                // Cameras and the obsolete Cameras_CR are not written here. Only the dictionary
                // and the Int64-keyed camera list are logged.
                var sFormattedValues = new System.Text.StringBuilder();

                try
                {
                    // Base text first, so identifying values lead the line.
                    sFormattedValues.AppendFormatSafe("{0}, ", base.ToString());
                    // If logging the dictionary throws, Cameras_CR_Long is skipped because the
                    // whole block stops at the first exception.
                    sFormattedValues.AppendFormatSafe("NozzleAccelerations: {0}, ", this.NozzleAccelerations.Log());
                    // The list of pairs can hold duplicate camera numbers, because unlike a
                    // dictionary a list does not enforce unique keys.
                    sFormattedValues.AppendFormatSafe("Cameras_CR_Long: {0}, ", this.Cameras_CR_Long.Log());
                }
                catch { }
                // This returns whatever was appended before any exception.
                return sFormattedValues.ToString();
            }
        }
    }
