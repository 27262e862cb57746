/*
 * Binds an enum type to a translation class. It turns a raw enum value, widened to ulong, into
 * text by asking a fresh instance of that class.
 */
namespace Taldetec.Api.Common.Attributes
{
    using Tools;
    using System;
    using System.Reflection;

    [AttributeUsage(AttributeTargets.Enum, AllowMultiple = false, Inherited = false)]
    public sealed class TranslateEnumAttribute : Attribute
    {
        private readonly Type _translateEnumClass;

        public TranslateEnumAttribute(Type translateEnumClass_)
        {
            _translateEnumClass = translateEnumClass_;
        }

        public string Translate(ulong ui64EnumVal_)
        {
            if(_translateEnumClass == null)
                return string.Empty;
            
            string result = string.Empty;
            // A new instance is built on each call, and the flags allow a non-public parameterless
            // constructor to be used. A class that does not implement IEnumTranslation yields null
            // here, so the result stays empty.
            IEnumTranslation instance = Activator.CreateInstance(_translateEnumClass, BindingFlags.CreateInstance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, null, null) as IEnumTranslation;
            if (instance != null)
            {
                result = instance._Translate_(ui64EnumVal_);
            }
            return result;
        }

        public override string ToString()
        {
            string res = string.Format("{0}", _translateEnumClass);
            return res;
        }
    }
}
