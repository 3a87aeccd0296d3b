/*
 * Tolerance shape for component shapes: none, rectangular or circular; None is 0.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types
{
    public enum ComponentShapeToleranceOptions
    {
        None,
        Rectangular,
        Circular
    }
}
