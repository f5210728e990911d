// Part of the Android stand-in (no Android counterpart): what the Device's user sees and does with
// the finger. Dump lists the front activity (title, action bar, each shown view with its id name,
// type, text and state, list rows), the dialogs over it, its options menu, the toasts since the last
// look. The actions find a shown view by its id name (or its text) and
// queue the touch on the UI thread, as a real touch is; a view that is not shown cannot be touched.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Support.V4.View;
using Android.Views.InputMethods;
using Android.Webkit;
using Android.Widget;
using SignaturePad;
using Xamarin.ActionbarSherlockBinding.App;
using Xamarin.ActionbarSherlockBinding.Views;
using ZXing.Mobile;

namespace Android.Views
{
    public static class DeviceScreen
    {
        /// <summary>The screen as text (see the class summary).</summary>
        public static string Dump()
        {
            return AndroidHost.RunOnUiThread(() =>
            {
                var text = new StringBuilder();
                var activity = AndroidHost.CurrentActivity;
                if (activity == null)
                {
                    text.AppendLine("home screen");
                }
                else
                {
                    text.AppendLine("activity: " + activity.LocalClassName);
                    text.AppendLine("title: " + activity.Title);
                    if (activity is OtherAppActivity other)
                    {
                        text.AppendLine("app: " + other.AppName + " " + other.Request);
                    }
                    if (activity is IOptionsMenuActivity sherlock && sherlock.SupportActionBar.DisplayHomeAsUp)
                    {
                        text.AppendLine("action bar: home");
                    }
                    DescribeTree(activity.Window.DecorView, "  ", text);
                    if (activity is IOptionsMenuActivity menuActivity)
                    {
                        var items = OptionsMenu(activity, menuActivity).Items;
                        if (items.Count > 0)
                        {
                            text.AppendLine("menu: " + string.Join(" | ", items.Select(i => string.Format("{0} ({1})", i.TitleFormatted, IdName(activity, i.ItemId)))));
                        }
                    }
                }
                foreach (var window in ShownWindows.InFront)
                {
                    text.AppendLine("dialog:");
                    foreach (var line in window.Describe())
                    {
                        text.AppendLine("  " + line);
                    }
                    if (window.ContentView != null)
                    {
                        DescribeTree(window.ContentView, "  ", text);
                    }
                }
                foreach (var toast in Toast.TakeShown())
                {
                    text.AppendLine("toast: " + toast);
                }
                return text.ToString();
            });
        }

        /// <summary>Taps the shown view: its touch listener, then (unless that took the touch) its click.</summary>
        public static void Tap(string name)
        {
            Act(() =>
            {
                var view = Find(name, true);
                return () =>
                {
                    if (!Touch(view))
                    {
                        if (view is EditText)
                        {
                            view.RequestFocus();
                        }
                        view.PerformClick();
                    }
                };
            });
        }

        /// <summary>Holds a finger on the shown view: its long click.</summary>
        public static void LongTap(string name)
        {
            Act(() =>
            {
                var view = Find(name, true);
                return () => view.PerformLongClick();
            });
        }

        /// <summary>Puts the text into the shown text field (what was there is replaced).</summary>
        public static void Type(string name, string text)
        {
            Act(() =>
            {
                var field = Find(name, true) as TextView ?? throw new NotOnScreenException(name + " is not a text field");
                return () =>
                {
                    field.RequestFocus();
                    field.Text = text ?? string.Empty;
                };
            });
        }

        /// <summary>Presses the soft keyboard's action key (Done) in the shown text field.</summary>
        public static void Enter(string name)
        {
            Act(() =>
            {
                var field = Find(name, true) as TextView ?? throw new NotOnScreenException(name + " is not a text field");
                return () => field.OnEditorAction(ImeAction.Done);
            });
        }

        /// <summary>Taps row <paramref name="position"/> (as Dump numbers them) of the shown list, spinner or suggestion field.</summary>
        public static void Item(string name, int position)
        {
            Act(() =>
            {
                var view = Find(name, true);
                switch (view)
                {
                    case AutoCompleteTextView field:
                        if (position < 0 || position >= field.ShownSuggestions.Count)
                        {
                            throw new NotOnScreenException(string.Format("{0} has no suggestion {1}", name, position));
                        }
                        return () => field.PerformCompletion(position);
                    case AbsSpinner spinner:
                        CheckPosition(spinner, name, position);
                        return () =>
                        {
                            Touch(spinner);
                            spinner.SetSelection(position);
                        };
                    case AdapterView list:
                        CheckPosition(list, name, position);
                        return () => list.PerformItemClick(list.RawAdapter.GetView(position, null, list), position, list.GetItemIdAtPosition(position));
                    default:
                        throw new NotOnScreenException(name + " is not a list");
                }
            });
        }

