/*
 * Loads movie categories from a JSON file and maps a category name to an image path, in the same
 * way as the award loader. SetPathFile reads and deserializes the file at once, so it must be
 * called before GetImage. A lookup takes the first category whose name appears in the query.
 */
using System.Linq;
using Common.Resources;
using Evrifen.Service.Utilities;

namespace Common.Core.Note
{
    public class CategoryCollectionLoader : ICollectionLoader
    {
        public CategoriesCollectionModel Model   { get; private set; }
        private      string              _pathFile;

        public string GetImage(string name)
        {
            // Case-insensitive substring test after trimming. For example, "Comédie dramatique"
            // contains "comédie", so a category named "Comédie" matches if it is listed first.
            var result = Model.Categories.FirstOrDefault(a => name.ToLower().Trim().Contains(a.Category.Name.ToLower().Trim()));

            if(result == null)
            {
                // A name with no matching category returns the default award image.
                return ImagesResources.DefaultAward;
            }

            return ImagesResources.MovieCategories + result.Category.Image;
        }

        public ICollectionLoader SetPathFile(string pathFile)
        {
            _pathFile = pathFile;
            Load();
            return this;
        }

        private void Load()
        {
            var categoriesDatas = "";

            if(Utility.IsNullOrEmpty(_pathFile))
            {
                throw new System.ArgumentNullException(nameof(_pathFile));
            }

            if(!_pathFile.Contains("http"))
            {
                if(!System.IO.File.Exists(_pathFile))
                {
                    throw new System.IO.FileNotFoundException(_pathFile);
                }
                categoriesDatas = System.IO.File.ReadAllText(_pathFile);
            }

            // The content is checked after reading, so an empty file throws here rather than
            // failing during deserialization.
            if(Utility.IsNullOrEmpty(categoriesDatas))
            {
                throw new System.ArgumentNullException("content");
            }

            var js = new System.Web.Script.Serialization.JavaScriptSerializer();

            Model = js.Deserialize<CategoriesCollectionModel>(categoriesDatas);
        }
    }
}
