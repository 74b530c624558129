/*
 * Loads an award list from a JSON file and maps an award name to an image path. SetPathFile must
 * be called first, because it reads the file at once and fills Model. GetImage then returns the
 * image of the first award whose name appears in the query, or a default image when none matches.
 */
using System.IO;
using System.Linq;
using Common.Core.Note;
using Common.Resources;
using Evrifen.Service.Utilities;

namespace Common.Core.Awards
{
    public class AwardsCollectionLoader : ICollectionLoader
    {
        public AwardsCollectionModel Model   { get; private set; }
        private      string          _pathFile;

        public string GetImage(string name)
        {
            // Matching is a case-insensitive substring test after trimming. For example, "Oscar du
            // meilleur film " contains "oscar", so an award named "Oscar" matches. The order of
            // Awards decides which match wins.
            var result = Model.Awards.FirstOrDefault(a => name.ToLower().Trim().Contains(a.Award.Name.ToLower().Trim()));

            if(result == null)
            {
                return ImagesResources.DefaultAward;
            }

            return ImagesResources.AwardsDirectory + result.Award.Image;
        }

        public ICollectionLoader SetPathFile(string pathFile)
        {
            _pathFile = pathFile;
            Load();
            return this;
        }

        private void Load()
        {
            // A missing path, a file that doesn't exist and empty file content each throw before
            // any deserialization takes place.
            if(Utility.IsNullOrEmpty(_pathFile))
            {
                throw new System.ArgumentNullException(nameof(_pathFile));
            }

            if(!File.Exists(_pathFile))
            {
                throw new FileNotFoundException(_pathFile);
            }

            var awardsContent = File.ReadAllText(_pathFile);

            if(Utility.IsNullOrEmpty(awardsContent))
            {
                throw new System.ArgumentNullException(nameof(awardsContent));
            }

            var js = new System.Web.Script.Serialization.JavaScriptSerializer();
            // JavaScriptSerializer maps the JSON onto AwardsCollectionModel by property name.
            Model = js.Deserialize<AwardsCollectionModel>(awardsContent);
        }
    }
}
