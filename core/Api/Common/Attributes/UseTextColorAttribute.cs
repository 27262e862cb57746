/*
 * Gives a class or property a System.Drawing color that can be set after construction; ToString
 * yields the Color's own text, such as Color [Red].
 */
namespace Taldetec.Api.Common.Attributes
{
    using System;
    using System.Drawing;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class UseTextColorAttribute : Attribute
    {
        public Color Color { get; set; }

        #region BEHAVIOUR

        public UseTextColorAttribute(Color color_)
        {
            Color = color_;
        }

        public override string ToString()
        {
            string res = string.Format("{0}", Color);
            return res;
        }
        #endregion
    }
}
