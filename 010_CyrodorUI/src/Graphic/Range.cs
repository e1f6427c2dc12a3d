/*
 * Value type for a character span, compared and hashed by Start and Count together.
 */
using System;

namespace Cyrodor.UI.Graphic
{
    /// <summary>
    /// Count characters from Start; End is one past the last. Ordered by Start, then Count.
    /// </summary>
    public struct Range : IEquatable<Range>, IComparable<Range>
    {
        public static readonly Range Empty = new Range(0, 0);

        public Range(int start, int count)
        {
            Start = start;
            Count = count;
        }

        public int Start { get; }
        public int Count { get; }
        /// <summary>
        /// Range(3, 4) covers positions 3 to 6, so End is 7.
        /// </summary>
        public int End => Start + Count;

        public bool Equals(Range other) => Start == other.Start && Count == other.Count;
        public override bool Equals(object obj) => obj is Range other && Equals(other);
        public override int GetHashCode() => HashCode.Combine(Start, Count);

        public int CompareTo(Range other)
        {
            var byStart = Start.CompareTo(other.Start);
            // Start decides first: (2, 5) sorts before (3, 1), and (3, 1) sorts before (3, 4).
            return byStart != 0 ? byStart : Count.CompareTo(other.Count);
        }
    }
}
