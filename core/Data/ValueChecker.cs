using System;
using System.ComponentModel;
using System.Linq;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Data
{
    /// <summary>
    /// Base of the classes that only carry the value-checker attributes (limits, digits, pattern)
    /// of a kind of data item, so several data item classes can share one set. ApplyTo gives an
    /// item the checker attributes of a checker class, where the grid and the converters look for
    /// them.
    /// </summary>
    public abstract class ValueChecker
    {
        #region methods

        public static void ApplyTo(object item_, Type checkerType_)
        {
            if (item_ == null || checkerType_ == null)
                return;

            Attribute[] checkerAttributes = TypeDescriptor.GetAttributes(checkerType_)
                .OfType<ValueCheckerAttribute>()
                .Cast<Attribute>()
                .ToArray();

            if (checkerAttributes.Length > 0)
                TypeDescriptor.AddAttributes(item_, checkerAttributes);
        }

        #endregion
    }
}
