using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Soap;

using Taldetec.Api.Extensions;

namespace Taldetec.Api.Data.DataItems
{
    /// <summary>
    /// Dictionary keyed by AlbatrosId that also accepts raw ulong id values; every overload rejects
    /// ids whose IsValid is false before touching the table.
    /// </summary>
    public class DictAlbatrosIdT<TValue> : System.Collections.Generic.Dictionary<AlbatrosId, TValue>
    {
        /// <summary>
        /// The AlbatrosId comparer is passed so that base lookups use it rather than the default
        /// equality of the key type.
        /// </summary>
        public DictAlbatrosIdT() :
            base(new AlbatrosId.EqualityComparer())
        {
        }

        #region methods and functions
        /// <summary>
        /// Try to add an item with given key and value to dictionary. It depends on the <paramref name="overwriteExistingVal_"/> parameter if
        /// the existing value for the same key in the dictionary should be replaced with the new one.
        /// </summary>
        /// <param name="albatrosIdVal_">The value of an albatros id key</param>
        /// <param name="value_">The value data to be stored in the dictionary</param>
        /// <param name="overwriteExistingVal_">if true, the existing value for the same key in the dictionary will be replaced with the new one.</param>
        public virtual bool TryAdd(ulong albatrosIdVal_, TValue value_, bool overwriteExistingVal_ = false)
        {
            AlbatrosId _aid = new AlbatrosId(albatrosIdVal_);
            if (!_aid.IsValid)
            {
                throw new ArgumentException("Invalid AlbatrosId", "albatrosIdVal_");
            }

            // The ulong is wrapped and validated here, then the AlbatrosId overload validates
            // again before doing the work.
            return TryAdd(_aid, value_, overwriteExistingVal_);
        }

        /// <summary>
        /// Try to add an item with given key and value to dictionary. It depends on the <paramref name="overwriteExistingVal_"/> parameter if
        /// the existing value for the same key in the dictionary should be replaced with the new one.
        /// </summary>
        /// <param name="albatrosId_">An albatros id key.</param>
        /// <param name="value_">The value data to be stored in the dictionary</param>
        /// <param name="overwriteExistingVal_">if true, the existing value for the same key in the dictionary will be replaced with the new one.</param>
        /// <returns>True, if given data were added. 
        /// Returns false if data could not be added. Data could not be added if the given key already exists 
        /// in the dictionary and <paramref name="overwriteExistingVal_"/> is false.</returns>
        public virtual bool TryAdd(AlbatrosId albatrosId_, TValue value_, bool overwriteExistingVal_ = false)
        {
            if (!albatrosId_.IsValid)
            {
                throw new ArgumentException("Invalid AlbatrosId", "albatrosId_");
            }

            bool _result = false;
            KeyValuePair<AlbatrosId,TValue> _kvp;
            // Find does a linear scan comparing Value, so a key is treated as present whenever any
            // stored key carries the same numeric value, whatever the comparer says.
            if (Find(albatrosId_, out _kvp))
            {
                if(overwriteExistingVal_)
                {
                    // The stored key instance is reused, so overwriting replaces only the value
                    // and leaves the original key object in the table.
                    base[_kvp.Key] = value_;
                    _result = true;
                }
            }
            else
            {
                base.Add(albatrosId_, value_);
                _result = true;
            }

            return _result;
        }

        /// <summary>
        /// Add an item with given key and value to dictionary. If an albatros id with the given value already exists in a dictionary the exception is thrown.
        /// </summary>
        /// <param name="albatrosIdVal_">The albatros id value key.</param>
        /// <param name="value_">The value to be stored in the dictionary.</param>
        /// <exception cref="System.ArgumentException">If a given albatros id already exists in dictionary</exception>

        public virtual void Add(ulong albatrosIdVal_, TValue value_)
        {
            AlbatrosId _aid = new AlbatrosId(albatrosIdVal_);
            if (!_aid.IsValid)
            {
                throw new ArgumentException("Invalid AlbatrosId", "albatrosIdVal_");
            }

            // This checks the existing key before base.Add, so a duplicate fails with this message
            // instead of the base dictionary's.
            if (ContainsKey(_aid))
            {
                throw new ArgumentException("given AlbatrosId already exists", "albatrosIdVal_");
            }
            base.Add(_aid, value_);
        }

        /// <summary>
        /// Add an item with given key and value to dictionary. If an albatros id with the given value already exists in a dictionary the exception is thrown.
        /// </summary>
        /// <param name="albatrosId_">An albatros id key.</param>
        /// <param name="value_">The value to be stored in the dictionary.</param>
        /// <exception cref="System.ArgumentException">If a given albatros id already exists in dictionary</exception>

        public new void Add(AlbatrosId albatrosId_, TValue value_)
        {
            // A null key is rejected before IsValid is read.
            if (albatrosId_ == null)
            {
                throw new ArgumentNullException("albatrosId_");
            }

            if (!albatrosId_.IsValid)
            {
                throw new ArgumentException("Invalid AlbatrosId", "albatrosId_");
            }

            if (ContainsKey(albatrosId_))
            {
                throw new ArgumentException("given AlbatrosId already exists", "albatrosId_");
            }
            base.Add(albatrosId_, value_);
        }

