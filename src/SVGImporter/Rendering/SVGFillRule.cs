/*
 * Two fill rules: NonZero is 0 and so the default, EvenOdd is 1.
 */
namespace SVGImporter.Rendering
{
    public enum SVGFillRule
    {
		NonZero = 0,
		EvenOdd = 1
    }
}
