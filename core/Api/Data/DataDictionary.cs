using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Taldetec.Api.Core;

namespace Taldetec.Api.Data {
	/// <summary>
	/// Represents a key-value collection of UDF-based data.
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class DataDictionary : XmlSerialization, IXmlSerializable, ISerializable, Interfaces.IChangeableData, IEquatable<DataDictionary>, IComparable<DataDictionary> {
		#region Private members
		[DataMember(Name = "Dictionary")]
		private readonly DictionarySerializable<string, object> _dataValueDictionary = new DictionarySerializable<string, object>();

		private bool _isModified;
		#endregion

		#region Abstract
		/// <summary>
		/// In case value of <paramref name="key_"/> argument represents correct value, returns translated name of key,
		/// otherwise returns key itself.
		/// </summary>
		/// <param name="key_">Key name.</param>
		/// <returns>Translated name of the key.</returns>
		public abstract string GetTranslatedName(string key_);
		#endregion

		#region Events
		/// <summary>
		/// Occurs when a element was added to the dictionary.
		/// </summary>
		public event ElementHandler ElementAdded;
		/// <summary>
		/// Occurs when a element was removed from the dictionary.
		/// </summary>
		public event ElementHandler ElementRemoved;
		/// <summary>
		/// Occurs when a element was changed.
		/// </summary>
		public event ElementChangedHandler ElementChanged;
		/// <summary>
		/// Indicates that another modification was set on a previously unchanged object.
		/// </summary>
		public event Interfaces.ModifiedHandler ModifiedChanged;

		/// <summary>
		/// Raises the <see cref="ElementAdded"/> event.
		/// </summary>
		/// <param name="key_">Added key.</param>
		/// <param name="value_">Value of the <paramref name="key_"/> argument.</param>
		protected virtual void InvokeElementAdded(string key_, object value_) {
			if (ElementAdded != null) {
				ElementAdded(this, key_, value_);
			}
		}

		/// <summary>
		/// Raises the <see cref="ElementRemoved"/> event.
		/// </summary>
		/// <param name="key_">Removed key.</param>
		/// <param name="value_">Value of the <paramref name="key_"/> argument.</param>
		protected void InvokeElementRemoved(string key_, object value_) {
			if (ElementRemoved != null) {
				ElementRemoved(this, key_, value_);
			}
		}

		/// <summary>
		/// Raises the <see cref="ElementChanged"/> event.
		/// </summary>
		/// <param name="oldKey_">Original key.</param>
		/// <param name="oldValue_">Value of the <paramref name="oldKey_"/> argument.</param>
		/// <param name="newKey_">New key.</param>
		/// <param name="newValue_">Value of the <paramref name="newKey_"/> argument.</param>
		protected void InvokeElementChanged(string oldKey_, object oldValue_, string newKey_, object newValue_) {
			if (ElementChanged != null) {
				ElementChanged(this, oldKey_, oldValue_, newKey_, newValue_);
			}
		}

		/// <summary>
		/// Raises the <see cref="ModifiedChanged"/> event.
		/// </summary>
		protected void InvokeModifiedChanged() {
			if (ModifiedChanged != null) {
				ModifiedChanged(this, this);
			}
		}
		#endregion

		#region Protected
		/// <summary>
		/// Call only from descendant constructor.
		/// </summary>
		protected DataDictionary() { }

		/// <summary>
		/// Converts any object to its string representation.
		/// </summary>
		/// <param name="oValue_">The value being processed.</param>
		/// <returns>Returns String.Empty in case <paramref name="oValue_"/> is null.</returns>
		public static string ValueToString(object oValue_) {
			string str = String.Empty;

			if (oValue_ != null) {
				if (oValue_.GetType().IsEnum) {
					// Enums are written as their integer value, e.g. a member with value 3 gives
					// "3". The cast to int throws for enums whose underlying type is not int.
					str = ((int)oValue_).ToString(CultureInfo.CurrentUICulture);
				} else {
					str = oValue_ as string;
					if (str == null)	// not string
						str = oValue_.ToString();
				}
			}

			return str;
		}
		#endregion

		#region Public
		/// <summary>
		/// Returns true if dictionary contains any value with the specified key. Key is not case-sensitive.
		/// </summary>
		/// <param name="key_">The key to locate in the dictionary. Key is not case-sensitive.</param>
		/// <returns>true if dictionary contains any value with the specified key; otherwise, false.</returns>
		public virtual bool ContainsKey(string key_) {
			StringComparison comparison = StringComparison.CurrentCultureIgnoreCase;
			// Returns the first stored key equal under the current culture ignoring case. A null
			// argument matches no stored key and yields false.
			string foundKey = _dataValueDictionary.Keys.FirstOrDefault(key => key.Equals(key_, comparison));
			bool bRet = true;

			if (foundKey == null)
				bRet = false;

			return bRet;
		}

		/// <summary>
		/// Returns the key stored in the dictionary that matches the <paramref name="key_"/> argument or null in case it doesn’t exist.
		/// </summary>
		/// <param name="key_">The key to locate in the dictionary. Key is not case-sensitive.</param>
		/// <returns>Null in case the <paramref name="key_"/> argument is a null or the key doesn’t exist. Otherwise, the stored key.</returns>
		public virtual string GetKey(string key_) {
			if (key_ == null)
				return null;

			StringComparison comparison = StringComparison.CurrentCultureIgnoreCase;
			string foundKey = _dataValueDictionary.Keys.FirstOrDefault(key => key.Equals(key_, comparison));
			return foundKey;
		}

		/// <summary>
		/// Returns value of the <paramref name="key_"/> argument from the dictionary or null in case it doesn’t exist.
		/// Key is not case-sensitive.
		/// </summary>
		/// <param name="key_">The key to locate in the dictionary. Key is not case-sensitive.</param>
		/// <param name="value_">The value or null, if <paramref name="key_"/> does not exist in the dictionary.</param>
		/// <returns>Key if exists and the <paramref name="key_"/> argument is not null. Otherwise, null.</returns>
		public virtual string GetValue(string key_, out object value_) {
			value_ = null;

			if (key_ == null)
				return null;

			string keyRet = null;
			StringComparison comparison = StringComparison.CurrentCultureIgnoreCase;
			// Linear scan with a culture-sensitive, case-insensitive comparison, so lookup cost
			// grows with Count and matching follows the current culture.
			KeyValuePair<string, object> pair = _dataValueDictionary.FirstOrDefault(kvp => kvp.Key.Equals(key_, comparison));
			// A found pair equals the default pair only for a null key, which the store never
			// holds. An empty result therefore means the key is missing.
			if (!pair.Equals(default(KeyValuePair<string, object>))) {
				keyRet = pair.Key;
				value_ = pair.Value;
			}
			return keyRet;
		}

		/// <summary>
		/// Returns value of the <paramref name="key_"/> argument from the dictionary or null in case it doesn’t exist.
		/// Key is not case-sensitive.
		/// </summary>
		/// <param name="key_">The key to locate in the dictionary. Key is not case-sensitive.</param>
		/// <param name="value_">String representation of a value or null, if <paramref name="key_"/> does not exist in the dictionary.</param>
		/// <returns>Key if exists and the <paramref name="key_"/> argument is not null. Otherwise, null.</returns>
		public virtual string GetValue(string key_, out string value_) {
			value_ = null;

			if (key_ == null)
				return null;

			object oValue;
			string keyRet = GetValue(key_, out oValue);
			if (keyRet != null)
				value_ = ValueToString(oValue);

			return keyRet;
		}

		/// <summary>
		/// Returns value of the <paramref name="key_"/> argument from the dictionary or null in case it doesn’t exist.
		/// Key is not case-sensitive.
		/// </summary>
		/// <param name="key_">The key to locate in the dictionary. Key is not case-sensitive.</param>
		/// <returns>Null in case the <paramref name="key_"/> argument is a null. Otherwise, a string representation of the value.</returns>
		public virtual string GetValue(string key_) {
			string value;
			GetValue(key_, out value);
			return value;
		}

		/// <summary>
		/// Convenience wrapper for <see cref="Add(string,object)"/> method.
		/// </summary>
		/// <param name="key_">The key of the element to be added.</param>
		public virtual void Add(string key_) {
			// Adding a key alone stores an empty string rather than null, so the value reads back
			// as "".
			Add(key_, String.Empty);
		}

		/// <summary>
		/// Adds the value using the specified key. Key is not case-sensitive.
		/// Method share with values either object or string and null or empty string or zero are the respective options.
		/// </summary>
		/// <param name="key_">The key of the element to add.</param>
		/// <param name="value_">The value of the element to add.</param>
		/// <exception cref="ArgumentNullException"><paramref name="key_"/> is a null.</exception>
		public virtual void Add(string key_, object value_) {
			if (key_ == null)
				throw new ArgumentNullException("key_");

			object oOldValue;
			string keyOld = GetValue(key_, out oOldValue);	// if the key already existed, get old value first
			if (keyOld != null) {
				// Replaces only when exactly one of the old and new values is null or
				// Object.Equals reports them unequal. Re-adding an equal value raises no event and
				// leaves IsModified untouched.
				if ((oOldValue != null || value_ != null) && (oOldValue == null || value_ == null) || !Object.Equals(oOldValue, value_)) {
					// Remove raises ElementRemoved and sets IsModified before the add, so a change
					// fires ElementRemoved then ElementChanged. The stored key takes the new
					// spelling, e.g. "Name" becomes "NAME".
					Remove(key_);                   // remove old key first, then add new value
					// Remove drops the existing key whatever its letter case, so adding under the
					// new spelling cannot collide with the old entry.
					_dataValueDictionary.Add(key_, value_);
					InvokeElementChanged(keyOld, oOldValue, key_, value_);
					IsModified = true;
				}
			} else {
				_dataValueDictionary.Add(key_, value_);
				InvokeElementAdded(key_, value_);
				IsModified = true;
			}
		}

		/// <summary>
		/// Adds the value using the specified key. Key is not case-sensitive.
		/// </summary>
		/// <param name="key_">The key of the element to add.</param>
		/// <param name="value_">The value of the element to add. Null will get converted to empty string.</param>
		/// <exception cref="ArgumentNullException"><paramref name="key_"/> is a null.</exception>
		public virtual void Add(string key_, string value_) {
			if (value_ == null)
				value_ = String.Empty;
			Add(key_, (object)value_);
		}

		/// <summary>
		/// Sets the value using the specified key. Key is not case-sensitive.
		/// Method share with values either object or string and null or empty string or zero are the respective options.
		/// </summary>
		/// <param name="key_">The key of the element to set.</param>
		/// <param name="value_">The value of the element to set.</param>
		/// <returns>True if element was set, false otherwise.</returns>
		public virtual bool Set(string key_, object value_) {
			if (key_ == null)
				throw new ArgumentNullException("key_");

			string keyOld = GetKey(key_);
			bool bRet = false;
			if (keyOld != null) {
				bRet = true;
				// Set never creates keys; it reaches Add only after GetKey confirms the key
				// already exists.
				Add(key_, value_);
			}
			return bRet;
		}

		/// <summary>
		/// Sets the value using the specified key. Key is not case-sensitive.
		/// Method share with values either object or string and null or empty string or zero are the respective options.
		/// </summary>
		/// <param name="key_">The key of the element to set.</param>
		/// <param name="value_">The value of the element to set. Null will get converted to empty string.</param>
		/// <returns>True if element was set, false otherwise.</returns>
		public virtual bool Set(string key_, string value_) {
			if (value_ == null)
				value_ = String.Empty;
			return Set(key_, (object)value_);
		}

		/// <summary>
		/// Clears the value of the <paramref name="key_"/> argument. Key is not case-sensitive.
		/// Key remains defined.
		/// </summary>
		/// <param name="key_">The key to locate in the dictionary. Key is not case-sensitive.</param>
		/// <returns>Null if dictionary doesn't contains <paramref name="key_"/> value.
		/// Otherwise, the stored key whose value was overwritten by null.</returns>
		public virtual string ClearValue(string key_) {
			if (key_ == null)
				throw new ArgumentNullException("key_");

			object value;
			string keyOld = GetValue(key_, out value);
			if (keyOld != null) {
				// do not remove and add but overwrite it by null ==> key will be kept
				_dataValueDictionary[keyOld] = null;
				// Reported as a change to null rather than a removal, since the key stays in the
				// store.
				InvokeElementChanged(keyOld, value, key_, null);
				IsModified = true;
			}

			return keyOld;
		}

		/// <summary>
		/// Clears all values.
		/// Keys remain defined.
		/// </summary>
		public virtual void ClearValues() {
			if (_dataValueDictionary.Count > 0) {
				// Keys are copied to a list first because the loop assigns through the indexer
				// while walking the keys.
				_dataValueDictionary.Keys.ToList().ForEach(key => {
					object value = _dataValueDictionary[key];
					_dataValueDictionary[key] = null;
					// Raised once per key, with the same key as both old and new, even for values
					// that were already null.
					InvokeElementChanged(key, value, key, null);
				});
				// Set only when at least one key existed, so clearing an empty store leaves
				// IsModified untouched.
				IsModified = true;
			}
		}

		/// <summary>
		/// Removes the value with the specified key from the <see cref="DataDictionary"/>.
		/// </summary>
		/// <returns>Key if the key was found, null otherwise.</returns>
		public virtual string Remove(string key_) {
			if (key_ == null)
				throw new ArgumentNullException("key_");

			object value;
			string key = GetValue(key_, out value);
			if (key != null) {
				_dataValueDictionary.Remove(key);
				InvokeElementRemoved(key, value);
				IsModified = true;
			}
			return key;
		}

		/// <summary>
		/// Removes all keys and values from the <see cref="DataDictionary"/>.
		/// </summary>
		public virtual void Clear() {
			if (_dataValueDictionary.Count > 0) {
				_dataValueDictionary.Clear();
				// One notification with null key and value stands for the removal of all entries.
				// Handlers must accept null here.
				InvokeElementRemoved(null, null);
				IsModified = true;
			}
		}

		/// <summary>
		/// Copy specific element from a other instance of a DataDictionary.
		/// </summary>
		/// <param name="key_">Copied key.</param>
		/// <param name="other_">Other instance of a DataDictionary.</param>
		protected virtual void CopyKey(string key_, DataDictionary other_) {
			if (key_ == null)
				throw new ArgumentNullException("key_");

			if (other_ == null)
				throw new ArgumentNullException("other_");

			object oValue;
			// Mirrors the other store: a key present there is added or updated here, a key missing
			// there is removed here.
			if (other_.GetValue(key_, out oValue) != null)
				Add(key_, oValue);
			else
				Remove(key_);
		}

		/// <summary>
		/// Updates dictionary with new values from other dictionary.
		/// </summary>
		/// <param name="other_">Defines from a other instance of a <see cref="DataDictionary"/> what is modified an how.</param>
		/// <param name="copyAll_">In case some key in the instance sent in first parameter not exist, copy it with its value too.
		/// In case false is sent, only the already existing keys like in the first parameter will be copied.</param>
		public virtual void UpdateFrom(DataDictionary other_, bool copyAll_ = true) {
			if (other_ == null)
				throw new ArgumentNullException("other_");

			object oValue;
			// Walks the other store's raw entries. With copyAll_ false, Set skips keys missing
			// here, and an equal value raises nothing.
			foreach (string key in other_._dataValueDictionary.Keys) {
				oValue = other_._dataValueDictionary[key];
				if (copyAll_)
					Add(key, oValue);
				else
					Set(key, oValue);
			}
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString() {
			string sRet = String.Empty;

			foreach (KeyValuePair<string, object> kvp in _dataValueDictionary) {
				if (!String.IsNullOrEmpty(sRet))
					sRet += "; ";
				sRet += String.Format("{0}={1}", kvp.Key, ValueToString(kvp.Value));
			}

			return sRet;
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Gets a <see cref="List&lt;string&gt;"/> containing the keys of the <see cref="DataDictionary"/>.
		/// </summary>
		[XmlIgnore]
		public virtual List<string> Keys {
			get { return _dataValueDictionary.Keys.ToList(); }
		}

		/// <summary>
		/// Gets a <see cref="List&lt;object&gt;"/> containing the values of the <see cref="DataDictionary"/>.<br/>
		/// Any value is either integer or double or string or empty string.
		/// </summary>
		[XmlIgnore]
		public virtual List<object> Values {
			get { return _dataValueDictionary.Values.ToList(); }
		}

		/// <summary>
		/// Gets a <see cref="List&lt;string&gt;"/> containing the string representation of the values
		/// of the <see cref="DataDictionary"/>.<br/>
		/// Any value is either integer or double or string or empty string.
		/// </summary>
		[XmlIgnore]
		public virtual List<string> ValuesAsStrings {
			// Values are converted in store order, so the list lines up with Keys; a null value
			// becomes "".
			get { return _dataValueDictionary.Values.ToList().ConvertAll(ValueToString); }
		}

		/// <summary>
		/// Gets or sets the value associated with the specified key. Key is not case-sensitive.
		/// Value of a key is either integer or double or string or empty string.
		/// Setting a value of a key that doesn't exist adds the key to the dictionary.
		/// </summary>
		/// <param name="key_">The key of the value to get or set.</param>
		/// <returns>The value of the key sent in the parameter or null in case the <paramref name="key_"/> argument is null.</returns>
		[XmlIgnore]
		public object this[string key_] {
			// Reading never adds a key. A missing or null key gives null, the same as a key whose
			// value was cleared.
			get { return this[key_, false]; }
			// Writing through this indexer always creates a missing key.
			set { this[key_, true] = value; }
		}

		/// <summary>
		/// Gets or sets the value associated with the specified key. Key is not case-sensitive.
		/// Value of a key is either integer or double or string or empty string.
		/// </summary>
		/// <param name="key_">The key of the value to get or set.</param>
		/// <param name="createNewIfNotExists_">True in case missing key should be added to the dictionary.</param>
		/// <returns>The value of the key sent in the parameter or null in case the <paramref name="key_"/> argument is null.</returns>
		[XmlIgnore]
		public object this[string key_, bool createNewIfNotExists_] {
			get {
				object value;
				GetValue(key_, out value);
				return value;
			}
			set {
				if (createNewIfNotExists_)
					Add(key_, value);
				else
					Set(key_, value);
			}
		}

		/// <summary>
		/// Gets or sets the modified state.
		/// </summary>
		[XmlIgnore]
		public virtual bool IsModified {
			get { return _isModified; }
			set {
				// The event fires only on a real transition, so repeated edits raise
				// ModifiedChanged once until IsModified is reset to false.
				if (value != _isModified) {
					_isModified = value;
					InvokeModifiedChanged();
				}
			}
		}

		/// <summary>
		/// Gets the number of key/value pairs contained in the <see cref="DataDictionary"/>.
		/// </summary>
		[XmlIgnore]
		public int Count {
			get { return _dataValueDictionary.Count; }
		}
		#endregion

		#region IComparable<DataDictionary> implementation
		/// <summary>
		/// Compares the current instance with another object of the same type and returns an integer that indicates
		/// whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
		/// </summary>
		/// <param name="other_">An object to compare with this instance.</param>
		/// <returns>A value that indicates the relative order of the objects being compared.
		/// The return value has these meanings:<br/>
		/// Value Meaning<br/>
		/// Less than zero.The current instance precedes <paramref name="other_"/> in the sort order.<br/>
		/// Zero.This current instance occurs in the same position in the sort order as <paramref name="other_"/>.<br/>
		/// Greater than zero.This current instance follows <paramref name="other_"/>  in the sort order.
		/// </returns>
		public int CompareTo(DataDictionary other_) {
			if (other_ == null)
				return 1;

			// Reference identity short-circuits, so an instance always equals itself whatever its
			// modified state.
			if (this == other_)
				return 0;

			// Orders first by entry count, so a smaller store sorts before a larger one regardless
			// of content.
			int iRet = _dataValueDictionary.Count - other_._dataValueDictionary.Count;
			if (iRet == 0) {
				// Entries are ordered by lower-cased key and values turned to strings, so 5 and
				// "5" compare as equal. ToDictionary throws if two keys differ only in case.
				Dictionary<string, string> dd1 = _dataValueDictionary
					.OrderBy(kvp => kvp.Key.ToLower(CultureInfo.CurrentUICulture))
					.ToDictionary(kvp => kvp.Key, kvp => ValueToString(kvp.Value));
				Dictionary<string, string> dd2 = other_._dataValueDictionary
					.OrderBy(kvp => kvp.Key.ToLower(CultureInfo.CurrentUICulture))
					.ToDictionary(kvp => kvp.Key, kvp => ValueToString(kvp.Value));
				// String.Join over the pairs uses KeyValuePair.ToString, e.g. "[a, 1]; [b, x]",
				// and these strings are compared.
				iRet = String.Compare(String.Join("; ", dd1), String.Join("; ", dd2), StringComparison.CurrentCulture);
			}

			if (iRet == 0) {
				// With equal content, a modified store sorts after an unmodified one. Equals
				// therefore also requires the same IsModified state.
				if (IsModified) {
					if (!other_.IsModified) {
						iRet = 1;
					}
				} else {
					if (other_.IsModified) {
						iRet = -1;
					}
				}
			}

			return iRet;
		}
		#endregion

		#region IEquatable<DataDictionary> implementation
		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other_">An object to compare with this object.</param>
		/// <returns>True if the current object is equal to the <paramref name="other_"/> parameter; otherwise, false.</returns>
		public bool Equals(DataDictionary other_) {
			// Equality follows CompareTo, so two stores are equal only with the same count, the
			// same content as strings and the same modified state.
			return CompareTo(other_) == 0;
		}
		#endregion

		#region IXmlSerializable implementation
		/// <summary>
		/// This function is reserved and should not be used.
		/// </summary>
		/// <returns>Returns null reference.</returns>
		public virtual XmlSchema GetSchema() {
			return null;
		}

		/// <summary>
		/// Deserializes a <see cref="DataDictionary"/> instance from the respective xml serialized representation.
		/// </summary>
		/// <param name="reader_">Reader.</param>
		public virtual void ReadXml(XmlReader reader_) {
			// Loads straight into the inner store without raising events or touching IsModified.
			_dataValueDictionary.ReadXml(reader_);
		}

		/// <summary>
		/// Serializes this instance of <see cref="DataDictionary"/> to xml writer.
		/// </summary>
		/// <param name="writer_">Writer.</param>
		public virtual void WriteXml(XmlWriter writer_) {
			_dataValueDictionary.WriteXml(writer_);
		}
		#endregion

		#region ISerializable implementation
		/// <summary>
		/// Initializes a new instance of the <see cref="DataDictionary"/> class from serialized data.
		/// </summary>
		/// <param name="info_">A SerializationInfo object containing the information required to serialize the <see cref="DataDictionary"/> object.</param>
		/// <param name="ctx_">The source and destination of a given serialized stream.</param>
		protected DataDictionary(SerializationInfo info_, StreamingContext ctx_) {
			object oDict = info_.GetValue("Dictionary", typeof(DictionarySerializable<string, object>));
			DictionarySerializable<string, object> dict = oDict as DictionarySerializable<string, object>;
			// A null or wrong-typed entry leaves the store empty instead of failing.
			if (dict != null) {
				if (dict.Count > 0) {
					foreach (KeyValuePair<string, object> kvp in dict) {
						// Copied entry by entry into the field's own instance. IsModified stays
						// false and no events are raised while loading.
						_dataValueDictionary.Add(kvp.Key, kvp.Value);
					}
				}
			}
		}

		/// <summary>
		/// Sets the <see cref="SerializationInfo"/> object for this <see cref="DataDictionary"/> object with all relevant data and members.
		/// </summary>
		/// <param name="info_">The object to be populated with serialization information.</param>
		/// <param name="ctx_">The destination of a serialization stream.</param>
		public virtual void GetObjectData(SerializationInfo info_, StreamingContext ctx_) {
			// Saved under the same "Dictionary" name that the serialization constructor reads
			// back.
			info_.AddValue("Dictionary", _dataValueDictionary, typeof(DictionarySerializable<string, object>));
		}
		#endregion
	}
}
