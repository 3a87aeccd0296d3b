using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis {
    /// <summary>
    ///   Head composite.
    /// </summary>
    [DataContract( Name = "Head", Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data" )]
    [Serializable]
#pragma warning disable 618
    public class Head {
      /// <summary>
      ///   True when head is not used.
      /// </summary>
      [DataMember( Order = 0 )]
        public bool Bypassed;

        /// <summary>
        ///   Gantry number the head belongs to.
        /// </summary>
        [DataMember( Order = 0 )]
        public int GantryNumber;

        /// <summary>
        ///   Relative number of the head in the gantry.
        /// </summary>
        [DataMember( Order = 0 )]
        public int HeadNumber;

        /// <summary>
        ///   Type of the head.
        /// </summary>
        [DataMember( Order = 0 )]
        public string HeadType;

        /// <summary>
        ///   To string.
        /// </summary>
        public override string ToString() {
            // A null HeadType is printed as an empty value, and the remaining lines still follow.
            var myStringBuilder = new StringBuilder();

            // Any formatting exception is swallowed, and the lines appended so far are returned,
            // so logging a Head never throws.
            try {
                myStringBuilder.AppendFormatSafeLine( "[Head]:" );
                myStringBuilder.AppendFormatSafeLine( "HeadNumber: {0}" , HeadNumber );
                myStringBuilder.AppendFormatSafeLine( "GantryNumber: {0}" , GantryNumber );
                myStringBuilder.AppendFormatSafeLine( "HeadType: {0}" , HeadType );
                myStringBuilder.AppendFormatSafeLine( "Bypassed: {0}" , Bypassed );
            }
            catch {
                }

            return myStringBuilder.ToString();
            }
        }
#pragma warning restore 618
    }
