/*
 * Keeps ProtocolItem entries in insertion order and exposes them through Count, a read-only
 * indexer and a non-generic enumerator that reads the list through those two members.
 */
using System.Collections;
using System.Collections.Generic;

namespace Taldetec.Api.Logging
{
    public class ProtocolCollection : IEnumerable
    {
        List<ProtocolItem> protocol = new List<ProtocolItem>();

        public ProtocolCollection()
        {
        }

        public virtual void Add(ProtocolItem item)
        {
            protocol.Add(item);
        }

        public int Count
        {
            get { return protocol.Count; }
        }

        /// <summary>
        /// The underlying List rejects an out-of-range index with ArgumentOutOfRangeException.
        /// </summary>
        public ProtocolItem this[int index]
        {
            get
            {
                return protocol[index];
            }
        }

        public IEnumerator GetEnumerator()
        {
            return new ItemEnumerator(this);
        }

        class ItemEnumerator : IEnumerator
        {
            private ProtocolCollection itemsCollection;
            /// <summary>
            /// Starts before the first item, so Current is valid only after MoveNext has returned
            /// true.
            /// </summary>
            private int position = -1;

            public ItemEnumerator(ProtocolCollection t)
            {
                itemsCollection = t;
            }

            public bool MoveNext()
            {
                // Count is read on every call, so items added mid-enumeration are still visited.
                // With three items, position reaches 2 and the next call returns false.
                if (position < itemsCollection.Count - 1)
                {
                    position++;
                    return true;
                }
                else
                    return false;
            }

            public void Reset()
            {
                position = -1;
            }

            public object Current
            {
                get
                {
                    return itemsCollection[position];
                }
            }
        }
    }
}
