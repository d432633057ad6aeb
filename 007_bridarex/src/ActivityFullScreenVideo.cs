// The full-screen YouTube player screen (the first commit lacks it).
using Android.App;
using Android.Content.PM;
using Android.OS;
using Com.Velnovo.Androidyoutubeplayer.Core.Player;
using Com.Velnovo.Androidyoutubeplayer.Core.Player.Listeners;
using Com.Velnovo.Androidyoutubeplayer.Core.Player.Views;

namespace bridarex
{
    /// <summary>Plays the YouTube video of the extra "id_video" in the player view as soon as the player is ready.</summary>
    [Activity(Theme = "@style/style_view_activity_standart", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.Standard)]
    public class ActivityFullScreenVideo : AndroidX.AppCompat.App.AppCompatActivity, IYouTubePlayerListener
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_FullScreen_Video);
            // The view posts OnReady to the UI queue, so the video loads only after OnCreate has
            // returned. The declared ConfigurationChanges mean rotation does not recreate the
            // activity.
            FindViewById<YouTubePlayerView>(Resource.Id.youtube_player_view).AddYouTubePlayerListener(this);
        }

        protected override void OnDestroy()
        {
            // Release runs before base.OnDestroy, while the view can still be found. It clears the
            // listeners, so a posted OnReady never reaches a destroyed activity, and it pauses the
            // player.
            FindViewById<YouTubePlayerView>(Resource.Id.youtube_player_view).Release();
            base.OnDestroy();
        }

        /// <summary>
        /// A missing id_video extra gives an empty id instead of null, and playback starts at 0
        /// seconds. LoadVideo, unlike CueVideo, leaves the player marked as playing.
        /// </summary>
        public void OnReady(IYouTubePlayer youTubePlayer) => youTubePlayer.LoadVideo(Intent.GetStringExtra("id_video") ?? "", 0f);
        /// <summary>
        /// The remaining callbacks are required by IYouTubePlayerListener and ignore every player
        /// event.
        /// </summary>
        public void OnApiChange(IYouTubePlayer youTubePlayer) { }
        public void OnCurrentSecond(IYouTubePlayer youTubePlayer, float second) { }
        public void OnError(IYouTubePlayer youTubePlayer, PlayerConstants.PlayerError error) { }
        public void OnPlaybackQualityChange(IYouTubePlayer youTubePlayer, PlayerConstants.PlaybackQuality playbackQuality) { }
        public void OnPlaybackRateChange(IYouTubePlayer youTubePlayer, PlayerConstants.PlaybackRate playbackRate) { }
        public void OnStateChange(IYouTubePlayer youTubePlayer, PlayerConstants.PlayerState state) { }
        public void OnVideoDuration(IYouTubePlayer youTubePlayer, float duration) { }
        public void OnVideoId(IYouTubePlayer youTubePlayer, string videoId) { }
        public void OnVideoLoadedFraction(IYouTubePlayer youTubePlayer, float loadedFraction) { }
    }
}
