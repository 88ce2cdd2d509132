/*
 *  FastProperty
*/

using System;
using System.Reflection;

namespace ProtoBuffer.Helpers.FastProperty
{
    /// <summary>
    /// Untyped view of one property: object-based get and set, so callers can read and write a
    /// property without knowing its declaring or value type at compile time.
    /// </summary>
    internal interface IPropertyAccessor
    {
        PropertyInfo PropertyInfo { get; }
        bool HasGetter { get; }
        bool HasSetter { get; }
        /// <summary>
        /// Position of the property in its type's GetProperties array, or -1 when the creator gives
        /// none.
        /// </summary>
        int Index { get; }

        object GetValue(object source);
        void SetValue(object source, object value);
    }
}
