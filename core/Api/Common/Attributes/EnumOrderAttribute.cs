/*
 * Gives an enum type or enum member an integer Order, which defaults to -1 when no argument is
 * passed.
 */
namespace Taldetec.Api.Common.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
    public class EnumOrderAttribute : Attribute
    {
        public int Order { get; private set; }

        #region BEHAVIOUR
        
        public EnumOrderAttribute(int order_ = -1)
        {
            Order = order_;
        }
        #endregion //BEHAVIOUR
    }
}
