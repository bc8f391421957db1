// Stand-in of the phone that runs the app (see stubs/Android): it starts the activity marked
// MainLauncher, prints the screen as text and reads typed commands from standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
    public static class Host
    {
        const string Help = "commands: click ID | type ID TEXT | tap N | longtap N | dialog yes|no|N | back | wait MS | quit | (empty line: show again)";

        public static void Main()
        {
            Run(Assembly.Load("FantAsta"), Console.In, Console.Out);
        }

        // Starts the app and works as the phone until quit, the end of input, or the last screen
        // closes. An exception the app throws ends it, as a crash does.
        public static void Run(Assembly app, TextReader input, TextWriter output)
        {
            Type launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Activity.Start(launcher);
            output.WriteLine(Help);
            try
            {
                string line;
                while (Activity.Top != null)
                {
                    Show(app, output);
                    if ((line = input.ReadLine()) == null || line.Trim() == "quit")
                        break;
                    output.WriteLine("> " + line);
                    if (line.StartsWith("wait "))
                        Thread.Sleep(int.Parse(line.Substring(5)));
                    else
                        lock (Activity.UiLock)
                            if (!Execute(app, line.Trim()))
                                output.WriteLine("unknown command or view; " + Help);
                }
            }
            finally
            {
                lock (Activity.UiLock)
                {
                    Activity.Stack.Clear();
                    AlertDialog.Open.Clear();
                    Toast.Shown.Clear();
                }
            }
        }

        static bool Execute(Assembly app, string line)
        {
            string[] w = line.Split(' ', 3);
            Activity top = Activity.Top;
            View v = w.Length > 1 ? top.FindViewById<View>(ResourceIdManager.GetId(app, "Id", w[1])) : null;
            if ((w[0] == "click" || w[0] == "type") && v == null)
                return false;
            switch (w[0])
            {
                case "":
                    break;
                case "click":
                    v.PerformClick();
                    break;
                case "type":
                    ((TextView)v).Text = w.Length > 2 ? w[2] : "";
                    break;
                case "tap":
                    List(top).PerformItemClick(int.Parse(w[1]));
                    break;
                case "longtap":
                    List(top).PerformItemLongClick(int.Parse(w[1]));
                    break;
                case "dialog":
                    AlertDialog.Open.Last().Click(w[1] == "yes" ? -1 : w[1] == "no" ? -2 : int.Parse(w[1]));
                    break;
                case "back":
                    if (AlertDialog.Open.Count > 0)
                        AlertDialog.Open.Last().Dismiss();
                    else
                        top.Finish();
                    break;
                default:
                    return false;
            }
            return true;
        }

        static ListView List(Activity a)
        {
            return Views(a.ContentView).OfType<ListView>().First();
        }

        static IEnumerable<View> Views(View v)
        {
            yield return v;
            if (v is ViewGroup g && !(v is ListView))
                foreach (View c in g.Children)
                    foreach (View d in Views(c))
                        yield return d;
        }

        static void Show(Assembly app, TextWriter o)
        {
            lock (Activity.UiLock)
            {
                Activity a = Activity.Top;
                if (a == null)
                    return;
                o.WriteLine("== " + a.Title + " ==");
                foreach (View v in Views(a.ContentView))
                {
                    string id = ResourceIdManager.GetName(app, "Id", v.Id);
                    string label = id == null ? "" : "[" + id + "] ";
                    if (v is CompoundButton cb)
                        o.WriteLine(label + (cb.Checked ? "(x) " : "( ) ") + cb.Text);
                    else if (v is TextView tv)
                        o.WriteLine(label + tv.Text);
                    else if (v is ProgressBar pb)
                        o.WriteLine(label + "progress " + pb.Progress);
                    else if (v is ListView lv && lv.Adapter != null)
                        for (int i = 0; i < lv.Adapter.Count; i++)
                            o.WriteLine(label + i + ": " + string.Join(" | ", Views(lv.Adapter.GetView(i, null, lv)).OfType<TextView>().Select(t => t.Text)));
                }
                foreach (AlertDialog d in AlertDialog.Open)
                {
                    o.WriteLine("-- dialog: " + d.Title + " -- " + d.Message);
                    for (int i = 0; d.Items != null && i < d.Items.Length; i++)
                        o.WriteLine("  " + i + ": " + (i == d.CheckedItem ? "(x) " : "( ) ") + d.Items[i]);
                    o.WriteLine("  yes: " + d.PositiveText + "  no: " + d.NegativeText);
                }
                foreach (string t in Toast.Shown)
                    o.WriteLine("-- toast: " + t);
                // A toast appears only on the next printed screen and is then dropped, whatever
                // its ToastLength; Android keeps it visible for a time set by that length.
                Toast.Shown.Clear();
            }
        }
    }
}
