using System;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// <para>
    /// Generic Wrapper Layer Object Class.
    /// </para>
    /// </summary>
    public class Units : IProperty
    {
        #region Init

        /// <summary>
        /// <para>
        /// Constructor.
        /// </para>
        /// </summary>
        internal Units()
        {
        }

        #endregion Init

        #region Enums
        /// <summary>
        /// Enum for measurement settings.
        /// </summary>
        public enum MeasurementSetting
        {
            /// <summary>
            /// Millimeter
            /// </summary>
            mm = 0,
            /// <summary>
            /// Hundreds of millimeters
            /// </summary>
            mm100 = 1,
            /// <summary>
            /// Inch
            /// </summary>
            inch = 2,
            /// <summary>
            /// Hundreds of inches
            /// </summary>
            inch100 = 3,
            /// <summary>
            /// Mils
            /// </summary>
            mils = 4,
            /// <summary>
            /// Micrometers
            /// </summary>
            um = 5
        }
        /// <summary>
        /// Enum for angles settings.
        /// </summary>
        public enum AngleSetting
        {
            /// <summary>
            /// Radians
            /// </summary>
            radians,
            /// <summary>
            /// Degrees
            /// </summary>
            degrees
        }
        #endregion
        #region Variables
        /// <summary>
        /// Uninitialised, so it starts at the first enum member, mm, which is what the DefaultValue
        /// attribute on the property states.
        /// </summary>
        MeasurementSetting _measurementSetting;
        /// <summary>
        /// Angles default to degrees, while lengths default to millimetres.
        /// </summary>
        AngleSetting _angleSetting = AngleSetting.degrees;
        #endregion

        #region Properties - Public
        /// <summary>
        /// <para>
        /// Current measurement setting.
        /// </para>
        /// </summary>
        [DefaultValue(MeasurementSetting.mm)]
        public MeasurementSetting CurrentMeasurementSetting
        {
            get { return _measurementSetting; }
            set { _measurementSetting = value; }
        }

        /// <summary>
        /// <para>
        /// Same as CurrentMeasurementSetting except type string.
        /// </para>
        /// </summary>
        public string CurrentMeasurementSettingString
        {
            // Yields the enum member name, for example "mm100" or "inch".
            get { return _measurementSetting.ToString(); }
        }

        /// <summary>
        /// <para>
        /// Current angle setting.
        /// </para>
        /// </summary>
        [DefaultValue(AngleSetting.degrees)]
        public AngleSetting CurrentAngleSetting
        {
            get { return _angleSetting; }
            set { _angleSetting = value; }
        }
        #endregion
        #region Methods - Public

        /// <summary>
        /// <para>
        /// This method converts from millimeters to the current setting
        /// </para>
        /// </summary>
        /// <param name="value"><para>The value to convert.</para></param>
        /// <returns><para>Same as the value parameter except converted.</para></returns>
        public double ConvertFromMM(double value)
        {
            // Millimetres are the base unit; an mm setting, or any value outside the handled
            // cases, passes the input through unchanged.
            double retValue = value;

            switch (_measurementSetting)
            {
                case MeasurementSetting.mm100:
                    // Multiplying by 100 gives hundredths of a millimetre, so 1.5 mm becomes 150.
                    retValue *= 100;
                    break;
                case MeasurementSetting.um:
                    retValue *= 1000;
                    break;
                case MeasurementSetting.inch:
                    // 25.4 mm per inch, so 50.8 mm becomes 2 inches.
                    retValue /= 25.4;
                    break;
                case MeasurementSetting.inch100:
                    // Dividing by 0.254 gives hundredths of an inch, so 2.54 mm becomes 10.
                    retValue /= 0.254;
                    break;
                case MeasurementSetting.mils:
                    // Dividing by 0.0254 gives mils, so 0.254 mm becomes 10.
                    retValue /= 0.0254;
                    break;
            }
            return retValue;
        }
        /// <summary>
        /// <para>
        /// This method converts from current setting to millimeters.
        /// </para>
        /// </summary>
        /// <param name="value"><para>The value to convert.</para></param>
        /// <returns><para>Same as the value parameter except converted.</para></returns>
        public double ConvertToMM(double value)
        {
            // Exact inverse of ConvertFromMM; every factor here must stay the reciprocal of the
            // one used there, or values will drift on a round trip.
            double retValue = value;

            switch (_measurementSetting)
            {
                case MeasurementSetting.mm100:
                    retValue /= 100;
                    break;
                case MeasurementSetting.um:
                    retValue /= 1000;
                    break;
                case MeasurementSetting.inch:
                    retValue *= 25.4;
                    break;
                case MeasurementSetting.inch100:
                    // 10 hundredths of an inch times 0.254 gives 2.54 mm.
                    retValue *= 0.254;
                    break;
                case MeasurementSetting.mils:
                    retValue *= 0.0254;
                    break;
            }

            return retValue;
        }
        /// <summary>
        /// This method converts from radians to the current setting
        /// </summary>
        /// <param name="value"><para>The value to convert.</para></param>
        /// <returns><para>Same as the value parameter except converted.</para></returns>
        public double ConvertFromRadians(double value)
        {
            // The input is in radians; a radians setting returns it unchanged.
            double retValue = value;
            switch (_angleSetting)
            {
                case AngleSetting.degrees:
                    // 180 divided by pi, so pi/2 radians becomes 90 degrees.
                    retValue *= 57.29577951308232;
                    break;
            }
            return retValue;
        }
        /// <summary>
        /// This method converts from current setting to radians
        /// </summary>
        /// <param name="value"><para>The value to convert.</para></param>
        /// <returns><para>Same as the value parameter except converted.</para></returns>
        public double ConvertToRadians(double value)
        {
            // A radians setting returns the input unchanged.
            double retValue = value;
            switch (_angleSetting)
            {
                case AngleSetting.degrees:
                    // Pi divided by 180, so 90 degrees becomes about 1.5708 radians.
                    retValue *= 0.017453292519943295;
                    break;
            }
            return retValue;
        }
        #endregion
        #region Indexer Methods

        /// <summary>
        /// 	<para>Sets/gets generic property based on property name.</para>
        /// </summary>
        /// <exception cref="NullReferenceException">
        /// <para>Thrown when property with name could not be found.</para>
        /// </exception>
        public object this[string strPropertyName]
        {
            set
            {
                // This is looked up by reflection on the runtime type; an unknown name makes
                // GetProperty return null and the call throws NullReferenceException. Setting
                // CurrentMeasurementSettingString also fails because that property has no setter.
                GetType().GetProperty(strPropertyName).SetValue(this, value, null);
            }
            get
            {
                return GetType().GetProperty(strPropertyName).GetValue(this, null);
            }
        }

        #endregion
    }
}
