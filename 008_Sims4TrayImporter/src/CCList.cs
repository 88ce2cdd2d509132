/*
 * Holds a custom-content list as an ordered collection of groups whose items may nest two more
 * levels, and flattens them on demand. Both nested collection classes pair a List with a
 * Dictionary that maps each element's GetHashCode to its list index, so Contains, IndexOf and the
 * name indexer skip a linear scan. Every mutator must keep that map in step, renumbering entries
 * after any insert or removal that shifts positions. Elements with matching hash codes count as
 * the same entry, so adding one replaces the old element in place. The item collection can also
 * sort itself, always by group category first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Sims4TrayImporter
{
	[System.Diagnostics.DebuggerDisplay("Groups.Count = {Groups?.Count}, Items.Count = {Items?.Count}")]
	internal class CCList
	{
		public CCList()
		{
			// Groups starts empty; CreateDefaultGroups builds the standard set but does not add it
			// here.
			Groups = new CCGroupCollection();
		}

		public CCGroupCollection Groups { get; set; }
		/// <summary>
		/// Computed anew on each enumeration, so it reflects the groups' current contents.
		/// </summary>
		public IEnumerable<CCItem> Items => EnumerateAllItems();
		public ListView View { get; set; }

		public static List<CCGroup> CreateDefaultGroups()
		{
			// Builds new group instances on each call, so two lists never share a group object.
			return new List<CCGroup>() {
				new CCGroup(CCGroupCategory.ModsMatched),
				new CCGroup(CCGroupCategory.ModsOverrides),
				new CCGroup(CCGroupCategory.ModsNotFound),
				new CCGroup(CCGroupCategory.Externals),
				new CCGroup(CCGroupCategory.DLCsNotFound),
				new CCGroup(CCGroupCategory.Originals)
			};
		}

		/// <summary>
		/// Walks depth-first through three levels only: each item, then its children, then their
		/// children. For A with child B, B with child C, and C with child D, it yields A, B, C and
		/// never D. A null Items list at any level is skipped.
		/// </summary>
		private IEnumerable<CCItem> EnumerateAllItems()
		{
			foreach (var group in Groups) {
				if (group.Items != null) {
					foreach (var item in group.Items) {
						yield return item;
						if (item.Items != null) {
							foreach (var subitem in item.Items) {
								yield return subitem;
								if (subitem.Items != null) {
									foreach (var subsubitem in subitem.Items) {
										yield return subsubitem;
									}
								}
							}
						}
					}
				}
			}
		}

		[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
		public class CCGroupCollection : ICollection<CCGroup>, IList<CCGroup>
		{
			/// <summary>
			/// Stays zero with the parameterless constructor; Clear uses it to rebuild at the same
			/// starting size.
			/// </summary>
			private int _capacity;
			/// <summary>
			/// Key is an element's hash code, value is that element's index in _innerItems.
			/// </summary>
			private Dictionary<int, int> _innerHashes;
			private List<CCGroup> _innerItems;

			public CCGroupCollection()
			{
				_innerHashes = new Dictionary<int, int>();
				_innerItems = new List<CCGroup>();
			}

			public CCGroupCollection(int capacity)
			{
				_innerHashes = new Dictionary<int, int>(capacity);
				_innerItems = new List<CCGroup>(capacity);
				_capacity = capacity;
			}

			/// <summary>
			/// Setting by index moves the slot in the hash map from the old element's hash to the
			/// new one's.
			/// </summary>
			public CCGroup this[int index] {
				get { return _innerItems[index]; }
				set {
					_innerHashes.Remove(_innerItems[index].GetHashCode());
					_innerItems[index] = value;
					_innerHashes[value.GetHashCode()] = index;
				}
			}

			public CCGroup this[string name] {
				get {
					// A null name is looked up under the empty string's hash. A miss returns null
					// instead of throwing.
					if (_innerHashes.TryGetValue(name?.GetHashCode() ?? "".GetHashCode(), out int index)) {
						return _innerItems[index];
					}
					return null;
				}
				set {
					// An unknown name is recorded under the name's hash, not the value's. A known
					// name overwrites the slot it maps to and leaves the map as it is.
					if (!_innerHashes.TryGetValue(name?.GetHashCode() ?? "".GetHashCode(), out int index)) {
						// A new name takes the next index and the list grows by one.
						index = Count;
						_innerHashes[name?.GetHashCode() ?? "".GetHashCode()] = index;
						_innerItems.Add(value);
						return;
					}
					_innerItems[index] = value;
				}
			}

			public int Capacity => _innerItems.Capacity;
			public int Count => _innerItems.Count;
			public bool IsReadOnly => false;

			/// <summary>
			/// Count is read before the append, so it equals the new element's index: with 2
			/// elements the new one maps to 2. A hash already present replaces that element and
			/// keeps its position.
			/// </summary>
			public void Add(CCGroup item)
			{
				int hash = item.GetHashCode();
				if (_innerHashes.TryGetValue(hash, out int index)) {
					_innerItems[index] = item;
				} else {
					_innerHashes[hash] = Count;
					_innerItems.Add(item);
				}
			}

			public void AddRange(IEnumerable<CCGroup> collection)
			{
				// Pre-sizes only when the count is known; plain sequences grow as usual. Each
				// element still passes through Add, so duplicates replace earlier ones.
				if (collection is ICollection<CCGroup> c) {
					int count = Count + c.Count;
					if (count > Capacity) {
						_innerItems.Capacity = count;
					}
				}
				foreach (var item in collection) {
					Add(item);
				}
			}

			public void Clear()
			{
				// Swaps in fresh containers rather than emptying them, restoring the constructor's
				// capacity.
				if (_capacity == 0) {
					_innerItems = new List<CCGroup>();
					_innerHashes = new Dictionary<int, int>();
				} else {
					_innerItems = new List<CCGroup>(_capacity);
					_innerHashes = new Dictionary<int, int>(_capacity);
				}
			}

			public bool Contains(CCGroup item)
			{
				// Membership is decided by hash code alone, with no equality check.
				return _innerHashes.TryGetValue(item.GetHashCode(), out int _);
			}

			public void CopyTo(CCGroup[] array, int arrayIndex)
			{
				_innerItems.CopyTo(array, arrayIndex);
			}

			public int IndexOf(CCGroup item)
			{
				if (_innerHashes.TryGetValue(item.GetHashCode(), out int index)) {
					return index;
				} else {
					return -1;
				}
			}

			public void Insert(int index, CCGroup item)
			{
				// Out-of-range indexes are ignored without an error.
				if (index >= 0 && index <= Count) {
					int hash = item.GetHashCode();
					int count = Count;
					// If the hash is already mapped, the element is replaced at its existing
					// position and the requested index is ignored.
					if (_innerHashes.TryGetValue(hash, out int _index)) {
						_innerItems[_index] = item;
					} else {
						_innerItems.Insert(index, item);
						_innerHashes[hash] = index;
						// Elements after the insertion point moved up by one. With 3 elements and
						// an insert at 1, the map entries for positions 2 and 3 are rewritten. An
						// append at the end shifts nothing.
						if (count != index) {
							UpdateHashes(index + 1, Count);
						}
					}
				}
			}

			public bool Remove(CCGroup item)
			{
				if (_innerHashes.TryGetValue(item.GetHashCode(), out int index)) {
					_innerHashes.Remove(item.GetHashCode());
					_innerItems.RemoveAt(index);
					// Later elements moved down by one. Removing index 1 from 4 leaves 3, so
					// positions 1 and 2 are renumbered. Removing the last element needs no
					// renumbering.
					if (index < Count) {
						UpdateHashes(index, Count);
					}
					return true;
				}
				return false;
			}

			public void RemoveAt(int index)
			{
				// Out-of-range indexes are ignored silently, like in Insert.
				if (index >= 0 && index < Count) {
					// The element is fetched first so its map entry can be dropped before the list
					// shifts.
					var e = _innerItems[index];
					_innerHashes.Remove(e.GetHashCode());
					_innerItems.RemoveAt(index);
					if (index < Count) {
						UpdateHashes(index, Count);
					}
				}
			}

			private void UpdateHashes(int startIndex, int endIndex)
			{
				// The range is half-open: startIndex is included and endIndex is excluded. Each
				// element's map entry is overwritten with its current position.
				for (int i = startIndex; i < endIndex; ++i) {
					var item = _innerItems[i];
					int hash = item.GetHashCode();
					_innerHashes[hash] = i;
				}
			}

			public IEnumerator<CCGroup> GetEnumerator()
			{
				return _innerItems.GetEnumerator();
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		/// <summary>
		/// Uses the same list-plus-hash-map scheme as the group collection and adds sorting.
		/// Sorting moves elements, so the map must be rebuilt afterward.
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
		public class CCItemCollection : ICollection<CCItem>, IList<CCItem>
		{
			private int _capacity;
			private Dictionary<int, int> _innerHashes;
			private List<CCItem> _innerItems;

			public CCItemCollection()
			{
				_innerHashes = new Dictionary<int, int>();
				_innerItems = new List<CCItem>();
			}

			public CCItemCollection(int capacity)
			{
				_innerHashes = new Dictionary<int, int>(capacity);
				_innerItems = new List<CCItem>(capacity);
				_capacity = capacity;
			}

			public CCItem this[int index] {
				get { return _innerItems[index]; }
				set {
					_innerHashes.Remove(_innerItems[index].GetHashCode());
					_innerItems[index] = value;
					_innerHashes[value.GetHashCode()] = index;
				}
			}

			public CCItem this[string name] {
				get {
					if (_innerHashes.TryGetValue(name?.GetHashCode() ?? "".GetHashCode(), out int index)) {
						return _innerItems[index];
					}
					return null;
				}
				set {
					if (!_innerHashes.TryGetValue(name?.GetHashCode() ?? "".GetHashCode(), out int index)) {
						index = Count;
						_innerHashes[name?.GetHashCode() ?? "".GetHashCode()] = index;
						_innerItems.Add(value);
						return;
					}
					_innerItems[index] = value;
				}
			}

			public int Capacity => _innerItems.Capacity;
			public int Count => _innerItems.Count;
			public bool IsReadOnly => false;

			public void Add(CCItem item)
			{
				int hash = item.GetHashCode();
				if (_innerHashes.TryGetValue(hash, out int index)) {
					_innerItems[index] = item;
				} else {
					_innerHashes[hash] = Count;
					_innerItems.Add(item);
				}
			}

			public void AddRange(IEnumerable<CCItem> collection)
			{
				if (collection is ICollection<CCItem> c) {
					int count = Count + c.Count;
					if (count > Capacity) {
						_innerItems.Capacity = count;
					}
				}
				foreach (var item in collection) {
					Add(item);
				}
			}

			public void Clear()
			{
				if (_capacity == 0) {
					_innerItems = new List<CCItem>();
					_innerHashes = new Dictionary<int, int>();
				} else {
					_innerItems = new List<CCItem>(_capacity);
					_innerHashes = new Dictionary<int, int>(_capacity);
				}
			}

			public bool Contains(CCItem item)
			{
				return _innerHashes.TryGetValue(item.GetHashCode(), out int _);
			}

			public void CopyTo(CCItem[] array, int arrayIndex)
			{
				_innerItems.CopyTo(array, arrayIndex);
			}

			public int IndexOf(CCItem item)
			{
				if (_innerHashes.TryGetValue(item.GetHashCode(), out int index)) {
					return index;
				} else {
					return -1;
				}
			}

			public void Insert(int index, CCItem item)
			{
				if (index >= 0 && index <= Count) {
					int hash = item.GetHashCode();
					int count = Count;
					if (_innerHashes.TryGetValue(hash, out int _index)) {
						_innerItems[_index] = item;
					} else {
						_innerItems.Insert(index, item);
						_innerHashes[hash] = index;
						if (count != index) {
							UpdateHashes(index + 1, Count);
						}
					}
				}
			}

			public bool Remove(CCItem item)
			{
				if (_innerHashes.TryGetValue(item.GetHashCode(), out int index)) {
					_innerHashes.Remove(item.GetHashCode());
					_innerItems.RemoveAt(index);
					if (index < Count) {
						UpdateHashes(index, Count);
					}
					return true;
				}
				return false;
			}

			public void RemoveAt(int index)
			{
				if (index >= 0 && index < Count) {
					var e = _innerItems[index];
					_innerHashes.Remove(e.GetHashCode());
					_innerItems.RemoveAt(index);
					if (index < Count) {
						UpdateHashes(index, Count);
					}
				}
			}

			private void UpdateHashes(int startIndex, int endIndex)
			{
				for (int i = startIndex; i < endIndex; ++i) {
					var item = _innerItems[i];
					int hash = item.GetHashCode();
					_innerHashes[hash] = i;
				}
			}

			public void Sort()
			{
				// The parameterless overload sorts ascending by resource type.
				Sort(SortItemOrder.ResourceType);
			}

			/// <summary>
			/// Every comparison starts with the group category, so items stay clustered by
			/// category. Descending negates the whole result, which reverses the category order as
			/// well.
			/// </summary>
			public void Sort(SortItemOrder sortBy, bool descending = false)
			{
				switch (sortBy) {
					case SortItemOrder.Default:
						SortInternal((x, y) => {
							int result = x.Group.Category.CompareTo(y.Group.Category);
							if (result == 0) {
								result = x.OriginalIndex.CompareTo(y.OriginalIndex);
							}
							return descending ? -result : result;
						});
						break;
					case SortItemOrder.ResourceType:
						SortInternal((x, y) => {
							int result = x.Group.Category.CompareTo(y.Group.Category);
							if (result == 0) {
								// An item without its own Reference is keyed by its first child's
								// Reference, so such an item needs at least one child.
								var xKey = x.Reference?.Key ?? x.Items[0].Reference.Key;
								var yKey = y.Reference?.Key ?? y.Items[0].Reference.Key;
								result = xKey.Type.CompareTo(yKey.Type);
								if (result == 0) {
									result = xKey.Instance.CompareTo(yKey.Instance);
								}
							}
							return descending ? -result : result;
						});
						break;
					case SortItemOrder.Name:
						SortInternal((x, y) => {
							int result = x.Group.Category.CompareTo(y.Group.Category);
							if (result == 0) {
								// Names compare culture-invariant and case-insensitive. Equal
								// names fall back to type, then instance.
								result = StringComparer.InvariantCultureIgnoreCase.Compare(x.DisplayName, y.DisplayName);
								if (result == 0) {
									var xKey = x.Reference?.Key ?? x.Items[0].Reference.Key;
									var yKey = y.Reference?.Key ?? y.Items[0].Reference.Key;
									result = xKey.Type.CompareTo(yKey.Type);
									if (result == 0) {
										result = xKey.Instance.CompareTo(yKey.Instance);
									}
								}
							}
							return descending ? -result : result;
						});
						break;
					case SortItemOrder.Path:
						SortInternal((x, y) => {
							int result = x.Group.Category.CompareTo(y.Group.Category);
							if (result == 0) {
								// Locations compare the same culture-invariant, case-insensitive
								// way, with the same child fallback and key tie-breaks.
								result = StringComparer.InvariantCultureIgnoreCase.Compare(x.Reference != null ? x.Reference.Location : x.Items[0].Reference.Location,
									y.Reference != null ? y.Reference.Location : y.Items[0].Reference.Location);
								if (result == 0) {
									var xKey = x.Reference?.Key ?? x.Items[0].Reference.Key;
									var yKey = y.Reference?.Key ?? y.Items[0].Reference.Key;
									result = xKey.Type.CompareTo(yKey.Type);
									if (result == 0) {
										result = xKey.Instance.CompareTo(yKey.Instance);
									}
								}
							}
							return descending ? -result : result;
						});
						break;
					case SortItemOrder.Id:
						SortInternal((x, y) => {
							int result = x.Group.Category.CompareTo(y.Group.Category);
							if (result == 0) {
								var xKey = x.Reference?.Key ?? x.Items[0].Reference.Key;
								var yKey = y.Reference?.Key ?? y.Items[0].Reference.Key;
								// Compares instance first and type second, the reverse of the
								// ResourceType order.
								result = xKey.Instance.CompareTo(yKey.Instance);
								if (result == 0) {
									result = xKey.Type.CompareTo(yKey.Type);
								}
							}
							return descending ? -result : result;
						});
						break;
				}
			}

			private void SortInternal(Comparison<CCItem> comparision)
			{
				// Each item's own child list is sorted first with the same comparison, one level
				// deep only. Then the top list is sorted.
				foreach (var e in _innerItems) {
					if (e.Items?.Count > 0) {
						e.Items.Sort(comparision);
					}
				}
				_innerItems.Sort(comparision);
				// The sort moved elements, so every map entry is rewritten to its new position.
				UpdateHashes(0, Count);
			}

			public IEnumerator<CCItem> GetEnumerator()
			{
				return _innerItems.GetEnumerator();
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		public enum SortItemOrder
		{
			Default = 0,
			Name = 1,
			ResourceType = 2,
			Path = 3,
			Id = 4,
			FileSize = 5,
			/// <summary>
			/// Alias of Default with the same value 0, so Sort treats it identically.
			/// </summary>
			Original = Default,
		}
	}
}