        /// <summary>
        /// Gets or sets value of specified object according to given key.
        /// </summary>
        /// <value>
        /// The <see cref="TValue"/>.
        /// </value>
        /// <param name="albatrosIdVal_">The albatros id value key.</param>
        public TValue this[ulong albatrosIdVal_]
        {
            get
            {
                // A missing key yields default(TValue) rather than KeyNotFoundException, so a
                // stored default cannot be told apart from an absent key.
                TValue _result = default(TValue);
                KeyValuePair<AlbatrosId, TValue> _kvp;
                if (Find(albatrosIdVal_, out _kvp))
                {
                    _result = _kvp.Value;
                }

                return _result;
            }
            set
            {
                // Assigning through the indexer always overwrites; an invalid id throws
                // ArgumentException from TryAdd.
                TryAdd(albatrosIdVal_, value, true);
            }
        }

        /// <summary>
        /// Gets or sets value of specified object according to given key.
        /// </summary>
        /// <value>
        /// The <see cref="TValue"/>.
        /// </value>
        /// <param name="albatrosId_">An albatros id key.</param>
        public TValue this[AlbatrosId albatrosId_]
        {
            get
            {
                TValue _result = default(TValue);
                KeyValuePair<AlbatrosId, TValue> _kvp;
                if (Find(albatrosId_, out _kvp))
                {
                    _result = _kvp.Value;
                }

                return _result;
            }
            set
            {
                TryAdd(albatrosId_, value, true);
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Collections.Generic.Dictionary{TKey, TValue}"/> containsKey given key.
        /// </summary>
        /// <param name="albatrosIdVal_">The albatros id value key.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Collections.Generic.Dictionary{TKey, TValue}"/> containsKey given key; otherwise, <c>false</c>.
        /// </returns>
        public bool ContainsKey(ulong albatrosIdVal_)
        {
            KeyValuePair<AlbatrosId, TValue> _kvp;
            return Find(albatrosIdVal_, out _kvp);
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Collections.Generic.Dictionary{TKey, TValue}"/>.
        /// </summary>
        /// <param name="albatrosId_">An albatros id key.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Collections.Generic.Dictionary{TKey, TValue}"/> contains value for a given key; otherwise, <c>false</c>.
        /// </returns>
        public bool ContainsKey(AlbatrosId albatrosId_)
        {
            KeyValuePair<AlbatrosId, TValue> _kvp;
            return Find(albatrosId_, out _kvp);
        }

        /// <summary>
        /// Removes the value with the specified key from the <see cref="System.Collections.Generic.Dictionary{TKey, TValue}"/>.
        /// </summary>
        /// <param name="albatrosIdVal_">The albatros id value key.</param>
        public bool Remove(ulong albatrosIdVal_)
        {
            bool _result;
            KeyValuePair<AlbatrosId, TValue> _kvp;
            _result = Find(albatrosIdVal_, out _kvp);
            if (_result)
            {
                // This resolves to the AlbatrosId overload, which runs Find a second time before
                // removing.
                Remove(_kvp.Key);
            }
            return _result;
        }

        /// <summary>
        /// Removes the value with the specified key from the <see cref="System.Collections.Generic.Dictionary{TKey, TValue}"/>.
        /// </summary>
        /// <param name="albatrosId_">An albatros id key.</param>
        public bool Remove(AlbatrosId albatrosId_)
        {
            bool _result;
            KeyValuePair<AlbatrosId, TValue> _kvp;
            _result = Find(albatrosId_, out _kvp);
            if (_result)
            {
                // The key found by Find is removed, not the argument, so removal works even when
                // the two key instances differ.
                base.Remove(_kvp.Key);
            }
            return _result;
        }

        /// <summary>
        /// Finds the specified albatros id value within the dictionary keys.
        /// </summary>
        /// <param name="albatrosIdVal_">The albatros id value key.</param>
        /// <param name="item_">A reference to the <see cref="System.Collections.Generic.KeyValuePair{AlbatrosId, TValue}"/> of item with the specified value key within dictionary.</param>
        /// <returns>True if a key is found, otherwise false.</returns>
        public virtual bool Find(ulong albatrosIdVal_, out KeyValuePair<AlbatrosId, TValue> item_)
        {
            // The whole table is scanned, so this costs O(n) per lookup, and every ContainsKey,
            // indexer, TryAdd and Remove call goes through it.
            item_ = this.FirstOrDefault(kvp_ => kvp_.Key.Value == albatrosIdVal_);
            // Presence is judged by the pair not being default; this relies on the IsDefault
            // extension.
            return !item_.IsDefault();
        }

        /// <summary>
        /// Finds the specified albatros id within the dictionary keys.
        /// </summary>
        /// <param name="albatrosId_">An albatros id key.</param>
        /// <param name="item_">A reference to the <see cref="System.Collections.Generic.KeyValuePair{AlbatrosId, TValue}"/> of item with the specified albatros id within dictionary.</param>
        /// <returns>True if a key is found, otherwise false.</returns>
        public virtual bool Find(AlbatrosId albatrosId_, out KeyValuePair<AlbatrosId, TValue> item_)
        {
            item_ = this.FirstOrDefault(kvp_ => kvp_.Key.Value == albatrosId_.Value);
            return !item_.IsDefault();
        }


        public virtual IOrderedEnumerable<AlbatrosId> KeysOrderedAsc
        {
            get
            {
                // Keys are copied to a list first, so the ordered sequence still enumerates after
                // the dictionary is changed.
                IOrderedEnumerable<AlbatrosId> _result = Keys.ToList().OrderBy(aid_ => aid_.Value);
                return _result;
            }
        }

        public virtual IOrderedEnumerable<AlbatrosId> KeysOrderedDesc
        {
            get
            {
                IOrderedEnumerable<AlbatrosId> _result = Keys.ToList().OrderByDescending(aid_ => aid_.Value);
                return _result;
            }
        }

        #endregion methods and functions

    }
}
