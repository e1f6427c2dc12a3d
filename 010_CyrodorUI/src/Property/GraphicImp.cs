/*
 * Styles a view through an ElementDrawable created with this object. Colors, border width and
 * gradient pass straight to the drawable, and OnElementSet installs it as the view's background.
 * Corner rounding is stored here and applied either to a ShapeableImageView's shape appearance or,
 * for any other view, to the drawable. Since the values can be set before the view exists,
 * OnElementSet applies the stored corners once it does.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Google.Android.Material.ImageView;
using Google.Android.Material.Shape;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Utils;
using Color = Android.Graphics.Color;

namespace Cyrodor.UI.Property
{
    public class GraphicImp : DisposablePropertyImp<View>, IGraphicPropertyImp
    {
        #region Constructor
        public GraphicImp() : base() { }
        #endregion

        #region IGraphicPropertyImp
        public Cyrodor.UI.Graphic.Color BackgroundColor
        {
            get { return drawable.BackgroundColor; }
            set { drawable.BackgroundColor = value; }
        }

        public Cyrodor.UI.Graphic.Color BorderColor
        {
            get { return drawable.BorderColor; }
            set { drawable.BorderColor = value; }
        }

        public int BorderWidth
        {
            get { return drawable.BorderWidth; }
            set { drawable.BorderWidth = value; }
        }

        private float cornerRadius = 0f;
        public float CornerRadius
        {
            get => cornerRadius;
            set
            {
                // Reapplies only when some corner is selected. A radius of 0 with corners selected
                // still reaches ApplyCornerRadius, which then squares them.
                if (cornerRadius != value)
                {
                    cornerRadius = value;
                    if (CornersWithRadius != Corners.None)
                    {
                        ApplyCornerRadius();
                    }
                }
            }
        }

        private Corners cornersWithRadius;
        public Corners CornersWithRadius
        {
            get => cornersWithRadius;
            set
            {
                // Reapplies only when a radius is set. Setting None with a positive radius reaches
                // ApplyCornerRadius and squares the corners.
                if (cornersWithRadius != value)
                {
                    cornersWithRadius = value;
                    if (CornerRadius > 0f)
                    {
                        ApplyCornerRadius();
                    }
                }
            }
        }

        public GradientInfo GradientInfo
        {
            get { return drawable.GradientInfo; }
            set { drawable.GradientInfo = value; }
        }
        #endregion        

        #region Protected Methods
        /// <summary>
        /// Releases the background drawable associated with this object.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                drawable?.Dispose();
                drawable = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Called after the native element is set
        /// </summary>
        protected override void OnElementSet()
        {
            base.OnElementSet();
            SetDrawable();
            if (CornerRadius > 0f && CornersWithRadius != Corners.None)
            {
                ApplyCornerRadius();
            }
        }

        #region Private Methods

        /// <summary>
        /// Created with the object so the graphic properties can be set before any view is
        /// attached.
        /// </summary>
        private Cyrodor.UI.Widget.ElementDrawable drawable = new Cyrodor.UI.Widget.ElementDrawable();

        /// <summary>
        /// For a ShapeableImageView the shape model is rebuilt from the current one: each selected
        /// corner gets the radius in pixels and the rest get 0, so TopLeft|TopRight with radius 8
        /// rounds only the top two. With no radius or no corners, all four corners are set to 0.
        /// Any other view hands both values to the drawable.
        /// </summary>
        private void ApplyCornerRadius()
        {
            var imageView = NativeView as ShapeableImageView;
            if (imageView != null)
            {
                if (CornerRadius > 0f && CornersWithRadius != Corners.None)
                {
                    var cornerSize = AndroidUtils.ConvertDpToPixels(CornerRadius);
                    var shapeAppearance = imageView.ShapeAppearanceModel
                                        .ToBuilder()
                                        .SetTopLeftCornerSize(CornersWithRadius.HasFlag(Corners.TopLeft) ? cornerSize : 0f)
                                        .SetTopRightCornerSize(CornersWithRadius.HasFlag(Corners.TopRight) ? cornerSize : 0f)
                                        .SetBottomRightCornerSize(CornersWithRadius.HasFlag(Corners.BottomRight) ? cornerSize : 0f)
                                        .SetBottomLeftCornerSize(CornersWithRadius.HasFlag(Corners.BottomLeft) ? cornerSize : 0f)
                                        .Build();
                    imageView.ShapeAppearanceModel = shapeAppearance;
                }
                else
                {
                    imageView.ShapeAppearanceModel = imageView.ShapeAppearanceModel.WithCornerSize(0.0f);
                }
            }
            else
            {
                drawable.CornersWithRadius = CornersWithRadius;
                drawable.CornerRadius = CornerRadius;
            }
        }

        private void SetDrawable()
        {
            // Without a native view there is nothing to attach the background to, so this does
            // nothing.
            if(NativeView != null)
            {
                NativeView.Background = drawable;
            }
        }
        #endregion
    }
}
