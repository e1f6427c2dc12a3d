// Stand-in for Android.Text.Layout: where each line starts and ends in the text.
namespace Android.Text
{
    public abstract partial class Layout
    {
        public int GetLineStart(int line)
        {
            int start = 0;
            for (int i = 0; i < line; i++)
                start = GetLineEnd(i);
            return start;
        }

        /// <summary>The paragraph break after a line counts as part of it.</summary>
        public int GetLineEnd(int line)
        {
            string text = Text?.ToString() ?? string.Empty;
            int end = 0;
            for (int i = 0; i <= line; i++)
            {
                end += Lines[i].Length;
                if (end < text.Length && text[end] == '\n')
                    end++;
            }
            return end;
        }
    }
}
