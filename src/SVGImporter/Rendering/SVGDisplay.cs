/*
 * Eighteen display modes pinned to the values 0 to 17.
 */
namespace SVGImporter.Rendering
{
    public enum SVGDisplay
    {
        Inline          = 0,
        Block           = 1,
        Flex            = 2,
        InlineBlock     = 3,
        InlineFlex      = 4,
        InlineTable     = 5,
        ListItem        = 6,
        RunIn           = 7,
        Table           = 8,
        TableCaption    = 9,
        TableColumnGroup = 10,
        TableHeaderGroup = 11,
        TableFooterGroup = 12,
        TableRowGroup    = 13,
        TableCell        = 14,
        TableColumn      = 15,
        TableRow         = 16,
        /// <summary>
        /// None is last at 17, so the enum's default value 0 is Inline, not None.
        /// </summary>
        None             = 17
    }
}
