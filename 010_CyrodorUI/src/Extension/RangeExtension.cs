/*
 * Cuts one or more ranges out of a range and returns the pieces that remain, in order.
 */
using System.Collections.Generic;
using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Extension
{
    public static class RangeExtension
    {
        public static List<Range> SplitByRemoving(this Range range, Range rangeToRemove)
        {
            Range original = range;
            return original.SplitByRemoving(new List<Range> { rangeToRemove });
        }

        public static List<Range> SplitByRemoving(this Range range, List<Range> rangeListToRemove)
        {
            // Sorts the caller's list in place. The walk below expects removals ordered from left
            // to right, and after each one it keeps only the part of working that lies to the
            // right.
            rangeListToRemove.Sort();

            List<Range> output = new List<Range>();
            Range working = range;

            foreach (Range rangeToRemove in rangeListToRemove)
            {
                if (working.Start <= rangeToRemove.End && working.End >= rangeToRemove.Start)
                {
                    if (working.Start >= rangeToRemove.Start)
                    {
                        if (working.End <= rangeToRemove.End)
                        {
                            working = Range.Empty;
                            // Once working is emptied, the remaining removals are skipped.
                            break;
                        }
                        else
                        {
                            // The removal covers working's left edge, so working keeps the part
                            // from the removal's end, shortened by the overlap.
                            working = new Range(rangeToRemove.End, working.Count - (rangeToRemove.End - working.Start));
                        }
                    }
                    else
                    {
                        // Example: with working starting at 0 and ending at 10 and a removal from
                        // 2 to 4, this outputs start 0 length 2, and working becomes start 4
                        // length 6.
                        output.Add(
                            new Range(working.Start, rangeToRemove.Start - working.Start));
                        if (working.End > rangeToRemove.End)
                        {
                            working = new Range(rangeToRemove.End, working.End - rangeToRemove.End);
                        }
                        else
                        {
                            working = Range.Empty;
                            break;
                        }
                    }
                }
            }

            if (!working.Equals(Range.Empty))
            {
                output.Add(working);
            }

            return output;
        }
    }
}
