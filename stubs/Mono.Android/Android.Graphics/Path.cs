// Stand-in for Android.Graphics.Path: the figures added to it, as a list of operations.
using System.Collections.Generic;

namespace Android.Graphics
{
    public partial class Path : Java.Lang.Object
    {
        public Path() { }
        public Path(Path src) { Operations.AddRange(src.Operations); }

        public List<string> Operations { get; } = new List<string>();

        public void MoveTo(float x, float y) => Operations.Add($"M{x},{y}");
        public void LineTo(float x, float y) => Operations.Add($"L{x},{y}");
        public void Close() => Operations.Add("Z");
        public void Reset() => Operations.Clear();
        public void Transform(Matrix matrix) => Operations.Add("T");
    }
}
