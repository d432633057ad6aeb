/*
 * Exposes the Java player's controls to .NET: cueing or loading a video at a start offset, play
 * and pause, seeking, volume and mute, and playback rate. It also registers IYouTubePlayerListener
 * instances, which then receive the player's events. Each member forwards to the Java method named
 * first in its Register attribute, using the JNI signature given second, through the handler
 * getter on the invoker type.
 */
using System;
using Android.Runtime;

namespace Com.Velnovo.Androidyoutubeplayer.Core.Player {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.velnovo.androidyoutubeplayer.core.player']/interface[@name='YouTubePlayer']"
	[Register ("com/velnovo/androidyoutubeplayer/core/player/YouTubePlayer", "", "Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayerInvoker")]
	public interface IYouTubePlayer : IJavaObject, IDisposable {
		/// <summary>
		/// Returns the Java boolean (Z) produced by addListener. Pass the same listener object to
		/// RemoveListener to detach it later.
		/// </summary>
		[global::Android.Runtime.Register ("addListener", "(Lcom/velnovo/androidyoutubeplayer/core/player/listeners/YouTubePlayerListener;)Z", "GetAddListener_Lcom_velnovo_androidyoutubeplayer_core_player_listeners_YouTubePlayerListener_Handler:Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayerInvoker, AndroidYoutubePlayer")]
		bool AddListener (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListener listener);

		/// <summary>
		/// Takes (String, float): a video id and a start offset, the float being a Java F.
		/// </summary>
		[global::Android.Runtime.Register ("cueVideo", "(Ljava/lang/String;F)V", "GetCueVideo_Ljava_lang_String_FHandler:Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayerInvoker, AndroidYoutubePlayer")]
		void CueVideo (string videoId, float startSeconds);

		/// <summary>
		/// Same arguments as CueVideo; only the Java method that receives them differs.
		/// </summary>
		[global::Android.Runtime.Register ("loadVideo", "(Ljava/lang/String;F)V", "GetLoadVideo_Ljava_lang_String_FHandler:Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayerInvoker, AndroidYoutubePlayer")]
		void LoadVideo (string videoId, float startSeconds);

		/// <summary>
		/// Takes no arguments and passes no volume value, unlike SetVolume.
		/// </summary>
		[global::Android.Runtime.Register ("mute", "()V", "GetMuteHandler:Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayerInvoker, AndroidYoutubePlayer")]
		void Mute ();

		[global::Android.Runtime.Register ("pause", "()V", "GetPauseHandler:Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayerInvoker, AndroidYoutubePlayer")]
		void Pause ();

		[global::Android.Runtime.Register ("play", "()V", "GetPlayHandler:Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayerInvoker, AndroidYoutubePlayer")]
		void Play ();

		/// <summary>
		/// Returns the Java boolean produced by removeListener for the given listener object.
		/// </summary>
		[global::Android.Runtime.Register ("removeListener", "(Lcom/velnovo/androidyoutubeplayer/core/player/listeners/YouTubePlayerListener;)Z", "GetRemoveListener_Lcom_velnovo_androidyoutubeplayer_core_player_listeners_YouTubePlayerListener_Handler:Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayerInvoker, AndroidYoutubePlayer")]
		bool RemoveListener (global::Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners.IYouTubePlayerListener listener);

		/// <summary>
		/// Takes a single Java float, the same type as the startSeconds offsets above and the
		/// values reported by OnCurrentSecond.
		/// </summary>
		[global::Android.Runtime.Register ("seekTo", "(F)V", "GetSeekTo_FHandler:Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayerInvoker, AndroidYoutubePlayer")]
		void SeekTo (float time);

		/// <summary>
		/// Accepts the PlaybackRate type that IYouTubePlayerListener.OnPlaybackRateChange reports.
		/// </summary>
		[global::Android.Runtime.Register ("setPlaybackRate", "(Lcom/velnovo/androidyoutubeplayer/core/player/PlayerConstants$PlaybackRate;)V", "GetSetPlaybackRate_Lcom_velnovo_androidyoutubeplayer_core_player_PlayerConstants_PlaybackRate_Handler:Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayerInvoker, AndroidYoutubePlayer")]
		void SetPlaybackRate (PlayerConstants.PlaybackRate playbackRate);

		[global::Android.Runtime.Register ("setVolume", "(I)V", "GetSetVolume_IHandler:Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayerInvoker, AndroidYoutubePlayer")]
		void SetVolume (int volumePercent);

		/// <summary>
		/// Counterpart to Mute with the same ()V signature.
		/// </summary>
		[global::Android.Runtime.Register ("unMute", "()V", "GetUnMuteHandler:Com.Velnovo.Androidyoutubeplayer.Core.Player.IYouTubePlayerInvoker, AndroidYoutubePlayer")]
		void UnMute ();
	}
}
