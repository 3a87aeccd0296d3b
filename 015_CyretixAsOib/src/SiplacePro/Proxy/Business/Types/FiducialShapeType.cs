/*
 * Fiducial shape kinds numbered from Circle (1) to VideoModel (12); the values 2, 3 and 5 are not
 * defined.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Types
{
    public enum FiducialShapeType
    {
        Undefined = 0,
        Circle = 1,

        Triangle = 4,

        DoubleRectangle = 6,
        FilledCircle = 7,
        Square = 8,
        FilledSquare = 9,
        FilledRectangle = 10,
        DoubleCross = 11,
        VideoModel = 12 
    }
}
