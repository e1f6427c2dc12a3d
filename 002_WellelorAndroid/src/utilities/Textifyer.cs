using System;
using Android.Graphics;
using Android.Widget;

namespace Wellelor.Android.utilities;

/// <summary>
/// Splits Text into a primary line and an optional secondary line. Leading words move onto the
/// secondary line, so that line holds the start of the text and the primary line holds the end.
/// </summary>
public class Textifyer
{
    public int PrimaryAddedWidth { get; set; }

    public TextView PrimaryLine { get; set; }
    public int PrimaryLineMaxWidth { get; set; }
    public int SecondaryAddedWidth { get; set; }
    public TextView SecondaryLine { get; set; }

    public bool SecondaryLineDisabled { get; set; }

    public int SecondaryLineMaxWidth { get; set; }

    public string Text { get; set; }

    /// <summary>
    /// Measures each visible line with its max width as an AtMost bound, so it can wrap or shrink
    /// within that limit. An empty part hides its view with Gone.
    /// </summary>
    public void ApplyResult(TextifyerResult result)
    {
        if (!String.IsNullOrEmpty(result.PrimaryText))
        {
            PrimaryLine.Visibility = global::Android.Views.ViewStates.Visible;
            PrimaryLine.Text = result.PrimaryText;
            PrimaryLine.RequestLayout();
            PrimaryLine.Measure(global::Android.Views.View.MeasureSpec.MakeMeasureSpec(PrimaryLineMaxWidth, global::Android.Views.MeasureSpecMode.AtMost), global::Android.Views.View.MeasureSpec.MakeMeasureSpec(0, global::Android.Views.MeasureSpecMode.Unspecified));
        }
        else
        {
            PrimaryLine.Visibility = global::Android.Views.ViewStates.Gone;
        }

        if (!String.IsNullOrEmpty(result.SecondaryText))
        {
            SecondaryLine.Visibility = global::Android.Views.ViewStates.Visible;
            SecondaryLine.Text = result.SecondaryText;
            SecondaryLine.RequestLayout();
            SecondaryLine.Measure(global::Android.Views.View.MeasureSpec.MakeMeasureSpec(SecondaryLineMaxWidth, global::Android.Views.MeasureSpecMode.AtMost), global::Android.Views.View.MeasureSpec.MakeMeasureSpec(0, global::Android.Views.MeasureSpecMode.Unspecified));
        }
        else
        {
            SecondaryLine.Visibility = global::Android.Views.ViewStates.Gone;
        }
    }

