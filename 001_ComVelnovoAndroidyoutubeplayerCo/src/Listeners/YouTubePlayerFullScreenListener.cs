/*
 * Maps a Java listener with two notifications, one for entering and one for leaving full screen,
 * onto a .NET interface. Managed classes can implement it and be passed to Java code that expects
 * the Java type.
 */
using System;
using Android.Runtime;

namespace Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.velnovo.androidyoutubeplayer.core.player.listeners']/interface[@name='YouTubePlayerFullScreenListener']"
	[Register ("com/velnovo/androidyoutubeplayer/core/player/listeners/YouTubePlayerFullScreenListener", "", "Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerFullScreenListenerInvoker")]
	public interface IYouTubePlayerFullScreenListener : IJavaObject, IDisposable {
		/// <summary>
		/// Signature ()V means no arguments and no return value. The handler getter named here is
		/// resolved on the invoker type in the AndroidYoutubePlayer assembly.
		/// </summary>
		[global::Android.Runtime.Register ("onYouTubePlayerEnterFullScreen", "()V", "GetOnYouTubePlayerEnterFullScreenHandler:Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerFullScreenListenerInvoker, AndroidYoutubePlayer")]
		void OnYouTubePlayerEnterFullScreen ();

		/// <summary>
		/// Same shape as the enter callback; only the Java method name and handler getter tell the
		/// two apart.
		/// </summary>
		[global::Android.Runtime.Register ("onYouTubePlayerExitFullScreen", "()V", "GetOnYouTubePlayerExitFullScreenHandler:Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerFullScreenListenerInvoker, AndroidYoutubePlayer")]
		void OnYouTubePlayerExitFullScreen ();
	}
}
