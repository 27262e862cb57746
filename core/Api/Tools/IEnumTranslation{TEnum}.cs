/*
 * Typed variant: adds _Translate_ for TEnum and inherits the typed default value from
 * IDataEnum<TEnum>.
 */
#region Using

using System;
using Taldetec.Api.Data.Interfaces;

#endregion

namespace Taldetec.Api.Tools {
  internal interface IEnumTranslation<TEnum> : IEnumTranslation, IDataEnum<TEnum> where TEnum : struct, IConvertible, IComparable, IFormattable {
    string _Translate_(TEnum eValue_);
  }
}