    /// <summary>
    /// The outer loop moves leading words to the secondary line while the primary text is too wide,
    /// stopping when the secondary line would overflow. After that, the inner loop keeps moving
    /// words while doing so balances the two widths. A single word that never fits is left on the
    /// primary line, overflowing.
    /// </summary>
    public TextifyerResult Textify()
    {
        Paint paint = null;
        Paint paint2 = null;
        string text = Text ?? String.Empty;
        string secondaryText = String.Empty;
        int primaryTextWidth;
        int secondaryTextWidth = 0;
        while (true)
        {
            primaryTextWidth = ComputeTextWidth(ref paint, PrimaryLine, text);
            // IF THE SECONDARY LINE IS DISABLED 
            if (SecondaryLineDisabled)
            {
                // IT'S DONE
                break;
            }
            // IF THE CURRENT TEXT FITS
            if (primaryTextWidth <= PrimaryLineMaxWidth)
            {
                // IF THERE IS NO SECOND LINE TEXT THEN WE'RE DONE
                if (secondaryText.Length == 0) break;
                // ELSE MOVE WORDS FROM FIRST LINE TO SECOND LINE
                while (true)
                {
                    // IT'S DONE IF THE REST OF CURRENT TEXT IN FIRST LINE HAS A SINGLE WORD
                    int i = text.IndexOf(' ');
                    // Stops at the last word, so the primary line never becomes empty.
                    if (i < 0) break;
                    // LET'S COMPUTE SECOND LINE WITH NEXT WORD ADDED FROM 
                    // FIRST LINE
                    var temp = secondaryText;
                    if (temp.Length != 0) temp += " ";
                    temp += text.Substring(0, i);
                    // LET'S COMPUTE SECOND LINE TEXT WIDTH
                    int newSecondaryTextWidth = ComputeTextWidth(ref paint2, SecondaryLine, temp);
                    // IF THE COMPUTED SECOND LINE TEXT WIDTH EXCEED MAX WIDTH WE CAN'T MOVE A
                    // WORD FROM FIRST LINE TO SECOND LINE
                    if (newSecondaryTextWidth > SecondaryLineMaxWidth) break;
                    // LET'S COMPUTE THE TEXT REMAINDER WITHIN TEXT
                    string temp2 = text.Substring(i + 1);
                    // LET'S COMPUTE THE PRIMARY TEXT WIDTH FOR TEXT REMAINDER
                    int p2 = ComputeTextWidth(ref paint, PrimaryLine, temp2);
                    
                    // IF THE SECOND LINE FINAL TEXT WIDTH EXCEED FIRST LINE WIDTH
                    if (newSecondaryTextWidth +
                        SecondaryAddedWidth > p2 + PrimaryAddedWidth)
                    {
                        // IT'S DONE IF MOVING THE WORD DOESN'T BRING BOTH LINE
                        // WIDTHS CLOSER TO EACH OTHER
                        int pi1 = Math.Abs(primaryTextWidth - secondaryTextWidth);
                        int pi2 = Math.Abs(p2 - newSecondaryTextWidth);
                        if (pi2 >= pi1) break;

                        // LET'S MOVE ONE WORD TO SECOND LINE
                        secondaryText = temp;
                        secondaryTextWidth = newSecondaryTextWidth;
                        text = temp2;
                        primaryTextWidth = p2;
                        break;
                    }

                    // LET'S MOVE ONE WORD TO SECOND LINE
                    secondaryText = temp;
                    secondaryTextWidth = newSecondaryTextWidth;
                    text = temp2;
                    primaryTextWidth = p2;
                }

                // Whether or not balancing moved any words, the text now fits, so the outer loop
                // ends.
                break;
            }
            // PRIMARY TEXT DOESN'T FIT ON PRIMARY LINE, MOVE ONE WORD TO SECONDARY LINE
            // IT'S DONE IF THE REST OF TEXT CONTAINS NO WORD
            int i2 = text.IndexOf(' ');
            // A single remaining word that is still too wide stays on the primary line, and the
            // reported width exceeds the max.
            if (i2 < 0) break;
            
            // LET'S PUT THE FIRST WORD AT THE END OF SECONDARY TEXT
            var temp3 = secondaryText;
            if (temp3.Length != 0) temp3 += " ";
            temp3 += text.Substring(0, i2);
            // LET'S COMPUTE THE SECONDARY TEXT WIDTH
            int newSecondaryTextWidth2 = ComputeTextWidth(ref paint2, SecondaryLine, temp3);
            // IT'S DONE IF THE SECONDARY TEXT WIDTH EXCEED MAX WIDTH
            if (newSecondaryTextWidth2 > SecondaryLineMaxWidth) break;
            // WE'RE GOOD, LETS'S RECORD THIS
            secondaryText = temp3;
            secondaryTextWidth = newSecondaryTextWidth2;
                    
            // AND LET'S REMOVE THE FIRST WORD FROM THE TEXT
            text = text.Substring(i2 + 1);
        }
        // DISPOSE ANDROID OBJECTS
        paint?.Dispose();
        paint2?.Dispose();

        return new TextifyerResult
        {
            PrimaryText = text, PrimaryTextWidth = primaryTextWidth, SecondaryText = secondaryText,
            SecondaryTextWidth = secondaryTextWidth
        };
    }

    /// <summary>
    /// Measures with the TextView's own Paint, so the font and size match what is drawn. The paint
    /// argument is never assigned, so the Dispose calls in Textify act on null. Widths are rounded
    /// up, so a width of 99.2 counts as 100.
    /// </summary>
    private static int ComputeTextWidth(ref Paint paint, TextView textView, string text)
    {
        return (int) Math.Ceiling(textView.Paint.MeasureText(text));
    }
}
