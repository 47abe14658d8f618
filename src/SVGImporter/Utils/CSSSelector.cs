/*
 * Four selector kinds; None is 0 and therefore the default.
 */
namespace SVGImporter.Utils
{
    public enum CSSSelector {
        None    = 0,
        Element = 1,
        Id      = 2,
        Class   = 3        
    }
}
