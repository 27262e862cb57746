using System;


namespace Taldetec.Api.Data {
    /// <summary>
    /// Class defining methods for categorys.
    /// </summary>
    public class DataItemCategory {
        /// <summary>
        /// Backs both Name and TranslatedName, so setting TranslatedName also changes Name and
        /// ToString.
        /// </summary>
        private string _name;

        /// <summary>
        /// Gets id of category.
        /// </summary>
        public ECategory Id { get; private set; }

        /// <summary>
        /// Gets name of category.
        /// </summary>
        public virtual string Name
        {
            get
            {
                return _name;
            }
        }

        public virtual string TranslatedName
        {
            get
            {
                // Returns the same field as Name, so by default the translated name equals the
                // category name.
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public int Position { get; private set; }
        /// <summary>
        /// Only the three-argument constructor sets Position and Description; otherwise they stay 0
        /// and null.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Constructor for category.
        /// </summary>
        /// <param name="id_">Category id.</param>
        /// <param name="name_">Category name.</param>
        public DataItemCategory(int id_, string name_) {
            // An int with no matching ECategory member is stored as is, with no check.
            this.Id = (ECategory)(id_);
            _name = name_;
        }

        /// <summary>
        /// Constructor for category.
        /// </summary>
        /// <param name="id_">Category id.</param>
        public DataItemCategory(ECategory id_) {
            this.Id = id_;
            // Enum.GetName returns null when id_ matches no named member, leaving Name null.
            _name = CategoryAsString(id_);
        }

        public DataItemCategory(ECategory id_, int position_, string description_) {
            this.Id = id_;
            _name = CategoryAsString(id_);
            this.Description = description_;
            this.Position = position_;
        }


        /// <summary>
        /// Gets the name of category.
        /// </summary>
        /// <returns>Category name.</returns>
        public override string ToString() {
            // Returns null when Name is null.
            return Name;
        }

        protected string CategoryAsString(ECategory id_) {
            string _name = Enum.GetName(typeof(ECategory), id_);
            return _name;
        }

    }
}