        /// <summary>Holds a finger on row <paramref name="position"/> of the shown list.</summary>
        public static void LongItem(string name, int position)
        {
            Act(() =>
            {
                var list = Find(name, true) as AdapterView ?? throw new NotOnScreenException(name + " is not a list");
                CheckPosition(list, name, position);
                return () => list.PerformItemLongClick(list.RawAdapter.GetView(position, null, list), position, list.GetItemIdAtPosition(position));
            });
        }

        /// <summary>Swipes the shown pager to its next (or previous) page, or opens (closes) the shown drawer layout.</summary>
        public static void Swipe(string name, bool forward)
        {
            Act(() =>
            {
                switch (Find(name, true))
                {
                    case ViewPager pager:
                        return () => pager.SetCurrentItem(pager.CurrentItem + (forward ? 1 : -1), true);
                    case Android.Support.V4.Widget.DrawerLayout drawer when forward:
                        return () => drawer.OpenDrawer(0);
                    case Android.Support.V4.Widget.DrawerLayout drawer:
                        return () => drawer.CloseDrawer(0);
                    default:
                        throw new NotOnScreenException(name + " cannot be swiped");
                }
            });
        }

        /// <summary>Presses the options-menu item (by id name, title or "home") of the front activity.</summary>
        public static void Menu(string name)
        {
            Act(() =>
            {
                var activity = AndroidHost.CurrentActivity ?? throw new NotOnScreenException("No activity is shown");
                var menuActivity = activity as IOptionsMenuActivity ?? throw new NotOnScreenException("The screen has no menu");
                Xamarin.ActionbarSherlockBinding.Views.MenuItem item;
                if (name == "home" && menuActivity.SupportActionBar.DisplayHomeAsUp)
                {
                    item = new Xamarin.ActionbarSherlockBinding.Views.MenuItem(Android.Resource.Id.Home, 0, new Android.Text.SpannableStringBuilder("home"));
                }
                else
                {
                    item = OptionsMenu(activity, menuActivity).Items.FirstOrDefault(i => IdName(activity, i.ItemId) == name
                               || string.Equals(i.TitleFormatted?.ToString(), name, StringComparison.OrdinalIgnoreCase))
                           ?? throw new NotOnScreenException("The menu has no item " + name);
                }
                return () => menuActivity.OnOptionsItemSelected(item);
            });
        }

        /// <summary>Presses a button or item of the newest dialog.</summary>
        public static void Dialog(string choice)
        {
            Act(() =>
            {
                var window = ShownWindows.Top ?? throw new NotOnScreenException("No dialog is shown");
                return () =>
                {
                    if (!window.Press(choice))
                    {
                        throw new NotOnScreenException("The dialog has no button or item " + choice);
                    }
                };
            });
        }

