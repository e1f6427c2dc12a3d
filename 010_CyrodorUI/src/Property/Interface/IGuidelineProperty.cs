/*
 * Write-only guideline settings: begin, end or percent margin, plus orientation.
 */
namespace Cyrodor.UI.Property.Interface
{
    public interface IGuidelineProperty
    {
        int BeginMargin { set; }
        int EndMargin { set; }
        Orientation Orientation { set; }
        float PercentMargin { set; }
    }
}
