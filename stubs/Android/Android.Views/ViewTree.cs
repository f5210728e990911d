// Part of the Android stand-in (no Android counterpart): walks a view tree in drawing order.
using System.Collections.Generic;

namespace Android.Views
{
    internal static class ViewTree
    {
        public static IEnumerable<View> All(View root)
        {
            if (root == null)
            {
                yield break;
            }
            yield return root;
            if (root is ViewGroup group)
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    foreach (var view in All(group.GetChildAt(i)))
                    {
                        yield return view;
                    }
                }
            }
        }
    }
}