        /// <summary>Signs on the shown signature pad: strokes separated by ';', each "x,y x,y …" in pad pixels (720 x 400).</summary>
        public static void Sign(string strokes)
        {
            var parsed = (strokes ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(stroke => stroke.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(number => float.Parse(number, CultureInfo.InvariantCulture)).ToArray())
                .ToList();
            if (parsed.Count == 0 || parsed.Any(points => points.Length < 2 || points.Length % 2 != 0))
            {
                throw new NotOnScreenException("A signature is strokes separated by ';', each of points x,y");
            }
            Act(() =>
            {
                var pad = Shown().OfType<SignaturePadView>().FirstOrDefault() ?? throw new NotOnScreenException("No signature pad is shown");
                return () => parsed.ForEach(pad.AddStroke);
            });
        }

        /// <summary>Holds a barcode of the value to the open scanner.</summary>
        public static void Scan(string value)
        {
            if (!MobileBarcodeScanner.Present(value))
            {
                throw new NotOnScreenException(MobileBarcodeScanner.Scanning == null ? "No scanner is open" : "The scanner did not read " + value);
            }
        }

        /// <summary>
        /// On the UI thread: finds what the user touches (an ArgumentException, back to the caller,
        /// when it is not there), then runs the app's handlers; what escapes them is a crash of the app.
        /// </summary>
        private static void Act(Func<Action> find)
        {
            AndroidHost.RunOnUiThread(() =>
            {
                var action = find();
                try
                {
                    action();
                }
                catch (NotOnScreenException)
                {
                    throw;
                }
                catch (Exception e)
                {
                    AndroidHost.OnUncaughtException(e);
                }
            });
        }

        /// <summary>The view of the front screen (newest dialog first) with that id name, or else that text, or for "-" (as the dump names it) the text field without an id.</summary>
        public static View Find(string name, bool mustBeEnabled)
        {
            var view = AndroidHost.RunOnUiThread(() =>
            {
                var shown = Shown().ToList();
                var context = AndroidHost.CurrentActivity as Context;
                return shown.FirstOrDefault(v => v.Id != View.NoId && IdName(v.Context ?? context, v.Id) == name)
                       ?? shown.OfType<TextView>().FirstOrDefault(v => string.Equals(v.Text, name, StringComparison.OrdinalIgnoreCase))
                       ?? (name == "-" ? shown.OfType<EditText>().FirstOrDefault(v => v.Id == View.NoId) : null);
            });
            if (view == null)
            {
                throw new NotOnScreenException(ShownWindows.Top == null ? "No view " + name + " is shown" : "No view " + name + " is in the dialog in front");
            }
            if (mustBeEnabled && !view.Enabled)
            {
                throw new NotOnScreenException(name + " is disabled");
            }
            return view;
        }

        /// <summary>The views the finger can reach: those of the newest dialog while one is shown, else the activity's.</summary>
        private static IEnumerable<View> Shown()
        {
            var window = ShownWindows.Top;
            if (window != null)
            {
                foreach (var view in ShownViews(window.ContentView, true))
                {
                    yield return view;
                }
                yield break;
            }
            var activity = AndroidHost.CurrentActivity;
            if (activity != null)
            {
                foreach (var view in ShownViews(activity.Window.DecorView, true))
                {
                    yield return view;
                }
            }
        }

        /// <summary>The shown views of the tree; a list's header views too when asked (they can be tapped, the dump shows them as rows).</summary>
        private static IEnumerable<View> ShownViews(View root, bool withListHeaders = false)
        {
            if (root == null || root.Visibility != ViewStates.Visible)
            {
                yield break;
            }
            yield return root;
            if (root is ViewPager pager)
            {
                foreach (var view in ShownViews(pager.CurrentPageView, withListHeaders))
                {
                    yield return view;
                }
            }
            else if (root is ListView list && withListHeaders)
            {
                foreach (var view in list.HeaderViews.SelectMany(header => ShownViews(header, true)))
                {
                    yield return view;
                }
            }
            else if (root is ViewGroup group && !(root is AdapterView))
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    foreach (var view in ShownViews(group.GetChildAt(i), withListHeaders))
                    {
                        yield return view;
                    }
                }
            }
        }

        private static void DescribeTree(View root, string indent, StringBuilder text)
        {
            foreach (var view in ShownViews(root))
            {
                var line = Describe(view);
                if (line != null)
                {
                    text.AppendLine(indent + line);
                }
                if (view is AdapterView list && list.RawAdapter != null && !(view is AbsSpinner))
                {
                    for (var position = 0; position < list.Count; position++)
                    {
                        text.AppendLine(string.Format("{0}  [{1}] {2}", indent, position, RowText(list.RawAdapter.GetView(position, null, list))));
                    }
                }
            }
        }

