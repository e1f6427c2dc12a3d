/*
 * Builds a StateListDrawable from one GradientDrawable per ControlElementState and styles those
 * drawables together. Most setters store their value and push it to every state's drawable, while
 * SetBackgroundColorForState and GetDrawableForState reach a single one. Only Normal and Pressed
 * are registered as states; any other enum value gets a drawable in the dictionary that the state
 * list never shows. Stored field values reach the drawables only when a setter runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics.Drawables;
using Android.Util;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Widget
{
    public class ElementDrawable : StateListDrawable
    {
        /// <summary>
        /// Filled once in the constructor with an entry for every enum value, so a lookup by any
        /// defined state finds one.
        /// </summary>
        private readonly Dictionary<ControlElementState, GradientDrawable> drawableDictionnary = new Dictionary<ControlElementState, GradientDrawable>();
        private Color backgroundColor = Color.TRANSPARENT;

        private Color borderColor = Color.BLACK;
        private int borderWidth;
        private float cornerRadius;

        private Corners cornersWithRadius;
        private GradientInfo gradientInfo;

        public ElementDrawable()
        {
            PopulateStateListDrawable();
        }

        public Color BackgroundColor
        {
            get => backgroundColor;
            set
            {
                backgroundColor = value;
                foreach (var stateDrawable in drawableDictionnary)
                {
                    stateDrawable.Value.SetColor(backgroundColor.ToNative());
                }
            }
        }

        /// <summary>
        /// Gets or sets the color of the border.
        /// </summary>
        /// <value>The color of the border.</value>
        public Color BorderColor
        {
            get => borderColor;

            set
            {
                borderColor = value;

                foreach (var stateDrawable in drawableDictionnary)
                {
                    // Stroke width and color are set together, so both BorderColor and BorderWidth
                    // send both values. The dp width is converted to pixels and rounded with
                    // Math.Round, which rounds midpoints to the even number.
                    stateDrawable.Value.SetStroke((int)Math.Round(AndroidUtils.ConvertDpToPixels(borderWidth)), borderColor.ToNative());
                }
            }
        }

        public int BorderWidth
        {
            get => borderWidth;

            set
            {
                borderWidth = value;

                foreach (var stateDrawable in drawableDictionnary)
                {
                    stateDrawable.Value.SetStroke((int)Math.Round(AndroidUtils.ConvertDpToPixels(borderWidth)), borderColor.ToNative());
                }
            }
        }

        public float CornerRadius
        {
            get => cornerRadius;
            set
            {
                // Radii are applied once both a positive radius and some corners are set. Each
                // setter checks the other, so the order in which they are set does not matter.
                if (cornerRadius == value)
                {
                    return;
                }

                cornerRadius = value;
                if (CornersWithRadius != 0)
                {
                    ApplyCornerRadius();
                }
            }
        }

        public Corners CornersWithRadius
        {
            get => cornersWithRadius;
            set
            {
                if (cornersWithRadius == value)
                {
                    return;
                }

                cornersWithRadius = value;
                if (CornerRadius > 0.0)
                {
                    ApplyCornerRadius();
                }
            }
        }

        public GradientInfo GradientInfo
        {
            get => gradientInfo;
            set
            {
                gradientInfo = value;

                // A null value leaves the drawables as they are.
                if (gradientInfo != null)
                {
                    foreach (var drawableForState in drawableDictionnary)
                    {
                        var gd = drawableForState.Value;
                        // Orientations other than these four leave each drawable's orientation
                        // unchanged.
                        switch (gradientInfo.Orientation)
                        {
                            case GradientOrientation.TopBottom:
                                gd.SetOrientation(GradientDrawable.Orientation.TopBottom);
                                break;
                            case GradientOrientation.LeftRight:
                                gd.SetOrientation(GradientDrawable.Orientation.LeftRight);
                                break;
                            case GradientOrientation.TopLeftBottomRight:
                                gd.SetOrientation(GradientDrawable.Orientation.TlBr);
                                break;
                            case GradientOrientation.BottomLeftTopRight:
                                gd.SetOrientation(GradientDrawable.Orientation.BlTr);
                                break;
                        }

                        var colors = new int[gradientInfo.ColorList.Count];
                        for (var i = 0; i < gradientInfo.ColorList.Count; i++)
                        {
                            var tintColor = gradientInfo.ColorList[i];
                            colors[i] = tintColor.ToNative();
                        }

                        gd.SetColors(colors);
                    }
                }
            }
        }

        public GradientDrawable GetDrawableForState(ControlElementState state)
        {
            // Throws KeyNotFoundException for a value that is not a defined enum member.
            return drawableDictionnary[state];
        }

        public void SetBackgroundColorForState(Color aBackgroundColor, ControlElementState state)
        {
            GetDrawableForState(state).SetColor(aBackgroundColor.ToNative());
        }

        private void ApplyCornerRadius()
        {
            var cornerRadiusConverted = AndroidUtils.ConvertDpToPixels(CornerRadius);
            // GradientDrawable reads eight values as x and y radius pairs for the top-left,
            // top-right, bottom-right and bottom-left corners. A corner without its flag gets 0
            // for both values, and every drawable shares this one array.
            var radii = new[]
            {
                CornersWithRadius.HasFlag(Corners.TopLeft) ? cornerRadiusConverted : 0f,
                CornersWithRadius.HasFlag(Corners.TopLeft) ? cornerRadiusConverted : 0f,
                CornersWithRadius.HasFlag(Corners.TopRight) ? cornerRadiusConverted : 0f,
                CornersWithRadius.HasFlag(Corners.TopRight) ? cornerRadiusConverted : 0f,
                CornersWithRadius.HasFlag(Corners.BottomRight) ? cornerRadiusConverted : 0f,
                CornersWithRadius.HasFlag(Corners.BottomRight) ? cornerRadiusConverted : 0f,
                CornersWithRadius.HasFlag(Corners.BottomLeft) ? cornerRadiusConverted : 0f,
                CornersWithRadius.HasFlag(Corners.BottomLeft) ? cornerRadiusConverted : 0f,
            };

            foreach (var item in drawableDictionnary)
            {
                item.Value.SetCornerRadii(radii);
            }
        }

        private void PopulateStateListDrawable()
        {
            var list = Enum.GetValues(typeof(ControlElementState)).Cast<ControlElementState>()
                .ToList();
            // A state list uses the first entry that matches, and the wildcard matches every
            // state. The Pressed entry must therefore be added before Normal for pressing to show,
            // which is why the enum order is reversed before adding.
            list.Reverse();

            foreach (var state in list)
            {
                var shapeDrawableForState = new GradientDrawable();
                drawableDictionnary.Add(state, shapeDrawableForState);

                switch (state)
                {
                    case ControlElementState.Normal:
                        AddState(StateSet.WildCard.ToArray(), shapeDrawableForState);
                        break;
                    case ControlElementState.Pressed:
                        AddState(new[] { Android.Resource.Attribute.StatePressed }, shapeDrawableForState);
                        break;
                }
            }
        }
    }
}
