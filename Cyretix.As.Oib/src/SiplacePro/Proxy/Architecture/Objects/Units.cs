using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	/// <summary>
	/// Defines how length values are returned and set (SMT property)
	/// </summary>
	public class Units : Interfaces.IProperty
	{
		/// <summary>
		/// Defines angle measurement units
		/// </summary>
		public enum AngleSetting
		{
			/// <summary>
			/// Angle values are returned/set using Radians
			/// </summary>
			radians,
			/// <summary>
			/// Angle values are returned/set using degrees
			/// </summary>
			degrees
		}

		private AngleSetting _angleSetting = AngleSetting.degrees;

		/// <summary>
		/// With no initializer this starts at the first enum member, mm, which matches the
		/// DefaultValue on the property.
		/// </summary>
		private MeasurementSetting _measurementSetting;

		/// <summary>
		/// Defines the length measurement values that could be set
		/// </summary>
		public enum MeasurementSetting
		{
			/// <summary>
			/// Values are returned/set in mm
			/// </summary>
			mm,
			/// <summary>
			/// (1/100)mm's
			/// </summary>
			mm100,
			/// <summary>
			/// values in inch (25.4mm)
			/// </summary>
			inch,
			/// <summary>
			/// (1/100) of an inch (0.254mm)
			/// </summary>
			inch100,
			/// <summary>
			/// (1/1000) of an inch (0.0254mm)
			/// </summary>
			mils,
			/// <summary>
			/// (1/1000)mm's
			/// </summary>
			um
		}

		internal Units()
		{
		}

		/// <summary>
		/// Current measurement units
		/// Initial value reflects global setting. No changes will (need to) occur in SMT DB.
		/// </summary>
		[DefaultValue(MeasurementSetting.mm)]
		public MeasurementSetting CurrentMeasurementSetting
		{
			get
			{
				return this._measurementSetting;
			}
			set
			{
				this._measurementSetting = value;
			}
		}

		/// <summary>
		/// Shortversion of CurrentMeasurementSetting
		/// </summary>
		public string CurrentMeasurementSettingString
		{
			get { return this._measurementSetting.ToString(); }
		}

		/// <summary>
		/// Current angle units
		/// </summary>
		[DefaultValue(AngleSetting.degrees)]
		public AngleSetting CurrentAngleSetting
		{
			get
			{
				return this._angleSetting;
			}
			set
			{
				this._angleSetting = value;
			}
		}

		/// <summary>
		/// Convert the provided value from mm to the current measurement setting.
		/// </summary>
		/// <param name="value">Value to convert</param>
		/// <returns>Converted value</returns>
		public double ConvertFromMM(double value)
		{
			var result = value;

			// mm has no case and passes the value through unchanged; for example 2.54 mm gives 0.1
			// inch, 254 inch100, 100 mils, 254 mm100 or 2540 um.
			switch (this._measurementSetting)
			{
				case MeasurementSetting.inch:
					result = value / 25.4;
					break;

				case MeasurementSetting.inch100:
					result = value / 0.254;
					break;

				case MeasurementSetting.mils:
					result = value / 0.0254;
					break;

				case MeasurementSetting.mm100:
					result = value * 100.0;
					break;

				case MeasurementSetting.um:
					result = value * 1000.0;
					break;
			}

			return result;
		}

		/// <summary>
		/// Convert the provided value from the current measurement setting to mm.
		/// </summary>
		/// <param name="value">Value to convert</param>
		/// <returns>Converted value</returns>
		public double ConvertToMM(double value)
		{
			var result = value;

			// The exact inverse of ConvertFromMM, so a round trip through both keeps the value
			// apart from floating point rounding; 100 mils gives 2.54 mm.
			switch (this._measurementSetting)
			{
				case MeasurementSetting.inch:
					result = value * 25.4;
					break;

				case MeasurementSetting.inch100:
					result = value * 0.254;
					break;

				case MeasurementSetting.mils:
					result = value * 0.0254;
					break;

				case MeasurementSetting.mm100:
					result = value / 100.0;
					break;

				case MeasurementSetting.um:
					result = value / 1000.0;
					break;
			}

			return result;
		}

		/// <summary>
		/// Convert the provided angle value from radians to the current angle setting
		/// </summary>
		/// <param name="value">Value to convert</param>
		/// <returns>Converted value</returns>
		public double ConvertFromRadians(double value)
		{
			var result = value;

			// Only degrees is converted; radians passes through unchanged. For example, pi gives
			// 180.
			switch (this._angleSetting)
			{
				case AngleSetting.degrees:
					result = value * 180.0 / System.Math.PI;
					break;
			}

			return result;
		}

		/// <summary>
		/// Convert the provided value from the current angle setting to radians
		/// </summary>
		/// <param name="value">Value to convert</param>
		/// <returns>Converted value</returns>
		public double ConvertToRadians(double value)
		{
			var result = value;

			// 90 degrees gives pi/2; in the radians setting the value is returned as is.
			switch (this._angleSetting)
			{
				case AngleSetting.degrees:
					result = value * System.Math.PI / 180.0;
					break;
			}

			return result;
		}

		#region IProperty Members

		/// <summary>
		/// Returns or sets the parameter
		/// </summary>
		/// <param name="strPropertyName">Parameter name</param>
		/// <returns>Parameter value</returns>
		public object this[string strPropertyName]
		{
			get
			{
				// Resolves a public property by name through reflection; an unknown name makes
				// GetProperty return null, so the access throws NullReferenceException.
				return this.GetType().GetProperty(strPropertyName).GetValue(this, null);
			}
			set
			{
				// The value must already have the property's type, because SetValue does no
				// conversion and otherwise throws ArgumentException.
				this.GetType().GetProperty(strPropertyName).SetValue(this, value, null);
			}
		}

		#endregion
	}
}