        /// <summary>"idname Type "text" state…" for a view worth a line (it has an id or shows something), else null.</summary>
        private static string Describe(View view)
        {
            var parts = new List<string>();
            var shows = false;
            switch (view)
            {
                case TextView textView:
                    shows = textView.Text.Length > 0;
                    parts.Add(Quote(Shown(textView)));
                    if (textView.Text.Length == 0 && !string.IsNullOrEmpty(textView.Hint))
                    {
                        parts.Add("hint=" + Quote(textView.Hint));
                    }
                    if (textView is CompoundButton button)
                    {
                        parts.Add(button.Checked ? "checked" : "unchecked");
                    }
                    if (textView is AutoCompleteTextView suggestions && suggestions.ShownSuggestions.Count > 0)
                    {
                        parts.Add(string.Format("suggestions: {0}", string.Join(" | ", suggestions.ShownSuggestions
                            .Select((position, i) => string.Format("[{0}] {1}", i, suggestions.Adapter.GetItem(position))))));
                    }
                    break;
                case ImageView imageView:
                    parts.Add("image=" + DrawableName(view.Context, imageView.Drawable));
                    break;
                case ProgressBar _:
                    parts.Add("busy");
                    break;
                case WebView webView:
                    parts.Add(string.Format("url={0} title={1} progress={2}", webView.Url, Quote(webView.Title), webView.Progress));
                    break;
                case ViewPager pager:
                    parts.Add(string.Format("page {0}/{1}", pager.CurrentItem + 1, pager.Adapter?.Count ?? 0));
                    break;
                case SignaturePadView pad:
                    parts.Add(pad.IsBlank ? "blank" : string.Format("{0} strokes", pad.StrokeCount));
                    break;
                case AbsSpinner spinner:
                    parts.Add(spinner.SelectedItemPosition < 0 ? "nothing selected"
                        : string.Format("[{0}] \"{1}\"", spinner.SelectedItemPosition, RowText(spinner.RawAdapter.GetView(spinner.SelectedItemPosition, null, spinner))));
                    parts.Add(string.Format("({0} options)", spinner.Count));
                    break;
                case AdapterView list:
                    parts.Add(string.Format("{0} rows", list.Count));
                    break;
            }
            if ((view.Id == View.NoId && !shows) || (parts.Count == 0 && view is ViewGroup && !view.Clickable))
            {
                return null;
            }
            if (!view.Enabled)
            {
                parts.Add("disabled");
            }
            if (view.IsFocused && view is EditText)
            {
                parts.Add("focused");
            }
            var id = view.Id == View.NoId ? "-" : IdName(view.Context, view.Id);
            return string.Format("{0} {1} {2}", id, view.GetType().Name, string.Join(" ", parts)).TrimEnd();
        }

        /// <summary>A list row as one line: the texts (and checked states, images with ids) of its shown views.</summary>
        internal static string RowText(View row)
        {
            var parts = new List<string>();
            foreach (var view in ShownViews(row))
            {
                switch (view)
                {
                    case CompoundButton button:
                        parts.Add(string.Format("{0}{1}", button.Checked ? "[x]" : "[ ]", button.Text.Length > 0 ? " " + button.Text : ""));
                        break;
                    case TextView textView when textView.Text.Length > 0:
                        parts.Add(Shown(textView));
                        break;
                    case ImageView imageView when view.Id != View.NoId && imageView.Drawable != null:
                        parts.Add(string.Format("{0}={1}", IdName(view.Context, view.Id), DrawableName(view.Context, imageView.Drawable)));
                        break;
                }
            }
            return string.Join(" | ", parts);
        }

        private static Xamarin.ActionbarSherlockBinding.Views.Menu OptionsMenu(Activity activity, IOptionsMenuActivity menuActivity)
        {
            var menu = new Xamarin.ActionbarSherlockBinding.Views.Menu(activity);
            if (menuActivity.OnCreateOptionsMenu(menu))
            {
                menuActivity.OnPrepareOptionsMenu(menu);
            }
            return menu;
        }

        private static void CheckPosition(AdapterView list, string name, int position)
        {
            if (list.RawAdapter == null || position < 0 || position >= list.Count)
            {
                throw new NotOnScreenException(string.Format("{0} has no row {1}", name, position));
            }
        }

        /// <summary>A finger touches the middle of the view; true when its touch listener took the touch.</summary>
        private static bool Touch(View view)
        {
            var x = view.Width / 2f;
            var handled = view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, x, 24, 0));
            handled |= view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, x, 24, 0));
            return handled;
        }

        private static string Shown(TextView view)
        {
            return view.TransformationMethod == null ? view.Text : view.TransformationMethod.GetTransformation(view.Text);
        }

        private static string Quote(string text)
        {
            return "\"" + (text ?? string.Empty).Replace("\n", "\\n") + "\"";
        }

        private static string IdName(Context context, int id)
        {
            return LayoutInflater.IdName(context, id);
        }

        private static string DrawableName(Context context, Drawable drawable)
        {
            switch (drawable)
            {
                case null:
                    return "none";
                case BitmapDrawable bitmap:
                    return bitmap.Bitmap == null ? "bitmap" : string.Format("bitmap {0}x{1}", bitmap.Bitmap.Width, bitmap.Bitmap.Height);
                default:
                    if (drawable.ResourceId == 0)
                    {
                        return drawable.GetType().Name;
                    }
                    try
                    {
                        return context.Resources.GetResourceEntryName(drawable.ResourceId);
                    }
                    catch (Content.Res.Resources.NotFoundException)
                    {
                        return drawable.ResourceId.ToString(CultureInfo.InvariantCulture);
                    }
            }
        }

        /// <summary>What the user tried is not on the screen (no such view, row, item or button, or it is disabled).</summary>
        public class NotOnScreenException : ArgumentException
        {
            public NotOnScreenException(string message) : base(message)
            {
            }
        }
    }
}
