/*
 * Three path-closing choices; ALWAYS is 0 and therefore the default.
 */
namespace SVGImporter.Utils
{
    public enum ClosePathRule {
        ALWAYS = 0,
        NEVER = 1,
        AUTO = 2
    }
}
