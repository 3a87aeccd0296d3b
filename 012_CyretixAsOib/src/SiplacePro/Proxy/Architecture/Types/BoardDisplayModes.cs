namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types {
    /// <summary>
    /// Defines the new board display modes which can be used for showing the board in Jet Nozzle and Magazine Calibration.
    /// </summary>
    public enum BoardDisplayModes{
        /// <summary>
        /// Values are set explicitly; keep them unchanged if they are stored or exchanged.
        /// </summary>
        Normal                      = 0,
        SolidBlack                  = 1,
        Transparent                 = 2,    // board has no colored backgound
        /// <summary>
        /// The Precedences values run from 3 to 6.
        /// </summary>
        Precedences                 = 3,
        PrecedencesAll              = 4,
        PrecedencesAdd              = 5,
        PrecedencesFinish           = 6,
        SupportPins2D               = 7,    // board with no colored background, but visible maybe added support pins
        SupportPins2DRecipe         = 8    // board with no colored background, but visible all support pins used in the recipe
    }
}
