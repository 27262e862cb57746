/*
 * Internal translation of enum values to text, from a UInt64 value or from an Enum.
 */
#region Using

using System;
using Taldetec.Api.Data.Interfaces;

#endregion

namespace Taldetec.Api.Tools {
  internal interface IEnumTranslation : IDataEnum {
    string _Translate_(UInt64 ui64Value_);
    string _Translate_(Enum enumValue_);
  }
}
