// Stand-in for Infragistics.Shared (not available here): only the members this suite calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Shared
{
	/// <summary>An object of the stand-in that can be found by key in its collection.</summary>
	public interface IStandInKeyed
	{
		string Key { get; }
	}

	/// <summary>Base of the stand-in's sub-objects: a key and a tag.</summary>
	public class SubObjectBase
	{
		public object Tag { get; set; }
	}

	/// <summary>List of keyed objects, found by index or by key (the stand-in's collections).</summary>
	public class StandInKeyedList<T> : IEnumerable<T>, IList where T : class
	{
		protected readonly List<T> items = new List<T>();

		public int Count => items.Count;

		public T this[int index] => items[index];

		public T this[string key]
		{
			get
			{
				T found = Find(key);
				if (found == null)
					throw new KeyNotFoundException("Key not found: " + key);
				return found;
			}
		}

		internal T Find(string key)
		{
			foreach (T item in items)
				if (item is IStandInKeyed keyed && string.Equals(keyed.Key, key, StringComparison.Ordinal))
					return item;
			foreach (T item in items)
				if (item is IStandInKeyed keyed && string.Equals(keyed.Key, key, StringComparison.OrdinalIgnoreCase))
					return item;
			return null;
		}

		public bool Exists(string key) => Find(key) != null;

		public bool Contains(T item) => items.Contains(item);

		public int IndexOf(T item) => items.IndexOf(item);

		public int IndexOf(string key) => items.IndexOf(Find(key));

		public T GetItem(int index) => items[index];

		public virtual int Add(T item)
		{
			items.Add(item);
			OnAdded(item);
			OnChanged();
			return items.Count - 1;
		}

		public void AddRange(T[] range)
		{
			foreach (T item in range)
			{
				items.Add(item);
				OnAdded(item);
			}
			OnChanged();
		}

		public void Insert(int index, T item)
		{
			items.Insert(index, item);
			OnAdded(item);
			OnChanged();
		}

		public void Remove(T item)
		{
			if (items.Remove(item))
			{
				OnRemoved(item);
				OnChanged();
			}
		}

		public void RemoveAt(int index) => Remove(items[index]);

		public void Clear()
		{
			List<T> old = new List<T>(items);
			items.Clear();
			foreach (T item in old)
				OnRemoved(item);
			OnChanged();
		}

		public T[] All => items.ToArray();

		protected virtual void OnAdded(T item) { }
		protected virtual void OnRemoved(T item) { }
		protected virtual void OnChanged() { }

		public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();

		// IList, so that designers and data binding can walk the collection.
		int IList.Add(object value) => Add((T)value);
		bool IList.Contains(object value) => items.Contains(value as T);
		int IList.IndexOf(object value) => items.IndexOf(value as T);
		void IList.Insert(int index, object value) => Insert(index, (T)value);
		void IList.Remove(object value) => Remove((T)value);
		object IList.this[int index] { get => items[index]; set => items[index] = (T)value; }
		bool IList.IsReadOnly => false;
		bool IList.IsFixedSize => false;
		void ICollection.CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
		bool ICollection.IsSynchronized => false;
		object ICollection.SyncRoot => items;
	}
}

namespace Infragistics.Shared.Serialization
{
	/// <summary>Stand-in placeholder: the suite only names this namespace in using directives.</summary>
	internal static class NamespacePlaceholder { }
}
