/*
 * Makes a TextView that can hand measuring and drawing to a CustomEllipsisHelper. When the helper
 * is active and returns a size, that size becomes the measured size. When the helper holds a
 * TextLayout, OnDraw paints that layout instead of the normal text. A text change is detected by
 * comparing characters; it requests a new layout when a custom layout exists and raises
 * TextChangedAction. LineBreakPosition and AttributedText are stored in the helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cyrodor.UI.Widget.Style;

namespace Cyrodor.UI.Widget
{
    public class SCTextView : TextView
    {
        private CustomEllipsisHelper ellipsisHelper;

        /// <summary>
        /// Every constructor creates the helper, so other members can use it without null checks
        /// until the view is disposed.
        /// </summary>
        public SCTextView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            ellipsisHelper = new(this);
        }

        public SCTextView(Android.Content.Context context) : base(context)
        {
            ellipsisHelper = new(this);
        }

        public SCTextView(Android.Content.Context context, IAttributeSet attrs) : base(context, attrs)
        {
            ellipsisHelper = new(this);
        }

        public SCTextView(Android.Content.Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            ellipsisHelper = new(this);
        }

        public SCTextView(Android.Content.Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            ellipsisHelper = new(this);
        }

        public override int MaxLines => base.MaxLines;
        
        /// <summary>
        /// Sets the position after which the removal of extra lines begins. -1 for no further removal.
        /// </summary>
        public int LineBreakPosition
        {
            get => ellipsisHelper.LineBreakPosition;
            set
            {
                ellipsisHelper.LineBreakPosition = value;
                // A value of -1 requests no layout, and neither does any value while the helper
                // has no TextLayout.
                if (value != -1 && ellipsisHelper.TextLayout != null)
                {
                    RequestLayout();
                }
            }
        }

        /// <summary>
        /// Gets or sets the action performed after the text changed.
        /// </summary>
        public Action TextChangedAction { get; set; }
        
        public override void SetText(Java.Lang.ICharSequence text, BufferType type)
        {
            // The old text is read before base.SetText, so the old and new contents can be
            // compared character by character.
            string textString = Text;
            IEnumerable<char> newTextString = text;
            
            // A null new text counts as empty, so clearing text that is already empty, or setting
            // the same string again, leaves textChanged false.
            bool textChanged = !textString.SequenceEqual(newTextString ?? Enumerable.Empty<char>());
            
            base.SetText(text, type);
            
            if (textChanged)
            {
                // A new layout pass is requested only when the helper draws its own TextLayout, so
                // the helper measures the new text again.
                if (ellipsisHelper.TextLayout != null)
                {
                    RequestLayout();
                }
                TextChangedAction?.Invoke();
            }
        }

        internal AttributedText AttributedText
        {
            get
            {
                return ellipsisHelper.AttributedText;
            }
            set
            {
                ellipsisHelper.AttributedText = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                TextChangedAction = null;
                // The null-conditional covers a second Dispose call after the helper has already
                // been released.
                ellipsisHelper?.Dispose();
                ellipsisHelper = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnDraw(Canvas canvas)
        {
            if (ellipsisHelper.TextLayout != null)
            {
                canvas.Save();
                // Translating by the compound padding and the scroll offsets puts the helper's
                // layout where TextView would draw its own text. Save and Restore keep this
                // translation from affecting later drawing.
                canvas.Translate(CompoundPaddingLeft + ScrollX, CompoundPaddingTop + ScrollY);

                ellipsisHelper.TextLayout.Draw(canvas);

                canvas.Restore();
            }
            else
            {
                base.OnDraw(canvas);
            }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (ellipsisHelper.IsActive)
            {
                // A null result means the helper did not supply a size, so the standard TextView
                // measure runs instead.
                var textSize = ellipsisHelper.MeasureForCustomLineBreak(widthMeasureSpec, heightMeasureSpec);
                if (textSize != null)
                {
                    // The width and height are truncated to whole pixels.
                    SetMeasuredDimension((int)textSize.Value.Width, (int)textSize.Value.Height);
                    return;
                }
            }
            
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }
    }
    
}
