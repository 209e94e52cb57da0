/*
 * Two small collection helpers: EQueue, a thin wrapper over Queue<T> that adds a First peek and
 * non-generic enumeration, and Multimap, which maps each key to a set of distinct values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace Common
{
    public class EQueue<T> : IEnumerable
    {

        private readonly Queue<T> list = new Queue<T>();

        public void Enqueue(T t)
        {
            this.list.Enqueue(t);
        }

        /// <summary>
        /// Throws InvalidOperationException on an empty queue, as Queue&lt;T&gt;.Dequeue does, so
        /// check Count first.
        /// </summary>
        public T Dequeue()
        {
            T t = this.list.Dequeue();
            return t;
        }

        public int Count
        {
            get
            {
                return this.list.Count;
            }
        }

        /// <summary>
        /// Peeks without removing, and also throws on an empty queue.
        /// </summary>
        public T First
        {
            get
            {
                return this.list.Peek();
            }
        }

        public IEnumerator GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        public void Clear()
        {
            this.list.Clear();
        }
    }

    internal class Multimap<KeyType, ValueType>
    {
        Dictionary<KeyType, HashSet<ValueType>> multimap;

        public Multimap()
        {
            multimap = new Dictionary<KeyType, HashSet<ValueType>>();
        }

        /// <summary>
        /// The first value for a key creates its set and later values join it; a value already in
        /// that key's set is ignored.
        /// </summary>
        public void Add(KeyType key, ValueType value)
        {
            if (!multimap.ContainsKey(key))
            {
                var valueSet = new HashSet<ValueType>();
                valueSet.Add(value);
                multimap.Add(key, valueSet);
                return;
            }
            var vSet = multimap[key];
            vSet.Add(value);
        }
        public bool Contains(KeyType key, ValueType value)
        {
            if (multimap.ContainsKey(key))
            {
                var valueSet = multimap[key];
                if (valueSet.Contains(value))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the stored set itself, not a copy, so changes made through it alter the
        /// multimap; returns null when the key is absent.
        /// </summary>
        public HashSet<ValueType> getValueSetByKey(KeyType key)
        {
            if (multimap.ContainsKey(key))
            {
                return multimap[key];
            }
            return null;
        }
        public void Sort()
        {
            if (multimap.Count <= 0) return;
            // Rebuilds the dictionary by inserting entries in ascending key order; the HashSet
            // objects carry over as the same references. KeyType must be comparable or the
            // ordering throws.
            multimap = (from o in multimap orderby o.Key select o).ToDictionary(p => p.Key, p => p.Value);

        }
        /// <summary>
        /// Flattens every set into one new list; a value stored under several keys appears once per
        /// key.
        /// </summary>
        public List<ValueType> GetAllValue()
        {
            List<ValueType> listValue = new List<ValueType>();
            foreach (var item in multimap)
            {
                var vSet = multimap[item.Key];
                foreach (var value in vSet)
                {
                    listValue.Add(value);
                }
            }
            return listValue;
        }
    }
}
