/*
 *  FastProperty
*/

using System;
using System.Reflection;

namespace ProtoBuffer.Helpers.FastProperty
{
    /// <summary>
    /// Typed accessor whose getter and setter are open-instance delegates over the property's own
    /// accessor methods, so calls skip reflection; TObject must be a reference type.
    /// </summary>
    internal sealed class PropertyAccessor<TObject, TValue> : IPropertyAccessor
        where TObject : class
    {
        public PropertyAccessor(PropertyInfo propertyInfo, int index = -1)
        {
            PropertyInfo = propertyInfo;

            MethodInfo getMethod = propertyInfo.GetGetMethod(true);
            MethodInfo setMethod = propertyInfo.GetSetMethod(true);

            // GetGetMethod(true) also finds non-public accessors; a missing accessor leaves its
            // delegate null, which HasGetter and HasSetter report.
            if (getMethod != null)
            {
                getter = (Func<TObject, TValue>)Delegate.CreateDelegate(typeof(Func<TObject, TValue>), getMethod);
            }

            if (setMethod != null)
            {
                setter = (Action<TObject, TValue>)Delegate.CreateDelegate(typeof(Action<TObject, TValue>), setMethod);
            }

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

        #region IPropertyAccessor Members

        public TValue GetValue(TObject source)
        {
            return getter(source);
        }

        /// <summary>
        /// source is cast with as, so an object of another type reaches the getter as null.
        /// </summary>
        object IPropertyAccessor.GetValue(object source)
        {
            return getter(source as TObject);
        }

        public void SetValue(TObject source, TValue value)
        {
            setter(source, value);
        }

        void IPropertyAccessor.SetValue(object source, object value)
        {
            // Conversion runs only for non-enum value-type properties when value is not already
            // TValue; for example int 5 set on a long property becomes 5L. A failed conversion is
            // swallowed and the cast below then throws, for example InvalidCastException for "abc"
            // on an int property. Enum properties need a value of the exact enum type.
            try
            {
                // value 형식이 다르지만 변환가능이면 변환한다.
                if (!(value is TValue) && PropertyInfo.PropertyType.IsValueType && (!PropertyInfo.PropertyType.IsEnum))
                {
                    value = System.Convert.ChangeType(value, typeof(TValue));
                }
            }
            catch
            {
            }

            setter(source as TObject, (TValue)value);
        }

        #endregion IPropertyAccessor Members

        private Func<TObject, TValue> getter;
        private Action<TObject, TValue> setter;

        /// <summary>
        /// Both statics forward to PropertyAccessor, so they share its cache and do not use this
        /// class's type arguments.
        /// </summary>
        public static IPropertyAccessor Create(PropertyInfo propertyInfo, int index = -1)
        {
            return PropertyAccessor.Create(propertyInfo, index);
        }

        public static IPropertyAccessor CreateNew(PropertyInfo propertyInfo, int index = -1)
        {
            return PropertyAccessor.CreateNew(propertyInfo, index);
        }
    }
}
