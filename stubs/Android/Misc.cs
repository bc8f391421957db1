// Stand-in of the rest of Mono.Android that the app names: plain values and the storage folder.
using System;

namespace Android
{
    public static class Resource
    {
        public static class Drawable
        {
            // android.R.drawable.ic_dialog_alert
            public const int IcDialogAlert = 17301543;
        }
    }
}

namespace Android.Content
{
    public class Context
    {
        public string GetString(int resId)
        {
            return Android.Runtime.ResourceIdManager.GetString(GetType().Assembly, resId);
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public readonly int Which;

        public DialogClickEventArgs(int which)
        {
            Which = which;
        }
    }
}

namespace Android.OS
{
    public class Bundle { }

    public static class Environment
    {
        // As on Android, the shared storage is the folder that EXTERNAL_STORAGE names.
        public static Java.IO.File ExternalStorageDirectory
        {
            get { return new Java.IO.File(System.Environment.GetEnvironmentVariable("EXTERNAL_STORAGE") ?? ""); }
        }
    }
}

namespace Java.IO
{
    public class File
    {
        public readonly string Path;

        public File(string path)
        {
            Path = path;
        }

        public string AbsolutePath
        {
            // An empty path stays empty here, while java.io.File resolves it to the working
            // directory.
            get { return Path == "" ? "" : System.IO.Path.GetFullPath(Path); }
        }
    }
}

namespace Android.Runtime
{
    public static partial class ResourceIdManager
    {
        /// <summary>
        /// Does nothing here; Xamarin.Android's version refreshes the resource ids.
        /// </summary>
        public static void UpdateIdValues() { }
    }
}

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }
}

namespace Android.Graphics
{
    public struct Color
    {
        /// <summary>
        /// Holds only a name, where Android's Color holds ARGB components, so equality and ToString
        /// go by that name.
        /// </summary>
        readonly string name;

        Color(string name)
        {
            this.name = name;
        }

        public static Color White { get { return new Color("White"); } }
        public static Color Yellow { get { return new Color("Yellow"); } }
        public static Color Green { get { return new Color("Green"); } }
        public static Color Cyan { get { return new Color("Cyan"); } }
        public static Color Orange { get { return new Color("Orange"); } }
        public static Color Red { get { return new Color("Red"); } }
        public static Color DarkCyan { get { return new Color("DarkCyan"); } }
        public static Color DarkViolet { get { return new Color("DarkViolet"); } }

        public override string ToString()
        {
            return name;
        }
    }

    public class Rect
    {
        public int Left, Top, Right, Bottom;

        public int Width() { return Right - Left; }
        public int Height() { return Bottom - Top; }
    }

    // Without a renderer each character is taken as one unit wide and the text as one unit high.
    public class Paint
    {
        public void GetTextBounds(string text, int start, int end, Rect bounds)
        {
            bounds.Left = 0;
            bounds.Top = 0;
            bounds.Right = end - start;
            bounds.Bottom = 1;
        }
    }
}

// Namespaces that the app names only in a using directive.
namespace Android.Content.PM { internal static class Placeholder { } }
namespace Android.Content.Res { internal static class Placeholder { } }
namespace Android.Media { internal static class Placeholder { } }
namespace Android.Preferences { internal static class Placeholder { } }
namespace Android.Text { internal static class Placeholder { } }
namespace Android.Text.Method { internal static class Placeholder { } }
namespace Android.Views.InputMethods { internal static class Placeholder { } }
namespace Java.Util { internal static class Placeholder { } }
namespace Java.Util.Zip { internal static class Placeholder { } }
namespace Java.Lang { internal static class Placeholder { } }
namespace Java.Interop { internal static class Placeholder { } }
