/*
 * Three error kinds with fixed integer codes 0 to 2.
 */
namespace SVGImporter.Document 
{
    public enum SVGExceptionType
    {
        WrongType           = 0,
        InvalidValue        = 1,
        MatrixNotInvertable = 2
    }
}
