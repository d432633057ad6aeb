/*
 * Declares the .NET side of a Java callback that hands over a player instance. When Java calls
 * onYouTubePlayer(YouTubePlayer), the call reaches OnYouTubePlayer on whichever managed class
 * implements this interface.
 */
using System;
using Android.Runtime;

namespace Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.velnovo.androidyoutubeplayer.core.player.listeners']/interface[@name='YouTubePlayerCallback']"
	[Register ("com/velnovo/androidyoutubeplayer/core/player/listeners/YouTubePlayerCallback", "", "Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerCallbackInvoker")]
	public interface IYouTubePlayerCallback : IJavaObject, IDisposable {
		/// <summary>
		/// The JNI signature takes one YouTubePlayer object and returns void (V). The connector
		/// string names the handler getter that Xamarin.Android looks up on the invoker type.
		/// </summary>
		[global::Android.Runtime.Register ("onYouTubePlayer", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;)V", "GetOnYouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Handler:Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerCallbackInvoker, AndroidYoutubePlayer")]
		void OnYouTubePlayer (IYouTubePlayer youTubePlayer);
	}
}
