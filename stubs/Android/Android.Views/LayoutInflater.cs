// Stand-in of android.view.LayoutInflater (Mono.Android): builds views from the app's layout XML
// (Resources/layout/NAME.xml for Resource.Layout.NAME): element name -> view class (Android.Widget,
// Android.Views, Android.Webkit, or a fully qualified class), android:id -> Resource.Id by name,
// text/hint/src/entries through the app's resources, android:onClick -> the context's [Export] method.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Android.Content;
using Android.Text.Method;
using Android.Widget;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNamespace = "http://schemas.android.com/apk/res/android";
        private static readonly string[] PlainNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };
        private static readonly Dictionary<string, Type> ViewTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, int> MadeIds = new Dictionary<string, int>();
        private static readonly Dictionary<int, string> MadeIdNames = new Dictionary<int, string>();

        protected LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        /// <summary>
        /// Each call makes a new inflater; Android returns the one held by the context's inflater
        /// service.
        /// </summary>
        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var framework = FrameworkLayout(resource);
            if (framework != null)
            {
                return Attach(framework, root, attachToRoot);
            }

            var file = Context.Resources.GetResourceFile(resource, "layout");
            var element = XDocument.Load(file, LoadOptions.SetLineInfo).Root;
            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                {
                    throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                }
                InflateChildren(element, root, file);
                return root;
            }
            return Attach(CreateView(element, file), root, attachToRoot);
        }

        /// <summary>The name of an id as the dump shows it: Resource.Id's field, or the name a layout gave an id the app never names.</summary>
        public static string IdName(Context context, int id)
        {
            if (id == View.NoId)
            {
                return null;
            }
            lock (MadeIds)
            {
                if (MadeIdNames.TryGetValue(id, out var made))
                {
                    return made;
                }
            }
            var framework = typeof(Android.Resource.Id).GetFields().FirstOrDefault(f => (int)f.GetValue(null) == id);
            if (framework != null)
            {
                return "android:" + framework.Name.ToLowerInvariant();
            }
            try
            {
                return context.Resources.GetResourceEntryName(id);
            }
            catch (Content.Res.Resources.NotFoundException)
            {
                return id.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>The id a name stands for (as IdName gives it), or View.NoId.</summary>
        public static int IdOf(Context context, string name)
        {
            lock (MadeIds)
            {
                if (MadeIds.TryGetValue(name, out var made))
                {
                    return made;
                }
            }
            if (name.StartsWith("android:", StringComparison.Ordinal))
            {
                var field = typeof(Android.Resource.Id).GetFields().FirstOrDefault(f => f.Name.Equals(name.Substring(8), StringComparison.OrdinalIgnoreCase));
                return field == null ? View.NoId : (int)field.GetValue(null);
            }
            var id = context.Resources.GetIdentifier(name, "id", null);
            return id == 0 ? View.NoId : id;
        }

        private View Attach(View view, ViewGroup root, bool attachToRoot)
        {
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        private View FrameworkLayout(int resource)
        {
            switch (resource)
            {
                case Android.Resource.Layout.SimpleListItem1:
                case Android.Resource.Layout.SimpleSpinnerItem:
                case Android.Resource.Layout.SimpleSpinnerDropDownItem:
                    // These are built in code as one unstyled view rather than from Android's own
                    // layout files, so the padding, minimum heights and extra views of those files
                    // do not appear.
                    return new TextView(Context) { Id = Android.Resource.Id.Text1, LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent) };
                case Android.Resource.Layout.ListContent:
                    return new ListView(Context) { Id = Android.Resource.Id.List, LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent) };
                default:
                    return null;
            }
        }

        private void InflateChildren(XElement parentElement, ViewGroup parent, string file)
        {
            foreach (var element in parentElement.Elements())
            {
                switch (element.Name.LocalName)
                {
                    case "requestFocus":
                        parent.RequestFocus();
                        break;
                    case "include":
                        var included = Context.Resources.GetIdentifier(((string)element.Attribute("layout")).Substring(1), "layout", null);
                        var before = parent.ChildCount;
                        Inflate(included, parent, true);
                        // Only the id is copied, and after a merge it lands on the last child
                        // added; Android also copies visibility and layout_* attributes and
                        // ignores the id for a merge.
                        var id = (string)element.Attribute(AndroidNamespace + "id");
                        if (id != null && parent.ChildCount > before)
                        {
                            parent.GetChildAt(parent.ChildCount - 1).Id = ParseId(id);
                        }
                        break;
                    default:
                        parent.AddView(CreateView(element, file));
                        break;
                }
            }
        }

        private View CreateView(XElement element, string file)
        {
            var name = element.Name.LocalName == "view" ? (string)element.Attribute("class") : element.Name.LocalName;
            var type = FindViewType(name);
            if (type == null)
            {
                throw new InflateException(string.Format("Binary XML file {0} line #{1}: Error inflating class {2}", file, ((IXmlLineInfo)element).LineNumber, name));
            }
            View view;
            try
            {
                // This calls the (Context) constructor and sets attributes afterwards, where
                // Android calls (Context, IAttributeSet), so a custom view sees no attributes
                // while it is being constructed.
                view = (View)Activator.CreateInstance(type, Context);
            }
            catch (TargetInvocationException e)
            {
                throw new InflateException(string.Format("Binary XML file {0} line #{1}: Error inflating class {2}", file, ((IXmlLineInfo)element).LineNumber, name), e.InnerException);
            }
            // Plain ViewGroup.LayoutParams are set even when there is no root; Android sets none
            // then, and otherwise asks the parent for its own kind, which keeps weights and
            // margins.
            view.LayoutParameters = new ViewGroup.LayoutParams(Dimension(element, "layout_width"), Dimension(element, "layout_height"));
            ApplyAttributes(view, element);
            if (view is ViewGroup group)
            {
                InflateChildren(element, group, file);
            }
            return view;
        }

        private void ApplyAttributes(View view, XElement element)
        {
            // Attributes not matched below, and all styles and themes, are ignored.
            foreach (var attribute in element.Attributes().Where(a => a.Name.Namespace == AndroidNamespace))
            {
                var value = attribute.Value;
                switch (attribute.Name.LocalName)
                {
                    case "id":
                        view.Id = ParseId(value);
                        break;
                    case "text" when view is TextView textView:
                        textView.Text = Context.Resources.ResolveText(value);
                        break;
                    case "hint" when view is TextView textView:
                        textView.Hint = Context.Resources.ResolveText(value);
                        break;
                    // Only password variants take effect; Android's inputType also sets keyboard
                    // and line behaviour.
                    case "inputType" when view is TextView textView:
                        if (value.Contains("Password") && !value.Contains("VisiblePassword"))
                        {
                            textView.TransformationMethod = new PasswordTransformationMethod();
                        }
                        break;
                    case "password" when view is TextView textView && value == "true":
                        textView.TransformationMethod = new PasswordTransformationMethod();
                        break;
                    case "checked" when view is CompoundButton button:
                        button.Checked = value == "true";
                        break;
                    case "src" when view is ImageView imageView:
                        imageView.SetImageResource(ResourceId(value));
                        break;
                    // Any AdapterView gets a SimpleListItem1 adapter; Android reads entries only
                    // on ListView and spinners, and spinners use spinner item layouts.
                    case "entries" when view is AdapterView adapterView:
                        var items = Context.Resources.GetStringArray(ResourceId(value));
                        adapterView.RawAdapter = new ArrayAdapter(Context, Android.Resource.Layout.SimpleListItem1, items);
                        break;
                    case "visibility":
                        view.Visibility = value == "gone" ? ViewStates.Gone : value == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
                        break;
                    case "enabled":
                        view.Enabled = value != "false";
                        break;
                    case "clickable":
                        view.Clickable = value == "true";
                        break;
                    case "onClick":
                        var methodName = value;
                        view.Click += (sender, args) => CallOnClick(view, methodName);
                        break;
                }
            }
        }

        /// <summary>As Android does at click time: the public method NAME(View) that the context exports.</summary>
        private void CallOnClick(View view, string methodName)
        {
            var method = Context.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(View)
                                     && m.GetCustomAttribute<Java.Interop.ExportAttribute>() is Java.Interop.ExportAttribute export
                                     && (export.Name ?? m.Name) == methodName);
            if (method == null)
            {
                throw new InvalidOperationException(string.Format("Could not find method {0}(View) in the activity class {1} for onClick handler on view class {2} with id '{3}'",
                    methodName, Context.GetType().FullName, view.GetType().FullName, IdName(Context, view.Id)));
            }
            try
            {
                method.Invoke(Context, new object[] { view });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        private int ParseId(string value)
        {
            return ParseId(Context, value);
        }

        /// <summary>The id an "@+id/name" (or "@id/name", "@android:id/name") stands for.</summary>
        internal static int ParseId(Context context, string value)
        {
            var name = value.Substring(value.IndexOf('/') + 1);
            if (value.StartsWith("@android:", StringComparison.Ordinal))
            {
                return IdOf(context, "android:" + name);
            }
            var id = context.Resources.GetIdentifier(name, "id", null);
            if (id != 0)
            {
                return id;
            }
            // aapt gives every @+id its own number; the app's Resource class lists only those it names.
            lock (MadeIds)
            {
                if (!MadeIds.TryGetValue(name, out id))
                {
                    // Ids are numbered at run time in order of first use across all contexts: the
                    // first unknown name gets 0x7f7f0000, the next 0x7f7f0001.
                    id = 0x7f7f0000 + MadeIds.Count;
                    MadeIds[name] = id;
                    MadeIdNames[id] = name;
                }
                return id;
            }
        }

        private int ResourceId(string reference)
        {
            var slash = reference.IndexOf('/');
            var type = reference.Substring(1, slash - 1).TrimStart('+');
            var id = Context.Resources.GetIdentifier(reference.Substring(slash + 1), type, null);
            if (id == 0)
            {
                throw new InflateException("Resource not found: " + reference);
            }
            return id;
        }

        private int Dimension(XElement element, string name)
        {
            var value = (string)element.Attribute(AndroidNamespace + name);
            switch (value)
            {
                case null:
                case "wrap_content":
                    return ViewGroup.LayoutParams.WrapContent;
                case "match_parent":
                case "fill_parent":
                    return ViewGroup.LayoutParams.MatchParent;
            }
            var digits = new string(value.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
            if (!float.TryParse(digits, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
            {
                return ViewGroup.LayoutParams.WrapContent;
            }
            // Only px stays as given; every other unit, sp and mm included, is scaled by Density
            // and truncated, so 10.5dp at density 1.5 gives 15 where Android rounds to 16.
            return value.EndsWith("px", StringComparison.Ordinal) ? (int)number : (int)(number * Context.Resources.DisplayMetrics.Density);
        }

        private static Type FindViewType(string name)
        {
            lock (ViewTypes)
            {
                if (ViewTypes.Count == 0)
                {
                    foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        Type[] types;
                        try
                        {
                            types = assembly.GetTypes();
                        }
                        catch (ReflectionTypeLoadException e)
                        {
                            types = e.Types.Where(t => t != null).ToArray();
                        }
                        foreach (var type in types.Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract && t.FullName != null))
                        {
                            ViewTypes[type.FullName.Replace('+', '.')] = type;
                        }
                    }
                }
                // Matching ignores case, unlike Android's exact class names.
                if (name.Contains('.'))
                {
                    return ViewTypes.TryGetValue(name, out var qualified) ? qualified : null;
                }
                foreach (var prefix in PlainNamespaces)
                {
                    if (ViewTypes.TryGetValue(prefix + name, out var plain))
                    {
                        return plain;
                    }
                }
                return null;
            }
        }
    }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message)
        {
        }

        public InflateException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
