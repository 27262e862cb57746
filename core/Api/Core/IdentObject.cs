namespace Taldetec.Api.Core
{
    using System;

    /// <summary>
    /// An object told apart by its enum id (conditions and states of the action machines).
    /// </summary>
    public class IdentObject
    {
        public Enum Id { get; protected set; }

        protected IdentObject()
        {
        }

        public IdentObject(Enum id_)
        {
            Id = id_;
        }

        public override string ToString()
        {
            return string.Format("id={0}", Id);
        }
    }
}
