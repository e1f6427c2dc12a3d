/*
 * Carries the two lines produced by Textifyer.Textify and their measured pixel widths.
 */
namespace Wellelor.Android.utilities;

public class TextifyerResult
{
    public string PrimaryText { get; set; }
    public int PrimaryTextWidth { get; set; }
    public string SecondaryText { get; set; }
    public int SecondaryTextWidth { get; set; }
}
