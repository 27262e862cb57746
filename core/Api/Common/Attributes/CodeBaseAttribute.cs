/*
 * Abstract base for attributes that stamp any code element with an id, date, name, category and
 * annotations. Derived classes pass all five to the protected constructor, which stores them
 * through InitInstance.
 */
namespace Taldetec.Api.Common.Attributes
{
    using System;

    /// <summary>
    /// AllowMultiple lets one element carry several of these records, and Inherited = false keeps
    /// them off derived classes and overriding members.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public abstract class CodeBaseAttribute : Attribute
    {
        private int Id { get; set; }
        private string Date { get; set; }
        private string Name { get; set; }
        private string Category { get; set; }
        private string Annotations { get; set; }

        protected CodeBaseAttribute(int id_, string date_, string name_, string category_, string annotations_)
        {
            InitInstance(id_, date_, name_, category_, annotations_);
        }

        #region BEHAVIOUR

        private void InitInstance(int id_, string date_, string name_, string category_, string annotations_)
        {
            Id = id_;
            Date = date_;
            Name = name_;
            Category = category_;
            Annotations = annotations_;
        }
        #endregion //BEHAVIOUR
    }
}
