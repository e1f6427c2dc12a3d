/*
 * Makes a plain View that draws a list of ShapeLayer items in the order they were added,
 * converting each one's path and paint to native objects on every draw.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Widget
{
    public class ShapeView : View
    {
        List<ShapeLayer> shapes = new List<ShapeLayer>();
        
        public ShapeView(Context context) : base(context)
        {
        }

        /// <summary>
        /// Adding or clearing shapes does not call Invalidate, so callers must request a redraw to
        /// see the change.
        /// </summary>
        public void AddShape(ShapeLayer shape)
        {
            shapes.Add(shape);
        }

        public void ClearShapes()
        {
            shapes.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                shapes?.Clear();
                shapes = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            foreach (var shape in shapes)
            {
                // A new native Path is built for each shape in every draw and disposed right after
                // it is drawn.
                Android.Graphics.Path path = new Android.Graphics.Path(shape.Path.ToNative());
                canvas.DrawPath(path, shape.Paint.ToNative());
                path.Dispose();
            }
        }
    }
}
