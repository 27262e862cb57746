/*
 * Holds one named string value for a property grid, storing it in the descriptor itself, so every
 * accessor ignores the component argument.
 */
using System; 
using System.ComponentModel; 
 
namespace Taldetec.Api.Data.PropertyGrid 
{
    public class DataDictionaryItemPropertyDescriptor : PropertyDescriptor 
    {
        private string _value; 
        private readonly bool _readOnly;

        /// <summary>
        /// Null attributes leave the property with none; readOnly_ is only reported through
        /// IsReadOnly and SetValue does not check it.
        /// </summary>
        public DataDictionaryItemPropertyDescriptor(string name_, string value_, bool readOnly_)
            : base(name_, null)
        {
            _value = value_;
            _readOnly = readOnly_;
        }

        public override bool CanResetValue(object component_)
        {
            return true;
        }

        public override object GetValue(object component_)
        {
            return _value;
        } 

        public override void ResetValue(object component_) 
        {
            // A reset leaves an empty string, not null.
            _value = string.Empty; 
        }

        public override void SetValue(object component_, object value_)
        {
            // The value is stored as its ToString text, so an int 5 becomes "5".
            _value = value_.ToString();
        }

        public override bool ShouldSerializeValue(object component_)
        {
            return true;
        }

        public override Type ComponentType 
        { 
            get { return typeof(string); }
        } 

        public override bool IsReadOnly 
        { 
            get { return _readOnly; }
        } 

        public override Type PropertyType 
        { 
            get { return typeof(string); }
        }
    }
}
