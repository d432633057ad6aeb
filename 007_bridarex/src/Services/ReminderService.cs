/*
 * Schedules a repeating wake-up broadcast to AlarmReceiver that carries a title and a message.
 * Constructing the service schedules one straight away.
 */
using Android.Content;
using Android.Icu.Util;

namespace bridarex.Services
{
    class ReminderService
    {
        Context context;
        public ReminderService(Context context)
        {
            this.context = context;
            Remind("okay","and this okay");
        }

        public void Remind(string title, string message)
        {
            var notifyIntent = new Intent(context, typeof(AlarmReceiver));
            notifyIntent.AddFlags(ActivityFlags.NewTask);
            notifyIntent.PutExtra("message", message);
            notifyIntent.PutExtra("title", title);

            var pendingIntent = Android.App.PendingIntent.GetBroadcast(context, 0, notifyIntent, Android.App.PendingIntentFlags.UpdateCurrent | Android.App.PendingIntentFlags.Immutable);
            var manager = (Android.App.AlarmManager)context.GetSystemService(Context.AlarmService);
            // A trigger time of 0 is in the past, so the first alarm fires at once and then
            // repeats every 4 * 60 * 1000 = 240000 ms. Reusing request code 0 with UpdateCurrent
            // replaces the earlier alarm and its extras.
            manager.SetRepeating(Android.App.AlarmType.RtcWakeup, 0, 4 * 60 * 1000, pendingIntent);
        }
    }
}
