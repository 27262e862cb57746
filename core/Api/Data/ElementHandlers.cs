using System;
using System.Collections.Generic;

namespace Taldetec.Api.Data
{
  /// <summary>
  /// Event handler for key value pairs.
  /// </summary>
  /// <param name="sender_">Dictionary the key value pair changed for.</param>
  /// <param name="key_">Key of the changed key value pair.</param>
  /// <param name="value_">Value of the changed key value pair.</param>
  public delegate void ElementHandler(DataDictionary sender_, string key_, Object value_);

  /// <summary>
  /// Event handler for key value pairs.
  /// </summary>
  /// <param name="sender_">Dictionary the key value pair changed for.</param>
  /// <param name="oldKey_">Old key of the changed key value pair.</param>
  /// <param name="oldValue_">Old value of the changed key value pair.</param>
  /// <param name="newKey_">New key of the changed key value pair.</param>
  /// <param name="newValue_">New value of the changed key value pair.</param>
  public delegate void ElementChangedHandler(DataDictionary sender_, string oldKey_, Object oldValue_, string newKey_, Object newValue_);
}
