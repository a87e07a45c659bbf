/*
 * Declares sets of names as enums. CxEnum nests one enum per kind of name: RName for elements, and
 * the ones ending in A for the attributes of one element kind. VerticalPosition,
 * HorizontalPosition and CellBorderStyle sit outside it. No member sets an explicit value, so each
 * number is its position in the list: moving a member changes the int stored or compared for it,
 * and renaming one changes the text its ToString gives.
 */
namespace CxModel
{
    /// <summary>
    /// Names written into the XML report definition: each member's name becomes an element or
    /// attribute name.
    /// </summary>
    public class CxEnum
    {
        public enum RName
        {
            Report,
            Dictionary,
            ReportPage,
            Cell,
            DataBand,
            FormatJson,
            PrintOn,
        }

        public enum ColumnA
        {
            Name,
            DataType,
        }

        /// <summary>
        /// jAggregate comes first, so this one enum gives both the element's own name and its
        /// attribute names; PrintOn appears here and in RName too.
        /// </summary>
        public enum jAggregateA
        {
            jAggregate,
            Expression,
            Evaluator,
            EvaluateCondition,
            PrintOn,
        }

        /// <summary>
        /// Besides page settings such as Landscape and the paper size, this enum holds names of
        /// fonts, alignment, border lines, pictures and hyperlinks, each spelled exactly as the
        /// member.
        /// </summary>
        public enum ReportPageA
        {
            Name,
            ChinseName,
            Landscape,
            PaperWidth,
            PaperHeight,
            RawPaperSize,
            Watermark_Font,
            Text,
            Font,
            HorzAlign,
            VertAlign,
            HideZeros,
            BorderPositions,
            LeftlineStyle,
            RightlineStyle,
            ToplineStyle,
            BottomlineStyle,
            NoLeftline,
            NoRightline,
            NoToplineStyle,
            NoBottomlineStyle,
            AutoFillTotalPages,
            CellData,
            Pictrue,
            OriginalImageSize,
            HyperlinkValue,
            HyperlinkKind,
            DocumentUrl,
        }

        public enum ReportTitleBandA
        {
            Name,
            Top,
            Width,
            Height,
            Text,
            CanBreak,
            CanGrow,
            CanShrink,
            CrossPage,
            StartNewPage,
            WhenNoData,
            RepeatHeader,
            SourceName,
            Filter,
            Visible,
        }

        /// <summary>
        /// The members are Chinese identifiers, which C# accepts, so ToString gives the Chinese
        /// label itself; the example program writes 报表标题, the first member's text, as the label of
        /// its title row.
        /// </summary>
        public enum ZoneName
        {
            报表标题,
            顶端,
            页首,
            关联表,
            表头围,
            报表参数,
            报表头_组,
            计算列,
            报表页脚,
            填充空行,
            图标,
            thead,
            footband,
        }

        public enum InfoTitleA
        {
            Left,
            CanGrow,
            Action,
        }

        /// <summary>
        /// The names carry an underscore, unlike HorizontalPosition's LeftAlign and CenterAlign, so
        /// the two enums give different strings for the same alignment.
        /// </summary>
        public enum HorizontalA
        {
            Left_Align,
            Center_Align,
            Right_Align,
            Top_Align,
            Bottom_Align,
        }

        public enum ReportInfoA
        {
            Info,
            Padding,
        }
    }

    /// <summary>
    /// TopAlign is 0, so a field of this type that was never set reads as TopAlign.
    /// </summary>
    public enum VerticalPosition
    {
        TopAlign,
        MiddleAlign,
        BottonSAlign,
    }

    public enum HorizontalPosition
    {
        LeftAlign,
        CenterAlign,
        RightAlign,
    }

    /// <summary>
    /// The names are lower case, and none is 0, so an unset border style reads as none.
    /// </summary>
    public enum CellBorderStyle
    {
        none,
        style_single,
        style_thin,
    }
}
