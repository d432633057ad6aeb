/*
 * On weekdays only, posts a notification with a fixed title and message when this broadcast
 * arrives, unless the app's own process is in the foreground. It reads and advances the same
 * "id_not" counter in default preferences that AlarmReceiver uses, so notifications from both
 * receivers take their ids from one sequence.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using AndroidX.Core.App;
using AndroidX.Preference;
using System;
using System.Collections.Generic;

namespace bridarex
{
    [BroadcastReceiver]
    public class AlarmReciverUser : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            // DateTime.Now is device local time, so the weekend check follows the local calendar.
            if (DateTime.Now.DayOfWeek == DayOfWeek.Saturday || DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
            { return; }
            ActivityManager activityManager = (ActivityManager)context.GetSystemService(Context.ActivityService);
            // RunningAppProcesses can be null on some devices; the loop below treats that as an
            // empty list.
            IList<ActivityManager.RunningAppProcessInfo> appProcesses = activityManager.RunningAppProcesses;
            string packageName = context.PackageName;
            foreach (var appProcess in appProcesses ?? new List<ActivityManager.RunningAppProcessInfo>())
            {
                // A foreground process with this app's package name means the user is already in
                // the app. The receiver then returns without posting anything and without
                // advancing the counter.
                if (appProcess.Importance == Importance.Foreground && appProcess.ProcessName.Equals(packageName))
                {
                    return;
                }
            }
            ISharedPreferences sPref = PreferenceManager.GetDefaultSharedPreferences(context);
            ISharedPreferencesEditor editor = sPref.Edit();
            // The current counter value becomes this notification's id and is stored plus one
            // afterwards, so earlier notifications are not replaced.
            int id_not = sPref.GetInt("id_not", 0);

            Intent resultIntent = new Intent(context, typeof(HomeWindow));
            PendingIntent resultPendingIntent = PendingIntent.GetActivity(context, 0, resultIntent, PendingIntentFlags.OneShot | PendingIntentFlags.Immutable);
            NotificationManagerCompat notificationManager = NotificationManagerCompat.From(context);
            // Before API 26 the platform ignores the channel id passed to the builder. From API 26
            // on, the channel is created first, which is a no-op when it already exists.
            if ((int)Android.OS.Build.VERSION.SdkInt < 26)
            {
                NotificationCompat.Builder builder = new NotificationCompat.Builder(context,
                    context.Resources.GetString(Resource.String.notifications));

                Intent yesReceive = new Intent(context, typeof(AlarmReceiver));
                // Milliseconds since the Unix epoch, cut to whole seconds by the cast before the
                // multiplication.
                long time = (long)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds * 1000;

                Bitmap icon = BitmapFactory.DecodeResource(context.Resources, Resource.Mipmap.ic_launcher_round);
                builder.SetContentIntent(resultPendingIntent)
                       .SetSmallIcon(Resource.Mipmap.ic_launcher_simple)
                        .SetContentTitle(context.Resources.GetString(Resource.String.email_was_sent_title))
                        .SetContentText(context.Resources.GetString(Resource.String.email_was_sent_message))
                        .SetDefaults((int)(NotificationDefaults.Sound | NotificationDefaults.Vibrate))
                        .SetWhen(time)
                        .SetLargeIcon(icon);

                Notification notification = builder.Build();
                notificationManager.Notify(id_not, notification);
            }
            else
            {
                string Channel = context.Resources.GetString(Resource.String.notifications);
                NotificationChannel notificChannel = new NotificationChannel(Channel,
                    context.Resources.GetString(Resource.String.notifications), NotificationImportance.High);
                NotificationManager nManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                nManager.CreateNotificationChannel(notificChannel);


                NotificationCompat.Builder builder = new NotificationCompat.Builder(context, Channel);

                Intent yesReceive = new Intent(context, typeof(AlarmReceiver));
                long time = (long)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds * 1000;

                Bitmap icon = BitmapFactory.DecodeResource(context.Resources, Resource.Mipmap.ic_launcher_round);
                builder.SetContentIntent(resultPendingIntent)
                       .SetSmallIcon(Resource.Mipmap.ic_launcher_simple)
                        .SetContentTitle(context.Resources.GetString(Resource.String.email_was_sent_title))
                        .SetContentText(context.Resources.GetString(Resource.String.email_was_sent_message))
                        .SetDefaults((int)(NotificationDefaults.Sound | NotificationDefaults.Vibrate))
                        .SetWhen(time)
                        .SetLargeIcon(icon);

                Notification notification = builder.Build();
                notificationManager.Notify(id_not, notification);
            }
            id_not++;

            editor.PutInt("id_not", id_not);
            editor.Apply();
        }
    }
}
