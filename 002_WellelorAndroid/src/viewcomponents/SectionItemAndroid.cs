namespace Wellelor.Android.viewcomponents
{
	using global::Android.Content;
	using global::Android.Content.Res;
	using global::Android.Graphics;
	using global::Android.Graphics.Drawables;
	using global::Android.Runtime;
	using global::Android.Text;
	using global::Android.Views;
	using Cyrodor.UI.Widget;
	using global::Android.Media;
	using System;
	using System.Threading.Tasks;
	using Cyrodor.UI.Extension;
	using Cyrodor.UI.Utils;
	using Cyrodor.UI.Injection;
	using Cyrodor.UI.Graphic;
	using Cyrodor.UI.Threading;
	using FFImageLoading.Drawables;
	using Object = Java.Lang.Object;
	using Paint = global::Android.Graphics.Paint;
	using Rectangle = Cyrodor.UI.Graphic.Rectangle;
	using Wellelor.Core.Page.Component;
	using Wellelor.Core.Constant;
	using UI = Wellelor.Core.Constant.UI;
	using System.Linq;
	using System.Threading.Tasks.Sources;

	public class SectionItemAndroid : View, ISectionItemProperty
	{
		private readonly object imageLock = new object ();
		private readonly IUIThreadQueue uiThread = ServiceLocator.GetService<IUIThreadQueue> ();

		private string badgeImage;
		private static readonly Resources RES;
		protected static readonly TextPaint TEXT_PAINT;
		protected static string Ellipsis = "…";
		protected bool InvalidText;
		protected int TextOffset;
		private static readonly Paint IMAGE_LOADING_PAINT;
		private static readonly int TEXT_TOP_PADDING;

		public SectionItemAndroid (Context context) : base (context)
		{
			this.Touch += OnTouch;
		}

		protected SectionItemAndroid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Rectangle AnchorSubset { get; private set; }

		private Task<SelfDisposingBitmapDrawable> currentLoaderTask;
		private readonly Cyrodor.UI.Utils.BitmapLoader bitmapLoader = new();

		/// <summary>
		///   Gets or sets the offset of the footer from the top.
		/// </summary>
		private int footerOffset;

		/// <summary>
		///   Area of the view the image is drawn into.
		/// </summary>
		private Rect imageDestinationRect;

		/// <summary>
		///   The current image the item should display.
		/// </summary>
		private SelfDisposingBitmapDrawable imageDrawable;

		/// <summary>
		///   The URL that <see cref="imageDrawable" /> is currently loaded from.
		/// </summary>
		private string imageUrl;

		/// <summary>
		///   The width of the image that this item should use.
		/// </summary>
		private int imageWidth;

		private bool isDisposed;
		private StaticLayout layout;
		private string name;

		private int realImageHeight;

		/// <summary>
		///   Bitmap used for rendering the item, after being resized to fit the given size.
		/// </summary>
		private Bitmap resizedBitmap;

		private float touchDownY = -1;

		protected int TextPaddingRight { get; set; }

		static SectionItemAndroid ()
		{
			RES = ServiceLocator.GetService<IActivityService> ().Activity.Resources;
			var font = UI.Fonts.NORMAL.WithSize (UI.FontDimensions.MEDIUM_FONT_SIZE);
			TEXT_PAINT = new TextPaint
			{
				Color = UI.Colors.White.ToNative (),
				AntiAlias = true,
				TextSize = font.FontSize * Resources.System.DisplayMetrics.Density,
				Density = Resources.System.DisplayMetrics.Density
			};
			TEXT_PAINT.SetTypeface (font.ToNative ());
			TEXT_TOP_PADDING = (int)AndroidUtils.ConvertDpToPixels (7);
			IMAGE_LOADING_PAINT = new Paint
			{
				Color = UI.Colors.ImageLoadingColor.ToNative ()
			};
		}

		public string BadgeImage
		{
			get => badgeImage;
			set
			{
				if (badgeImage == value)
					return;
				badgeImage = value;
				RequestLayout ();
			}
		}

		public IUIElement Element { get; set; }

		public Action ImageAction { get; set; }

		public int ImageHeight { get; set; }

		public string ImageUrl
		{
			get => imageUrl;
			set
			{
				if (imageUrl == value)
					return;

				imageUrl = value;
				lock (imageLock)
				{
					// Ensure a new image will be loaded
					imageDrawable?.SetNoLongerDisplayed ();
					imageDrawable = null;
				}
				LoadImage (value);
			}
		}

		public string Name
		{
			get => name;
			set
			{
				if (name == value)
					return;

				name = value;
				InvalidText = true;
				RequestLayout ();
			}
		}

		public Action NameAction { get; set; }

		public override void Draw (Canvas canvas)
		{
			canvas.Save ();
			var ex = false;
			lock (imageLock)
			{
				try
				{
					var bitmap = (imageDrawable as BitmapDrawable)?.Bitmap;
					if (bitmap != null)
					{
						// Special case: the design needs a non-square image which is non-uniform resizable
						resizedBitmap?.Dispose ();
						resizedBitmap = null;
						// Only a non-square destination gets a center-cropped thumbnail; a square
						// one draws the source bitmap scaled directly.
						if (imageDestinationRect.Width () != imageDestinationRect.Height ())
						{
							resizedBitmap = ThumbnailUtils.ExtractThumbnail (bitmap, imageDestinationRect.Width (), imageDestinationRect.Height ());
							bitmap = resizedBitmap;
						}
						canvas.DrawBitmap (bitmap, new Rect (0, 0, bitmap.Width, bitmap.Height), imageDestinationRect, null);
					}
					else
					{
						canvas.DrawRect (imageDestinationRect, IMAGE_LOADING_PAINT);
					}
				}
				catch (ObjectDisposedException)
				{
					imageDrawable = null;
					canvas.DrawRect (imageDestinationRect, IMAGE_LOADING_PAINT);
					ex = true;
				}
			}

			// LoadImage takes imageLock itself, so it runs outside the locked block.
			if (ex)
			{
				LoadImage (imageUrl);
			}

			canvas.Translate (PaddingLeft, TextOffset);
			try
			{
				layout.Draw (canvas);
			}
			catch (ObjectDisposedException)
			{
				InvalidText = true;
				RequestLayout ();
			}

			canvas.Restore ();
			// The badge is drawn after Restore, so it sits at the view's top-left corner and
			// ignores the text translation.
			AddBadgeImage (canvas);
		}

		protected virtual void AddBadgeImage (Canvas canvas)
		{
			if (string.IsNullOrWhiteSpace (BadgeImage))
				return;

			// An unknown badge name maps to resource id 0, which GetDrawable cannot resolve.
			var badgeImage = RES.GetDrawable (GetChannelTypeImage (BadgeImage), null);
			badgeImage.SetBounds (0, 0, badgeImage.IntrinsicWidth, badgeImage.IntrinsicHeight);
			badgeImage.Draw (canvas);
		}

		public static int GetChannelTypeImage (string imageName)
		{
			return imageName switch
			{
				"badge_standard" => Resource.Drawable.badge_standard,
				"badge_specialized" => Resource.Drawable.badge_specialized,
				"badge_premium" => Resource.Drawable.badge_premium,
				_ => 0
			};
		}

		protected static StaticLayout LayoutText (string text, int maxTextWidth)
		{
			var result = new StaticLayout (text, TEXT_PAINT, maxTextWidth, global::Android.Text.Layout.Alignment.AlignNormal, 1, 0, false);

			// Ensure there are a max of 2 lines of text, inserting an ellipsis at the end of the second line if required.
			if (result.LineCount > 2)
			{
				// The second line is extended to the next space after its break, so the word it
				// ends on is kept whole before trimming.
				var lastLineText = ComputeLastLineText (text, result.GetLineStart (1), result.GetLineEnd (1));
				var trimmedLastLineText = TrimToFit (lastLineText, maxTextWidth);
				// Example: with lines "Morning Jazz " and "Classics for", the result is "Morning
				// Jazz " followed by the trimmed "Classics for…".
				var textInTwoLines = text.Substring (0, result.GetLineEnd (0)) + trimmedLastLineText;
				result.Dispose ();
				result = new StaticLayout (textInTwoLines, TEXT_PAINT, maxTextWidth, global::Android.Text.Layout.Alignment.AlignNormal, 1, 0, false);
			}

			return result;
		}

		protected virtual StaticLayout GenerateTextLayout (int maxWidth)
		{
			return LayoutText(name, maxWidth);
		}

		protected override void Dispose (bool disposing)
		{
			if (!isDisposed)
			{
				// The flag stops InvalidateImage and late-finishing loads from touching the view
				// after disposal.
				isDisposed = true;
				lock (imageLock)
				{
					imageDrawable = null;
					resizedBitmap?.Dispose ();
					resizedBitmap = null;
				}
				Touch -= OnTouch;
				NameAction = null;
				ImageAction = null;
				// Cancelling the loader stops pending downloads from delivering into a disposed
				// view.
				bitmapLoader.Cancel();
			}
			base.Dispose (disposing);
		}

		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			var width = MeasureSpec.GetSize(widthMeasureSpec);
			var height = MeasureSpec.GetSize(heightMeasureSpec);

			SetMeasuredDimension(width, height);
			
			imageWidth = MeasuredWidth - PaddingLeft - PaddingRight;
			// ImageHeight is in dp and is converted here; the text starts TEXT_TOP_PADDING (7 dp)
			// below the image bottom.
			realImageHeight = (int)AndroidUtils.ConvertDpToPixels(ImageHeight);
			
			imageDestinationRect = new Rect(PaddingLeft, PaddingTop, imageWidth + PaddingLeft, realImageHeight + PaddingTop);
			footerOffset = realImageHeight + PaddingTop;
			TextOffset = footerOffset + TEXT_TOP_PADDING;

			if (InvalidText)
			{
				// The flag is cleared before the layout is rebuilt, so a later Name change sets it
				// again and forces another text layout on the next measure.
				InvalidText = false;
				// The text wraps within the image width minus TextPaddingRight, so subclasses that
				// draw beside the title can reserve room on the right.
				var maxWidthForText = imageWidth - TextPaddingRight;
				layout = GenerateTextLayout(maxWidthForText);

				// Update the anchor subset based on the new layout
				var left = AndroidUtils.ConvertPixelsToDp(PaddingLeft);
				var top = AndroidUtils.ConvertPixelsToDp(TextOffset);
				var textWidth = AndroidUtils.ConvertPixelsToDp(imageWidth);
				var textHeight = AndroidUtils.ConvertPixelsToDp(layout.Height);
				
				AnchorSubset = new Rectangle(left, top, textWidth, textHeight);
			}
		}

		private static string ComputeLastLineText (string fullText, int lineStartIndex, int cutIndex)
		{
			// If no space follows the cut, the rest of the text becomes the last line.
			var left = TextUtils.IndexOf (fullText, ' ', cutIndex);
			var lastLineText = left != -1 ? fullText.Substring (lineStartIndex, left - lineStartIndex) : fullText.Substring (lineStartIndex);
			return lastLineText.Trim () + Ellipsis;
		}

		/// <summary>
		///   Returns <paramref name="text" /> such that it fits on one line of <paramref name="maxWidth" />,
		///   by repeatedly removing the character at the penultimate position and
		///   remeasuring the width until it is short enough. If no trimming is
		///   required, <paramref name="text" /> is returned unmodified.
		///   Warning: the width is measured individually after each character is
		///   removed, and adjacent characters may kern between each other to take less
		///   space. If the total width is also independently calculated from the
		///   substrings, then it may not quite fit.
		/// </summary>
		/// <returns>
		///   The string with a possibly-modified piece removed in the penultimate
		///   position so that it can fit on one line in the space provided.
		/// </returns>
		private static string TrimToFit (string text, int maxWidth)
		{
			var layout = new StaticLayout (text, TEXT_PAINT, maxWidth, global::Android.Text.Layout.Alignment.AlignNormal, 1, 0, false);
			var lineCount = layout.LineCount;
			// If even the ellipsis alone would wrap, the loop goes on until the string is too
			// short to index.
			while (lineCount > 1)
			{
				layout.Dispose ();
				// Removing the character before the last one keeps the trailing ellipsis in place,
				// so "Classics for…" becomes "Classics fo…".
				text = text.Remove (text.Length - 2, 1);
				layout = new StaticLayout (text, TEXT_PAINT, maxWidth, global::Android.Text.Layout.Alignment.AlignNormal, 1, 0, false);
				lineCount = layout.LineCount;
			}
			layout.Dispose ();
			return text;
		}

		private void HandleClick(float downY, float upY)
		{
			if (ImageAction != null && TouchesAreInside(downY, upY, imageDestinationRect.Top, imageDestinationRect.Bottom))
			{
				ImageAction();
			}
			else if (NameAction != null && TouchesAreInside(downY, upY, imageDestinationRect.Bottom, LayoutParameters.Height))
			{
				NameAction();
			}
		}

		private void InvalidateImage()
		{
			if (!isDisposed)
			{
				Invalidate();
			}
		}

		private async void LoadImage(string url)
		{
			Task<SelfDisposingBitmapDrawable> task = null;
			lock (imageLock)
			{
				// Ensure any existing image loads are canceled
				currentLoaderTask = null;
				uiThread.Post(InvalidateImage);
				if (url != null)
				{
					task = bitmapLoader.LoadURL (url);
					currentLoaderTask = task;
				}
			}
			if (task != null)
			{
				try
				{
					var image = await task;
					lock (imageLock)
					{
						// Ensure this image is still the one expected
						if (!isDisposed && currentLoaderTask == task)
						{
							imageDrawable = image;
							uiThread.Post(InvalidateImage);
						}
					}
				}
				catch (Exception)
				{
					// A failed load clears the URL, so setting the same URL again goes through
					// ImageUrl's equality check and retries.
					imageUrl = null;
				}
			}
		}

		private void OnTouch(object sender, TouchEventArgs touchEventArgs)
		{
			switch (touchEventArgs.Event.Action)
			{
				case MotionEventActions.Up:
					HandleClick(touchDownY, touchEventArgs.Event.GetY());
					break;
				case MotionEventActions.Down:
					touchDownY = touchEventArgs.Event.GetY();
					break;
				case MotionEventActions.Cancel:
					// A cancelled gesture resets the down position to -1, which lies above the
					// image top, so no action runs.
					touchDownY = -1;
					break;
				default:
					break;
			}
		}

		private bool TouchesAreInside(float downY, float upY, float topY, float bottomY)
		{
			return downY >= topY && downY <= bottomY && upY >= topY && upY <= bottomY;
		}
	}
}
