/*
 * Extension helpers that search the WPF element trees, starting from a given object, for the
 * nearest element of a requested type. They search upward through logical or visual parents, or
 * downward through logical children. Each search returns null when nothing matches.
 */
using System.Windows;
using System.Windows.Media;

namespace MineTra.Extensions
{
	public static class DependencyObjectExtensions
    {
        public static T FindAncestor<T>(this DependencyObject dependencyObject) where T : class
        {
            // The search starts at the parent, so the starting object itself is never returned,
            // even when it is a T.
            DependencyObject parent = LogicalTreeHelper.GetParent(dependencyObject);
            while (parent != null)
            {
                if (parent is T)
                {
                    return (parent as T);
                }
                else
                {
                    parent = LogicalTreeHelper.GetParent(parent);
                }
            }
            return null;
        }

        public static T FindVisualAncestor<T>(this DependencyObject dependencyObject) where T : class
        {
            DependencyObject parent = VisualTreeHelper.GetParent(dependencyObject);
            while (parent != null)
            {
                if (parent is T)
                {
                    return (parent as T);
                }
                else
                {
                    parent = VisualTreeHelper.GetParent(parent);
                }
            }
            return null;
        }

        public static T FindChild<T>(this DependencyObject ancestor) where T : DependencyObject
        {
            // The search is depth-first and pre-order: a child is tested before its own
            // descendants and before its later siblings. Children that are not DependencyObjects,
            // such as plain text content, are skipped.
            var children = LogicalTreeHelper.GetChildren(ancestor);
            foreach (var item in children)
            {
                var child = item as DependencyObject;
                if (child == null)
                    continue;
                if (child is T)
                {
                    return (T)child;
                }
                var result = (DependencyObject)child.FindChild<T>();
                if (result != null)
                {
                    return (T)result;
                }
            }
            return null;
        }
    }
}
