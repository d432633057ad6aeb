// Stand-in for com/velnovo/androidyoutubeplayer/core/player/views/YouTubePlayerView (missing from this folder): nothing plays; the view tells each listener that its player is ready (on the next turn of the UI queue) and the player records what it is told.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners;

namespace Com.Velnovo.Androidyoutubeplayer.Core.Player.Views {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.velnovo.androidyoutubeplayer.core.player.views']/class[@name='YouTubePlayerView']"
	[global::Android.Runtime.Register ("com/velnovo/androidyoutubeplayer/core/player/views/YouTubePlayerView", DoNotGenerateAcw=true)]
	public partial class YouTubePlayerView : global::Android.Widget.FrameLayout {

		/// <summary>
		/// One player belongs to each view, and every listener receives this same instance in
		/// OnReady, so state set through one listener is seen by all of them.
		/// </summary>
		readonly Player player = new Player ();

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public YouTubePlayerView (Context context) : base (context) {}

		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public YouTubePlayerView (Context context, IAttributeSet attrs) : base (context, attrs) {}

		[Register ("addYouTubePlayerListener", "(Lcom/velnovo/androidyoutubeplayer/core/player/listeners/YouTubePlayerListener;)Z", "")]
		public bool AddYouTubePlayerListener (IYouTubePlayerListener listener)
		{
			// If the listener is already in the list, AddListener returns false, so no second
			// OnReady is queued and the caller gets false.
			if (!player.AddListener (listener))
				return false;
			// Post runs the callback on the view's UI queue after the current work. The Contains
			// check drops it if Release cleared the list or the listener was removed first. For
			// example, adding a listener and then calling Release in the same turn produces no
			// OnReady.
			Post (() => { if (player.listeners.Contains (listener)) listener.OnReady (player); });
			return true;
		}

		[Register ("release", "()V", "")]
		public void Release ()
		{
			// Clearing the list first means any OnReady that is already posted finds no listener.
			// The video id, position and volume stay as they were.
			player.listeners.Clear ();
			player.Pause ();
		}

		sealed class Player : global::Java.Lang.Object, IYouTubePlayer {
			internal readonly List<IYouTubePlayerListener> listeners = new List<IYouTubePlayerListener> ();
			string videoId;
			float seconds;
			int volume = 100;
			bool playing, muted;
			PlayerConstants.PlaybackRate playbackRate;

			public bool AddListener (IYouTubePlayerListener listener) { if (listeners.Contains (listener)) return false; listeners.Add (listener); return true; }
			public bool RemoveListener (IYouTubePlayerListener listener) => listeners.Remove (listener);
			/// <summary>
			/// CueVideo and LoadVideo differ only in the playing flag they leave behind.
			/// </summary>
			public void CueVideo (string videoId, float startSeconds) { this.videoId = videoId; seconds = startSeconds; playing = false; }
			public void LoadVideo (string videoId, float startSeconds) { this.videoId = videoId; seconds = startSeconds; playing = true; }
			public void Mute () => muted = true;
			public void UnMute () => muted = false;
			public void Pause () => playing = false;
			public void Play () => playing = true;
			public void SeekTo (float time) => seconds = time;
			public void SetPlaybackRate (PlayerConstants.PlaybackRate playbackRate) => this.playbackRate = playbackRate;
			/// <summary>
			/// The value is stored as given, with no clamping, and the default is 100.
			/// </summary>
			public void SetVolume (int volumePercent) => volume = volumePercent;
		}
	}
}
