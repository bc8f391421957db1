// Stand-in of Mono.Android's Android.App: activities live on one stack in this process, and the
// host (stubs/AndroidHost) or a test drives them as the phone would.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        // Every change to the screens takes this lock, the host's as well as a timer thread's.
        public static readonly object UiLock = new object();
        public static readonly List<Activity> Stack = new List<Activity>();

        public string Title { get; set; }
        public View ContentView { get; private set; } = new ViewGroup();
        public LayoutInflater LayoutInflater { get { return new LayoutInflater(this); } }

        public static Activity Top
        {
            get { lock (UiLock) return Stack.Count > 0 ? Stack[Stack.Count - 1] : null; }
        }

        public static Activity Start(Type type)
        {
            lock (UiLock)
            {
                Activity a = (Activity)System.Activator.CreateInstance(type);
                a.Title = type.GetCustomAttribute<ActivityAttribute>()?.Label;
                Activity below = Top;
                Stack.Add(a);
                // Android runs StartActivity later and adds OnPause and OnResume; here OnCreate,
                // OnStart and the lower activity's OnStop all run inside this call.
                a.OnCreate(null);
                a.OnStart();
                below?.OnStop();
                return a;
            }
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnStop() { }

        public void SetContentView(int layoutResID)
        {
            ContentView = LayoutInflater.Inflate(layoutResID, null);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return ContentView.FindViewById<T>(id);
        }

        public void StartActivity(Type type)
        {
            Start(type);
        }

        // The finished activity leaves the stack; when it was on top, the one below starts again.
        public void Finish()
        {
            lock (UiLock)
            {
                int i = Stack.IndexOf(this);
                if (i < 0)
                    return;
                Stack.RemoveAt(i);
                // On Android the finishing activity gets OnPause, then the one below starts, then
                // this one gets OnStop and OnDestroy; here OnStop comes first and nothing follows
                // it.
                OnStop();
                if (i == Stack.Count && i > 0)
                    Stack[i - 1].OnStart();
            }
        }

        public void RunOnUiThread(Action action)
        {
            // Runs the action at once on the caller's thread under UiLock; Android posts it to the
            // main thread unless the caller is already there.
            lock (UiLock) action();
        }
    }

    public class AlertDialog
    {
        public static readonly List<AlertDialog> Open = new List<AlertDialog>();

        public string Title;
        public string Message;
        public string[] Items;
        public int CheckedItem = -1;
        public string PositiveText, NegativeText;
        EventHandler<DialogClickEventArgs> positive, negative, itemClick;

        public void Show()
        {
            lock (Activity.UiLock) Open.Add(this);
        }

        public void Dismiss()
        {
            lock (Activity.UiLock) Open.Remove(this);
        }

        // which is an item's index, or -1 for the positive button and -2 for the negative one,
        // as DialogInterface numbers them; a button also closes the dialog.
        public void Click(int which)
        {
            lock (Activity.UiLock)
            {
                EventHandler<DialogClickEventArgs> h = which == -1 ? positive : which == -2 ? negative : itemClick;
                if (which >= 0)
                    CheckedItem = which;
                else
                    Dismiss();
                h?.Invoke(this, new DialogClickEventArgs(which));
            }
        }

        public class Builder
        {
            readonly AlertDialog d = new AlertDialog();
            readonly Context context;

            public Builder(Context context)
            {
                this.context = context;
            }

            /// <summary>
            /// The icon is ignored here; Android shows it in the dialog's title.
            /// </summary>
            public Builder SetIcon(int iconId) { return this; }
            public Builder SetTitle(string title) { d.Title = title; return this; }
            public Builder SetTitle(int titleId) { d.Title = context.GetString(titleId); return this; }
            public Builder SetMessage(string message) { d.Message = message; return this; }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                d.PositiveText = text;
                d.positive = handler;
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                d.NegativeText = text;
                d.negative = handler;
                return this;
            }

            public Builder SetSingleChoiceItems(string[] items, int checkedItem, EventHandler<DialogClickEventArgs> handler)
            {
                d.Items = items;
                d.CheckedItem = checkedItem;
                d.itemClick = handler;
                return this;
            }

            public AlertDialog Create() { return d; }

            public AlertDialog Show()
            {
                d.Show();
                return d;
            }
        }
    }
}
