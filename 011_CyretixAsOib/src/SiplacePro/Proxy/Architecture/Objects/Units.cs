/*
 * Converts lengths and angles between the units the server uses (millimetres and radians) and a
 * unit chosen per instance, held in two fields that both properties and all four conversion
 * methods read. ConvertFromMM and ConvertFromRadians turn server values into the chosen unit.
 * ConvertToMM and ConvertToRadians reverse them. A string indexer also reads and writes any public
 * property by name through reflection.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.SerializedTypes;
using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Resources;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public class Units: IProperty
    {
        #region Enumerations
        public enum MeasurementSetting
        {
            mm,
            mm100,
            inch,
            inch100,
            mils,
            um
        }

        public enum AngleSetting
        {
            radians,
            degrees
        }
        #endregion Enumerations

        #region ctors
        /// <summary>
        /// Internal, so instances are created only from within this assembly; a new instance starts
        /// at mm and degrees from the field initializers.
        /// </summary>
        internal Units()
        {

        }
        #endregion ctors

        #region Properties
        /// <summary>
        /// DefaultValue only describes the default to designers and serializers; the actual
        /// starting value comes from the initializer on _measurementSetting.
        /// </summary>
        [System.ComponentModel.DefaultValue(MeasurementSetting.mm)]
        public Units.MeasurementSetting CurrentMeasurementSetting
        {   get { return _measurementSetting; }
            set { _measurementSetting = value; }
        }


        /// <summary>
        /// Read-only, so assigning it through the string indexer throws; it returns the enum member
        /// name, for example "inch".
        /// </summary>
        public string CurrentMeasurementSettingString
        {
            get { return _measurementSetting.ToString(); }
        }


        [System.ComponentModel.DefaultValue(AngleSetting.degrees)]
        public Units.AngleSetting CurrentAngleSetting
        {
            get { return _angleSetting; }
            set { _angleSetting = value; }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Converts a value scaled in mm into a value scaled in the currently set unit (CurrentMeasurementSetting)
        /// </summary>
        /// <param name="value">mm</param>
        /// <returns>user unit</returns>
        public double ConvertFromMM(double value)
        {   
            // Each case divides by the size of the chosen unit in mm (or multiplies for mm100 and
            // um), e.g. 25.4 mm gives 1 for inch, 100 for inch100 and 1000 for mils. There is no
            // default case, so a value outside the enum is returned unchanged, the same as mm.
            double dConvertedValue = value;
            switch (_measurementSetting)
            {
                case Units.MeasurementSetting.mm100:
                    dConvertedValue *= 100;
                    break;

                case Units.MeasurementSetting.um:
                    dConvertedValue *= 1000;
                    break;

                case Units.MeasurementSetting.inch:
                    dConvertedValue /= 25.4;
                    break;

                case Units.MeasurementSetting.inch100:
                    dConvertedValue /= 0.254;
                    break;

                case Units.MeasurementSetting.mils:
                    dConvertedValue /= 0.0254;
                    break;

                case Units.MeasurementSetting.mm:
                    // do nothing, server default unit
                    break;
            }
            return dConvertedValue;
        }


        /// <summary>
        /// Converts a value scaled in the currently set unit (CurrentMeasurementSetting) into a value scaled in mm.
        /// </summary>
        /// <param name="value">user unit</param>
        /// <returns>mm</returns>
        public double ConvertToMM(double value)
        {
            // Exact inverse of ConvertFromMM, applying each factor the other way round, e.g. 1000
            // in mils times 0.0254 gives 25.4 mm; a round trip can differ from the input by
            // floating-point rounding.
            double dConvertedValue = value;
            switch (_measurementSetting)
            {
                case Units.MeasurementSetting.mm100:
                    dConvertedValue /= 100;
                    break;

                case Units.MeasurementSetting.um:
                    dConvertedValue /= 1000;
                    break;

                case Units.MeasurementSetting.inch:
                    dConvertedValue *= 25.4;
                    break;

                case Units.MeasurementSetting.inch100:
                    dConvertedValue *= 0.254;
                    break;

                case Units.MeasurementSetting.mils:
                    dConvertedValue *= 0.0254;
                    break;

                case Units.MeasurementSetting.mm:
                    // do nothing, server default unit
                    break;
            }
            return dConvertedValue;
        }


        /// <summary>
        /// Converts a value scaled in radians to the currently set angle type (CurrentAngleSetting)
        /// </summary>
        /// <param name="value">radians</param>
        /// <returns>user angle unit</returns>
        public double ConvertFromRadians(double value)
        {
            // Only degrees changes the value, e.g. Math.PI radians times 180/PI gives 180; radians
            // and any undefined setting pass the value through.
            double dConvertedValue = value;
            switch (_angleSetting)
            {
                    case Units.AngleSetting.degrees:
                    dConvertedValue *= (180 / Math.PI);
                    break;

                    case Units.AngleSetting.radians:
                    // do nothing, server default is radians
                    break;
            }
            return dConvertedValue;
        }

        /// <summary>
        /// Converts a value scaled in current user angle unit to radians
        /// </summary>
        /// <param name="value">user angle unit</param>
        /// <returns>radians</returns>
        public double ConvertToRadians(double value)
        {
            // Inverse of ConvertFromRadians, e.g. 90 degrees times PI/180 gives about 1.5708
            // radians.
            double dConvertedValue = value;
            switch (_angleSetting)
            {
                case Units.AngleSetting.degrees:
                    dConvertedValue *= (Math.PI / 180);
                    break;

                case Units.AngleSetting.radians:
                    // do nothing, server default is radians
                    break;
            }
            return dConvertedValue;
        }


        /// <summary>
        /// The lookup uses the runtime type and is case-sensitive; an unknown name makes
        /// GetProperty return null, so the next call throws NullReferenceException. A set value
        /// must already have the property's type, for example a MeasurementSetting rather than a
        /// string, or SetValue throws ArgumentException.
        /// </summary>
        public object this[string strPropertyName]
        {
            get
            {
                PropertyInfo propertyInfo = this.GetType().GetProperty(strPropertyName);
                return propertyInfo.GetValue(this, null);
            }
            set
            {
                PropertyInfo propertyInfo = this.GetType().GetProperty(strPropertyName);
                propertyInfo.SetValue(this, value, null);
            }
        }
        #endregion Methods

        #region Data members

        /// <summary>
        /// These initializers supply the starting units; keep them matching the DefaultValue
        /// attributes on the two properties.
        /// </summary>
        MeasurementSetting _measurementSetting = MeasurementSetting.mm;
        AngleSetting _angleSetting = AngleSetting.degrees;
        #endregion Data members
    }
}
