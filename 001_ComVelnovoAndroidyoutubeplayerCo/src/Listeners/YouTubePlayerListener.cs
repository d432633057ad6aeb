/*
 * Binds the Java listener that a player notifies about its lifecycle and playback. Every callback
 * takes the IYouTubePlayer that raised it as its first argument, so an implementation can tell
 * which player an event came from. The remaining argument, where there is one, is a float, a
 * PlayerConstants value or a string. Java calls reach the managed implementation through the
 * handler named in each Register attribute, which is resolved on the invoker type in the
 * AndroidYoutubePlayer assembly.
 */
using System;
using Android.Runtime;

namespace Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.velnovo.androidyoutubeplayer.core.player.listeners']/interface[@name='YouTubePlayerListener']"
	[Register ("com/velnovo/androidyoutubeplayer/core/player/listeners/YouTubePlayerListener", "", "Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListenerInvoker")]
	public interface IYouTubePlayerListener : IJavaObject, IDisposable {
		/// <summary>
		/// Signature (YouTubePlayer)V: only the player is passed, with no value describing what
		/// changed.
		/// </summary>
		[global::Android.Runtime.Register ("onApiChange", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;)V", "GetOnApiChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Handler:Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListenerInvoker, AndroidYoutubePlayer")]
		void OnApiChange (IYouTubePlayer youTubePlayer);

		/// <summary>
		/// The trailing F in the JNI signature is a Java float, which maps to the C# float second.
		/// </summary>
		[global::Android.Runtime.Register ("onCurrentSecond", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;F)V", "GetOnCurrentSecond_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_FHandler:Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListenerInvoker, AndroidYoutubePlayer")]
		void OnCurrentSecond (IYouTubePlayer youTubePlayer, float second);

		/// <summary>
		/// The $ in PlayerConstants$PlayerError marks a nested Java type, matching the nested C#
		/// type PlayerConstants.PlayerError.
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerError;)V", "GetOnError_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerError_Handler:Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListenerInvoker, AndroidYoutubePlayer")]
		void OnError (IYouTubePlayer youTubePlayer, PlayerConstants.PlayerError error);

		/// <summary>
		/// Quality arrives as the bound PlaybackQuality value rather than as a raw string or
		/// number.
		/// </summary>
		[global::Android.Runtime.Register ("onPlaybackQualityChange", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackQuality;)V", "GetOnPlaybackQualityChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackQuality_Handler:Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListenerInvoker, AndroidYoutubePlayer")]
		void OnPlaybackQualityChange (IYouTubePlayer youTubePlayer, PlayerConstants.PlaybackQuality playbackQuality);

		/// <summary>
		/// Receives the same PlaybackRate type that IYouTubePlayer.SetPlaybackRate accepts, so a
		/// reported rate can be passed straight back.
		/// </summary>
		[global::Android.Runtime.Register ("onPlaybackRateChange", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackRate;)V", "GetOnPlaybackRateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackRate_Handler:Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListenerInvoker, AndroidYoutubePlayer")]
		void OnPlaybackRateChange (IYouTubePlayer youTubePlayer, PlayerConstants.PlaybackRate playbackRate);

		/// <summary>
		/// Only the player is passed; this signature carries no payload for the ready event.
		/// </summary>
		[global::Android.Runtime.Register ("onReady", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;)V", "GetOnReady_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Handler:Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListenerInvoker, AndroidYoutubePlayer")]
		void OnReady (IYouTubePlayer youTubePlayer);

		/// <summary>
		/// State arrives as the nested PlayerConstants$PlayerState type, bound as
		/// PlayerConstants.PlayerState.
		/// </summary>
		[global::Android.Runtime.Register ("onStateChange", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlayerState;)V", "GetOnStateChange_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlayerState_Handler:Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListenerInvoker, AndroidYoutubePlayer")]
		void OnStateChange (IYouTubePlayer youTubePlayer, PlayerConstants.PlayerState state);

		/// <summary>
		/// Duration is a Java float, the same type as OnCurrentSecond's second, so the two can be
		/// compared without conversion.
		/// </summary>
		[global::Android.Runtime.Register ("onVideoDuration", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;F)V", "GetOnVideoDuration_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_FHandler:Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListenerInvoker, AndroidYoutubePlayer")]
		void OnVideoDuration (IYouTubePlayer youTubePlayer, float duration);

		/// <summary>
		/// videoId is declared nullable because a Java String reference can be null, so
		/// implementations should handle a null id.
		/// </summary>
		[global::Android.Runtime.Register ("onVideoId", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;Ljava/lang/String;)V", "GetOnVideoId_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_Ljava_lang_String_Handler:Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListenerInvoker, AndroidYoutubePlayer")]
		void OnVideoId (IYouTubePlayer youTubePlayer, string? videoId);

		/// <summary>
		/// loadedFraction is a plain Java float; the signature sets no bounds on it beyond its
		/// type.
		/// </summary>
		[global::Android.Runtime.Register ("onVideoLoadedFraction", "(Lcom/velnovo/androidyoutubeplayer/core/player/YouTubePlayer;F)V", "GetOnVideoLoadedFraction_Lcom_velnovo_androidyoutubeplayer_core_player_YouTubePlayer_FHandler:Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListenerInvoker, AndroidYoutubePlayer")]
		void OnVideoLoadedFraction (IYouTubePlayer youTubePlayer, float loadedFraction);
	}
}
