// Stand-in of Mono.Android's Android.Views and Android.Widget: plain view objects that keep what
// the app sets on them, so the host can print them and a user's taps reach the app's handlers.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Views
{
    public class View
    {
        public int Id;
        public ViewGroup Parent;
        public ViewGroup.LayoutParams LayoutParameters = new ViewGroup.LayoutParams();
        public int BackgroundResource;
        public event EventHandler Click;

        public void SetBackgroundResource(int resid)
        {
            BackgroundResource = resid;
        }

        public bool RequestFocus()
        {
            // Always returns true and moves no focus; Android returns whether the view actually
            // took focus.
            return true;
        }

        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public virtual T FindViewById<T>(int id) where T : View
        {
            return Id == id ? this as T : null;
        }
    }

    public class ViewGroup : View
    {
        public readonly List<View> Children = new List<View>();

        public class LayoutParams
        {
            public int Width = -2;
            public int Height = -2;
        }

        public void AddView(View child)
        {
            child.Parent = this;
            Children.Add(child);
        }

        public override T FindViewById<T>(int id)
        {
            T found = base.FindViewById<T>(id);
            foreach (View v in Children)
                found = found ?? v.FindViewById<T>(id);
            return found;
        }
    }

    public class LayoutInflater
    {
        readonly Context context;

        public LayoutInflater(Context context)
        {
            this.context = context;
        }

        public View Inflate(int resource, ViewGroup root)
        {
            // The root is ignored; Android attaches the inflated view to a non-null root and
            // returns that root.
            return Android.Runtime.ResourceIdManager.Inflate(context.GetType().Assembly, resource);
        }
    }
}

namespace Android.Widget
{
    public class TextView : View
    {
        public string Text = "";
        public Color TextColor = Color.White;
        public int TextAppearance;
        public float TextSize;
        public Paint Paint = new Paint();
        public int PaddingLeft, PaddingTop, PaddingRight, PaddingBottom;

        public void SetTextColor(Color color)
        {
            TextColor = color;
        }

        public void SetTextAppearance(Context context, int resId)
        {
            TextAppearance = resId;
        }

        public void SetTextSize(ComplexUnitType unit, float size)
        {
            // The unit is dropped and the number is kept as given, while Android converts it to
            // pixels by that unit.
            TextSize = size;
        }
    }

    public class EditText : TextView { }

    public class Button : TextView { }

    public class CompoundButton : Button
    {
        bool isChecked;
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public class CheckedChangeEventArgs : EventArgs
        {
            public bool IsChecked;
        }

        public virtual bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs { IsChecked = value });
            }
        }

        public override bool PerformClick()
        {
            Checked = !Checked;
            return base.PerformClick();
        }
    }

    public class CheckBox : CompoundButton { }

    // A radio button is only checked by a tap, and checking it unchecks the others of its group.
    public class RadioButton : CompoundButton
    {
        public override bool Checked
        {
            get { return base.Checked; }
            set
            {
                if (value && Parent is RadioGroup)
                    foreach (View v in Parent.Children)
                        if (v != this && v is RadioButton r)
                            r.Checked = false;
                base.Checked = value;
            }
        }

        public override bool PerformClick()
        {
            Checked = true;
            return true;
        }
    }

    public class RadioGroup : ViewGroup { }

    public class ProgressBar : View
    {
        public int Progress;
    }

    public class ImageView : View
    {
        public int ImageResource;

        public void SetImageResource(int resId)
        {
            ImageResource = resId;
        }
    }

    public abstract class BaseAdapter
    {
        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        // The host draws the rows anew each time it shows the screen.
        public void NotifyDataSetChanged() { }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public class AdapterView : ViewGroup
    {
        public class ItemClickEventArgs : EventArgs
        {
            public int Position;
        }

        public class ItemLongClickEventArgs : EventArgs
        {
            public int Position;
        }
    }

    public class ListView : AdapterView
    {
        public BaseAdapter Adapter;
        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

        public void PerformItemClick(int position)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs { Position = position });
        }

        public void PerformItemLongClick(int position)
        {
            ItemLongClick?.Invoke(this, new ItemLongClickEventArgs { Position = position });
        }
    }

    public enum ToastLength { Short, Long }

    public class Toast
    {
        public static readonly List<string> Shown = new List<string>();
        string text;

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            // The duration is ignored here.
            return new Toast { text = text };
        }

        public void Show()
        {
            lock (Android.App.Activity.UiLock) Shown.Add(text);
        }
    }
}
