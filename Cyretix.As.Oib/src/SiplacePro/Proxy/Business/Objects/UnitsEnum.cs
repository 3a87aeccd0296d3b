namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Length units. Example: 125.67712 mil * 0.0254 = 3.191738 mm, which is entered as 3.191 mm,
    /// cut to three fractional digits and not rounded to more.
    /// </summary>
    public enum UnitsEnum
	{
        /// <summary>
        /// 1 Inch
        /// 1 inch = 1000 mil = 25.4 mm
        /// 
        /// For values in mil use the conversion:
        /// point value in mil * 25.4 / 1000 = point value in mm
        /// view position value in mil * 25.4 / 1000 = view position value in mm
        /// Attention: Theoretically these parameters can have a value with three fractional digits. No other rounding is allowed 
        /// (e.g. the point value 125.67712 * 25.4 / 1000 should be entered as point value 3.191 mm 
        /// and not as point value 3.191738 which is a rounding to five fractional digits).
        /// </summary>
		Inch,
        /// <summary>
        /// 1 Mil
        /// 1 mil = 0.001 inch = 0.0254 mm
        /// 
        /// For values in mil use the conversion:
        /// point value in mil * 0.0254 = point value in mm
        /// view position value in mil * 0.0254 = view position value in mm
        /// Attention: Theoretically these parameters can have a value with three fractional digits. No other rounding is allowed 
        /// (e.g. the point value 125.67712 * 0.0254 should be entered as point value 3.191 mm 
        /// and not as point value 3.191738 which is a rounding to five fractional digits).
        /// </summary>
        Mil,
        /// <summary>
        /// 1 Millimeter
        /// 1 mm = 1000 um
        /// </summary>
        MM
	};
}
