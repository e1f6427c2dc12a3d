/*
 * Shows the current track's album cover, or else the channel's cover, blurred as a cross-faded
 * background, with a bundled loading image as fallback. SetTrack and SetChannel either update at
 * once or, when bgConfig asks for updates on redraw, store the value for the next OnDraw to
 * consume. An update downloads the image, discards responses superseded by a newer load, then
 * blurs the bitmap off the UI thread. A token counter drops blur results overtaken by a later
 * update, and the disposed flag stops further work. Initialize, run from OnFinishInflate, loads
 * the fallback bitmap and must come first.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using FFImageLoading.Drawables;
using Wellelor.Android.utilities;
using Wellelor.Core.Data.Model;
using Cyrodor.UI.Threading;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;
using Cyrodor.UI.Injection;
using Communication;

namespace Wellelor.Android.viewcomponents
{
	public class PlayerViewTabletBgImageLayout : CrossFadeImageLayout
	{
		private readonly BgConfig bgConfig = new();

		private readonly object imageLock = new();

		private readonly BitmapLoader loader = new();

		private WellelorApplication application;
		private uint currentBgToken;
		private Channel currentChannel;
		private Task<SelfDisposingBitmapDrawable> currentLoaderTask;
		private ITrack currentTrack;
		private Bitmap defaultPlayerBg;
		private bool dirty;
		private bool disposed;

		public PlayerViewTabletBgImageLayout(Context context) : base(context)
		{
		}

		public PlayerViewTabletBgImageLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public void Initialize()
		{
			application = (WellelorApplication)Context.ApplicationContext;
			defaultPlayerBg = BitmapFactory.DecodeResource(Resources, Resource.Drawable.loading_background);
			SetDefaultBg();
		}

		public void SetChannel(Channel channel)
		{
			// Deferred values are kept until drawn; if both a track and a channel are pending,
			// UpdateNow uses the track.
			if (bgConfig.UpdateOnRedraw)
			{
				currentChannel = channel;
				dirty = true;
				Invalidate();
			}
			else
			{
				UpdateNow(null, channel);
			}
		}

		public void SetTrack(ITrack track)
		{
			if (bgConfig.UpdateOnRedraw)
			{
				currentTrack = track;
				dirty = true;
				Invalidate();
			}
			else
			{
				UpdateNow(track, null);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) disposed = true;
			base.Dispose(disposing);
		}

		protected override void OnDraw(Canvas canvas)
		{
			// Pending values and dirty are reset before updating, so each stored change is applied
			// once.
			if (dirty)
			{
				var track = currentTrack;
				var channel = currentChannel;
				currentTrack = null;
				currentChannel = null;
				dirty = false;
				UpdateNow(track, channel);
			}

			base.OnDraw(canvas);
		}

		protected override void OnFinishInflate()
		{
			base.OnFinishInflate();
			Initialize();
		}

		private async void Load(Uri uri)
		{
			Task<SelfDisposingBitmapDrawable> task = null;
			lock (imageLock)
			{
				// Clearing the current task first makes any earlier in-flight load stale, even
				// when no new load starts.
				currentLoaderTask = null;
				if (uri != null)
				{
					task = loader.LoadURL(uri.AbsoluteUri);
					currentLoaderTask = task;
				}
			}

			if (task != null)
			{
				// A failed download or blur is ignored and leaves the current background in place.
				try
				{
					var image = await task;
					Task update = null;
					lock (imageLock)
					{
						// A response that is no longer current is discarded, but the drawable is
						// still released below, once the blur no longer reads its bitmap.
						if (currentLoaderTask == task)
						{
							update = UpdateBackground(((BitmapDrawable)image).Bitmap);
						}
					}

					if (update != null) await update;
					image.SetNoLongerDisplayed();
				}
				catch (Exception)
				{
				}
			}
		}

		private void SetDefaultBg()
		{
			SetCurrentImage(defaultPlayerBg, false);
		}

		private async Task UpdateBackground(Bitmap bitmap)
		{
			var uiThread = ServiceLocator.GetService<IUIThreadQueue>();
			if (disposed) return;

			var original = bitmap;
			if (original == null)
			{
				SetDefaultBg();
				return;
			}


			// Each call takes a new token; if a second update starts while the first blur runs,
			// the first finds the token moved on and drops its result.
			var bgToken = ++currentBgToken;

			if (BlurUtils.CanBlurWithRenderScript(bgConfig) && bgConfig.RenderScript == null)
			{
				bgConfig.RenderScript = application.GetRenderScript();
			}

			var processed = await ThreadUtils.CreateSimpleTask(() => BlurUtils.BlurBitmap(bgConfig, original));
			if (disposed || bgToken != currentBgToken) return;

			if (processed != null)
			{
				SetCurrentImage(processed, processed != original);
			}
			else
			{
				SetDefaultBg();
			}
		}

		/// <summary>
		/// Track covers take priority over channel covers; bgConfig.UseSmallCache chooses between
		/// the small and large cover variants.
		/// </summary>
		private void UpdateNow(ITrack track, Channel channel)
		{
			if (track != null)
			{
				var option = bgConfig.UseSmallCache
					? Communication.Wellelor.DataOption.LocalisedAlbumCover1WideSmall
					: Communication.Wellelor.DataOption.LocalisedAlbumCover1WideLarge;

				var coversDict = track.Album.Covers;
				var uri = ViewUtils.GetAlbumCoverUri(coversDict, option);
				if (uri != null) Load(uri);
				else SetDefaultBg();
			}
			else if (channel != null)
			{
				var option = bgConfig.UseSmallCache
					? Communication.Wellelor.DataOption.ContentCoverCover1WideSmall
					: Communication.Wellelor.DataOption.ContentCoverCover1WideLarge;

				var uri = ViewUtils.GetChannelCoverUri(channel, option);
				if (uri != null) Load(uri);
				else SetDefaultBg();
			}
			else
			{
				SetDefaultBg();
			}
		}
	}
}
