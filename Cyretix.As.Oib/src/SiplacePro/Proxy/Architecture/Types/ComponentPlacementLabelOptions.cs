/*
 * Which text labels a placement: none, reference designator, component identity or shape identity.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types
{
    public enum ComponentPlacementLabelOptions
    {
        None,
        ReferenceDesignator,
        ComponentIdentity,
        ComponentShapeIdentity
    }
}
