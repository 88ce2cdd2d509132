/*
 *  FastProperty
*/

using System;
using System.Reflection;
using System.Collections.Concurrent;

namespace ProtoBuffer.Helpers.FastProperty
{
    /// <summary>
    /// Holds the static factory and per-property cache; the accessors it hands out are
    /// PropertyAccessor&lt;TObject, TValue&gt; instances typed to the exact property.
    /// </summary>
    internal sealed class PropertyAccessor : IPropertyAccessor
    {
        public PropertyAccessor(PropertyInfo propertyInfo, int index = -1)
        {
            PropertyInfo = propertyInfo;

            MethodInfo getMethod = propertyInfo.GetGetMethod(true);
            MethodInfo setMethod = propertyInfo.GetSetMethod(true);

            getter = (Func<object, object>)Delegate.CreateDelegate(typeof(Func<object, object>), getMethod);
            setter = (Action<object, object>)Delegate.CreateDelegate(typeof(Action<object, object>), setMethod);

            Index = index;
        }

        public PropertyInfo PropertyInfo { get; }

        public bool HasGetter
        {
            get { return getter != null; }
        }

        public bool HasSetter
        {
            get { return setter != null; }
        }

        public int Index { get; }

        public object GetValue(object source)
        {
            return getter(source);
        }

        public void SetValue(object source, object value)
        {
            setter(source, value);
        }

        private Func<object, object> getter;
        private Action<object, object> setter;

        /// <summary>
        /// Process-wide cache keyed by PropertyInfo, used by Create here and by the generic class's
        /// Create; nothing in this class removes entries.
        /// </summary>
        private static ConcurrentDictionary<PropertyInfo, IPropertyAccessor> _cache = new ConcurrentDictionary<PropertyInfo, IPropertyAccessor>();

        /// <summary>
        /// Returns the cached accessor or builds and stores one. The key ignores index, so a later
        /// call with another index gets the first call's Index. Threads that miss together each
        /// build one; TryAdd keeps the first and the others return uncached copies.
        /// </summary>
        public static IPropertyAccessor Create(PropertyInfo propertyInfo, int index = -1)
        {
            IPropertyAccessor instance;
            if (!_cache.TryGetValue(propertyInfo, out instance))
            {
                instance = CreateNew(propertyInfo, index);
                _cache.TryAdd(propertyInfo, instance);
            }

            return instance;
        }

        /// <summary>
        /// Builds an uncached accessor by closing PropertyAccessor&lt;,&gt; over DeclaringType and
        /// PropertyType; a struct declaring type fails the class constraint and MakeGenericType
        /// throws ArgumentException.
        /// </summary>
        public static IPropertyAccessor CreateNew(PropertyInfo propertyInfo, int index = -1)
        {
            Type t = typeof(PropertyAccessor<,>).MakeGenericType(propertyInfo.DeclaringType, propertyInfo.PropertyType);
            return (IPropertyAccessor)Activator.CreateInstance(t, propertyInfo, index);
        }
    }
}
