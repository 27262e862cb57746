/*
 * Internal, single-use field attribute holding an integer Order, which is -1 when the constructor
 * is called without an argument.
 */
using System;
using Taldetec.Api.Data;

namespace Taldetec.Api.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    class DependencyOrderAttribute : Attribute
    {
        internal DependencyOrderAttribute(int order_ = -1)
        {
            Order = order_;
        }

        public int Order { get; private set; }
    }
}
