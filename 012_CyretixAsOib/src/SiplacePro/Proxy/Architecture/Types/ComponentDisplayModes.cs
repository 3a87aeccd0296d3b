namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types {
    /// <summary>
    /// Defines the new display modes which can be used for showing the white components matching Jet Nozzle and Magazine Calibration.
    /// </summary>
    public enum ComponentDisplayModes {
        /// <summary>
        /// Values are set explicitly; keep them unchanged when adding modes.
        /// </summary>
        Normal              = 0,
        EmphasizePolarized  = 1,
        SolidWhite          = 2,
        SimpleCircles       = 3,
        Precedences         = 4,    // normal component with indicator for precedences
        SemiTransparent     = 5     // SemiTransparent component
    }
}
