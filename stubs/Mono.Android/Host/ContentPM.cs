// Stand-in for Android.Content.PM: the manifest enums of [Activity] and the package manager of the app's own package.
using System;
using Android.App;

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Keyboard = 0x10, KeyboardHidden = 0x20, Orientation = 0x80, ScreenSize = 0x400 }

    public enum LaunchMode { Standard = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3, Multiple = 0 }

    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, Sensor = 4 }

    [Flags] public enum PackageInfoFlags { None = 0 }

    public partial class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        public string VersionName { get; set; }
    }

    public partial class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        /// <summary>
        /// Only the app's own package is known here; any other name throws, unlike Android, which
        /// answers for every installed package.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
            => packageName == Host.PackageName ? new PackageInfo { PackageName = packageName, VersionName = Host.VersionName } : throw new NameNotFoundException();

        /// <summary>No other app is installed: null.</summary>
        public Intent GetLaunchIntentForPackage(string packageName) => null;

        public partial class NameNotFoundException : Java.Lang.Exception { }
    }
}
