/*
 *  FastProperty
*/

using System;
using System.Linq;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace ProtoBuffer.Helpers.FastProperty
{
    /// <summary>
    /// Name-keyed table of accessors for one type, with a per-type static cache; Create reuses the
    /// cached table, CreateNew always builds a fresh one.
    /// </summary>
    internal sealed class PropertyAccessorCollection
    {
        /// <summary>
        /// Stays null when the type has no public properties; Properties then creates an empty
        /// table on first use, and Count and EnumerateProperties treat null as empty.
        /// </summary>
        private Hashtable properties;

        /// <summary>
        /// 기본 생성자. CreateNew를 내부적으로 사용.
        /// </summary>
        /// <param name="type">대상 개체의 형식</param>
        public PropertyAccessorCollection(Type type)
        {
            this.Type = type;

            // Only public instance and static properties are returned; static properties and
            // indexers are skipped. If two properties share a name, for example a hiding property
            // in a derived type, the later one overwrites the earlier in the table.
            PropertyInfo[] propertyInfos = type.GetProperties();
            if (propertyInfos.Length > 0)
            {
                properties = new Hashtable(propertyInfos.Length);

                for (int i = 0, count = propertyInfos.Length; i < count; i++)
                {
                    // GetAccessors returns only public accessors, so a property with any static
                    // public accessor is dropped; indexers are dropped because their accessors
                    // need extra arguments.
                    if (propertyInfos[i].GetIndexParameters().Length > 0 || propertyInfos[i].GetAccessors().Any(m => m.IsStatic))
                    {
                        continue;
                    }
                    // Index counts array positions before skipping, so it can have gaps: if
                    // element 0 is an indexer, the first stored property gets Index 1. CreateNew
                    // bypasses the per-property cache, so each collection owns its accessors.
                    properties[propertyInfos[i].Name] = PropertyAccessor.CreateNew(propertyInfos[i], i);
                }
            }
        }

        /// <summary>
        /// 대상 개체의 형식
        /// </summary>
        public Type Type { get; private set; }

        /// <summary>
        /// Returns the live table, so changing its entries changes later lookups for every holder
        /// of this instance, including callers of the cached Create.
        /// </summary>
        public Hashtable Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = new Hashtable();
                }

                return properties;
            }
        }

        /// <summary>
        /// 속성 정보의 개수
        /// </summary>
        public int Count
        {
            get
            {
                if (properties == null)
                {
                    return 0;
                }

                return properties.Count;
            }
        }

        /// <summary>
        /// 이름으로 속성 정보(IPropertyAccessor)를 가져오기.
        /// </summary>
        /// <param name="propertyName">대상 개체의 속성(Properties) 이름</param>
        /// <returns>IPropertyAccessor</returns>
        public IPropertyAccessor GetProperty(string propertyName)
        {
            // Goes through Properties, so an unknown name, or a type with no properties, gives
            // null rather than throwing.
            return Properties[propertyName] as IPropertyAccessor;
        }

        /// <summary>
        /// Yields in Hashtable order, which is unspecified; use the ordered variant where field
        /// order matters.
        /// </summary>
        public IEnumerable<IPropertyAccessor> EnumerateProperties()
        {
            if (properties != null)
            {
                foreach (DictionaryEntry entry in properties)
                {
                    yield return entry.Value as IPropertyAccessor;
                }
            }
        }

        /// <summary>
        /// Sorting by metadata token gives an order fixed by the type's metadata instead of by
        /// hashing.
        /// </summary>
        public IEnumerable<IPropertyAccessor> EnumeratePropertiesOrdered()
        {
            return EnumerateProperties().OrderBy(p => p.PropertyInfo.MetadataToken);
        }

        /// <summary>
        /// These getters and setters read the field directly: an unknown name makes the lookup null
        /// and the call throws NullReferenceException, as does any name on a type with no
        /// properties.
        /// </summary>
        public object GetPropertyValue(string propertyName, object source)
        {
            return (properties[propertyName] as IPropertyAccessor).GetValue(source);
        }

        public TValue GetPropertyValue<TValue>(string propertyName, object source)
        {
            // The result is unboxed to TValue, so reading an int property as long throws
            // InvalidCastException.
            return (TValue)(properties[propertyName] as IPropertyAccessor).GetValue(source);
        }

        public void SetPropertyValue(string propertyName, object source, object value)
        {
            (properties[propertyName] as IPropertyAccessor).SetValue(source, value);
        }

        public void SetPropertyValue<TValue>(string propertyName, object source, TValue value)
        {
            (properties[propertyName] as IPropertyAccessor).SetValue(source, value);
        }

        /// <summary>
        /// Same check-then-add as PropertyAccessor.Create: concurrent first calls may each build a
        /// collection, and only the first is cached.
        /// </summary>
        public static PropertyAccessorCollection Create(Type type)
        {
            PropertyAccessorCollection instance;
            if (!_cache.TryGetValue(type, out instance))
            {
                instance = new PropertyAccessorCollection(type);
                _cache.TryAdd(type, instance);
            }

            return instance;
        }

        public static PropertyAccessorCollection Create(object o)
        {
            return Create(o.GetType());
        }

        public static PropertyAccessorCollection CreateNew(Type type)
        {
            return new PropertyAccessorCollection(type);
        }

        public static PropertyAccessorCollection CreateNew(object o)
        {
            return CreateNew(o.GetType());
        }

        /// <summary>
        /// Clears only the per-type cache; accessors cached by PropertyAccessor.Create stay.
        /// </summary>
        public static void Clear()
        {
            if (_cache != null)
            {
                _cache.Clear();
            }
        }

        private static ConcurrentDictionary<Type, PropertyAccessorCollection> _cache = new ConcurrentDictionary<Type, PropertyAccessorCollection>();
    }
}
