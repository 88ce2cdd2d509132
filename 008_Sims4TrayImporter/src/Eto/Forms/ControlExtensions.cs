/*
 * Adds lookup helpers that find a direct child of an Eto.Forms container by its ID, compared
 * ignoring case, with an optional filter on the child's type; nested children are not searched.
 */
using System;

namespace Eto.Forms
{
    // Summary:
    //     Extensions for the Eto.Forms.Control class.
    public static class ControlExtensions
    {
        public static Control FindChild(this Control c, string id)
        {
            return FindChild(c, null, id);
        }

        /// <summary>
        /// Returns null when id is null or c is not a Container. The first child whose type fits
        /// and whose ID matches wins, and children without an ID are passed over.
        /// </summary>
        public static Control FindChild(this Control c, Type type, string id)
        {
            if (id == null)
                return null;
            var container = c as Container;
            if (container == null)
                return null;
            foreach (Control child in container.Children)
            {
                if (type != null && !type.IsAssignableFrom(child.GetType()))
                    continue;
                if (child.ID == null)
                    continue;
                if (child.ID.Equals(id, StringComparison.OrdinalIgnoreCase))
                    return child;
            }
            return null;
        }

        public static TControl FindChild<TControl>(this Control c, string id)
            where TControl : Control
        {
            return FindChild(c, typeof(TControl), id) as TControl;
        }
    }
}
