namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Texts of the Documentation attributes that name their text by key rather than write it out.
    /// </summary>
    internal static class Documentation
    {
        internal const string _Cyretix_As_Oib_SiplacePro_Proxy_Business_Objects_XYTheta_Prop_X = "X coordinate in [mm].";
        internal const string _Cyretix_As_Oib_SiplacePro_Proxy_Business_Objects_XYTheta_Prop_Y = "Y coordinate in [mm].";
        internal const string _Cyretix_As_Oib_SiplacePro_Proxy_Business_Objects_XYTheta_Prop_Theta = "Angle in [rad].";
    }
}
