namespace Taldetec.Api.Device.BusinessObjects
{
    /// <summary>
    /// §47 TABELLE B-41
    /// </summary>
    public class Category : BusinessObject
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public Category(int catId_, int catObjectId_, string catName_, int catPosition_)
        {
            InitInstance(catId_, catObjectId_, catName_, catPosition_);
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public Category(int catObjectId_, string catName_, int catPosition_)
        {
            // Category not yet stored: CatID starts at 0.
            InitInstance(0, catObjectId_, catName_, catPosition_);
        }

        private void InitInstance(int catId_, int catObjectId_, string catName_, int catPosition_)
        {
            // Plain assignments with no dependencies between them, so the order does not matter.
            CatID = catId_;
            CatName = catName_;
            CatObjectID = catObjectId_;
            CatPosition = catPosition_;
        }
        
        /// <summary>
        /// Position der Kategorie
        /// </summary>
        public int CatPosition { get; set; }

        /// <summary>
        /// Name der Kategorie
        /// </summary>
        public string CatName { get; set; }

        /// <summary>
        /// Ref auf diese Kategorie
        /// </summary>
        public int CatObjectID { get; set; }

        /// <summary>
        /// Primärschlüssel dieser Kategorie
        /// </summary>
        public int CatID { get; set; }
    }
}
