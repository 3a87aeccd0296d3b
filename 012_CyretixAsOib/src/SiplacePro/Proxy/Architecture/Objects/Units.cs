namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
  using System;
  using System.ComponentModel;

  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

  /// <summary>
  /// Units.
  /// <para>Manages measurement and angle preferences.</para>
  /// </summary>
  public class Units : IProperty
  {
    #region AngleSetting

    /// <summary>
    /// AngleSetting enum.
    /// </summary>
    public enum AngleSetting
    {
      /// <summary>
      /// Radians.
      /// </summary>
      radians = 0,

      /// <summary>
      /// Degrees.
      /// </summary>
      degrees = 1
    }

    #endregion

    #region MeasurementSetting

    /// <summary>
    /// Enumeration of allowable measurement settings.
    /// </summary>
    public enum MeasurementSetting
    {
      /// <summary>
      /// Millimeters.
      /// </summary>
      mm = 0,

      /// <summary>
      /// Hundredths of millimeters.
      /// </summary>
      mm100 = 1,

      /// <summary>
      /// Inches.
      /// </summary>
      inch = 2,

      /// <summary>
      /// Hundredths of inches.
      /// </summary>
      inch100 = 3,

      /// <summary>
      /// Mils.
      /// </summary>
      mils = 4,

      /// <summary>
      /// Micrometers.
      /// </summary>
      um = 5
    }

    #endregion

    /// <summary>
    /// Stored values are always millimeters and radians; these settings only pick the display unit,
    /// starting at mm and degrees.
    /// </summary>
    private MeasurementSetting _measurementSetting = MeasurementSetting.mm;
    private AngleSetting _angleSetting = AngleSetting.degrees;

    /// <summary>
    /// Initializes a new instance of the <see cref="Units"/> class.
    /// </summary>
    internal Units()
    {
    }

    /// <summary>
    /// Gets/sets the current measurement setting.
    /// </summary>
    [DefaultValue(MeasurementSetting.mm)]
    public MeasurementSetting CurrentMeasurementSetting
    {
      get
      {
        return _measurementSetting;
      }

      set
      {
        _measurementSetting = value;
      }
    }

    /// <summary>
    /// Gets the current measurement setting string.
    /// </summary>
    public string CurrentMeasurementSettingString
    {
      get
      {
        // Gives the enum member name, for example "inch100", and is not meant as a display label.
        return _measurementSetting.ToString();
      }
    }

    /// <summary>
    /// Gets/sets the current angle setting.
    /// </summary>
    [DefaultValue(AngleSetting.degrees)]
    public AngleSetting CurrentAngleSetting
    {
      get
      {
        return _angleSetting;
      }

      set
      {
        _angleSetting = value;
      }
    }

    /// <summary>
    /// Convert from millimeters to the current measurement setting.
    /// </summary>
    /// <param name="value">Value to convert from.</param>
    /// <returns>Converted value.</returns>
    public double ConvertFromMM(double value)
    {
      // For mm the switch matches no case and the value is returned as is.
      double ret = value;

      switch ( _measurementSetting )
      {
        case MeasurementSetting.mm100:
          ret = ret * 100;
          break;

        case MeasurementSetting.um:
          ret = ret * 1000;
          break;

        case MeasurementSetting.inch:
          // 25.4 mm per inch, so 50.8 mm gives 2 inches.
          ret = ret / 25.4;
          break;

        case MeasurementSetting.inch100:
          // Hundredths of an inch are 0.254 mm each, so 2.54 mm gives 10.
          ret = ret / 0.254;
          break;

        case MeasurementSetting.mils:
          // A mil is 0.0254 mm, so 1 mm gives about 39.37 mils.
          ret = ret / 0.0254;
          break;

        // No conversion for mm, keep default value.
      }

      return ret;
    }

    /// <summary>
    /// Convert from the current measurement setting to millimeters.
    /// </summary>
    /// <param name="value">Value to convert from.</param>
    /// <returns>Converted value.</returns>
    public double ConvertToMM(double value)
    {
      // Each case is the exact inverse of the matching case in ConvertFromMM; change both together
      // or values drift on round trips.
      double ret = value;

      switch ( _measurementSetting )
      {
        case MeasurementSetting.mm100:
          ret = ret / 100;
          break;

        case MeasurementSetting.um:
          ret = ret / 1000;
          break;

        case MeasurementSetting.inch:
          ret = ret * 25.4;
          break;

        case MeasurementSetting.inch100:
          ret = ret * 0.254;
          break;

        case MeasurementSetting.mils:
          ret = ret * 0.0254;
          break;

        // No conversion for mm, keep default value.
      }

      return ret;
    }

    /// <summary>
    /// Convert from radians to the current angle setting.
    /// </summary>
    /// <param name="value">Value to convert from.</param>
    /// <returns>Converted value.</returns>
    public double ConvertFromRadians(double value)
    {
      double ret = value;

      switch ( _angleSetting )
      {
        case AngleSetting.degrees:
          // For example, PI radians gives 180 degrees.
          ret = ret * (180.0 / System.Math.PI);
          break;

        // No conversion for radian, keep default value.
      }

      return ret;
    }

    /// <summary>
    /// Convert from the current angle setting to radians.
    /// </summary>
    /// <param name="value">Value to convert from.</param>
    /// <returns>Converted value.</returns>
    public double ConvertToRadians(double value)
    {
      double ret = value;

      switch ( _angleSetting )
      {
        case AngleSetting.degrees:
          // For example, 90 degrees gives about 1.5708 radians.
          ret = ret * (System.Math.PI / 180);
          break;

        // No conversion for radian, keep default value.
      }

      return ret;
    }

    #region IProperty Members

    /// <summary>
    /// Unit indexer.
    /// </summary>
    /// <value>Object.</value>
    public object this[string strPropertyName]
    {
      get
      {
        // Looks up a public property by name at run time; a name that does not exist makes
        // GetProperty return null, so the call throws NullReferenceException.
        return this.GetType().GetProperty(strPropertyName).GetValue(this, null);
      }

      set
      {
        // Setting an enum property needs a value of the enum type itself; a wrong type makes
        // SetValue throw.
        this.GetType().GetProperty(strPropertyName).SetValue(this, value, null);
      }
    }

    #endregion
  }
}
