using System;
using System.IO;
using Common.Core.Awards;
using Common.Core.Note;
using Common.Resources;
using Xunit;

namespace Velsaria.Tests
{
    public class LoaderTests
    {
        private static string WriteFile(string content)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void AwardsGetImage_GivesTheImageOfTheAwardNamedInside_ElseTheDefault()
        {
            var loader = new AwardsCollectionLoader().SetPathFile(WriteFile("{\"Awards\":[{\"Award\":{\"Name\":\"Oscar du meilleur film\",\"Image\":\"oscar.png\"}}]}"));

            Assert.Equal(ImagesResources.AwardsDirectory + "oscar.png", loader.GetImage(" 93e OSCAR du meilleur film "));
            Assert.Equal(ImagesResources.DefaultAward, loader.GetImage("César du meilleur film"));
        }

        [Fact]
        public void CategoryGetImage_GivesTheImageOfTheCategoryNamedInside_ElseTheDefault()
        {
            var loader = new CategoryCollectionLoader().SetPathFile(WriteFile("{\"Categories\":[{\"Category\":{\"Name\":\"Science fiction\",\"Image\":\"sf.png\"}}]}"));

            Assert.Equal(ImagesResources.MovieCategories + "sf.png", loader.GetImage("SCIENCE FICTION, Action"));
            Assert.Equal(ImagesResources.DefaultAward, loader.GetImage("Western"));
        }

        [Fact]
        public void SetPathFile_RefusesAMissingFileAnEmptyPathAndAnEmptyFile()
        {
            var empty = WriteFile("");

            foreach(var loader in new ICollectionLoader[] { new AwardsCollectionLoader(), new CategoryCollectionLoader() })
            {
                Assert.Throws<FileNotFoundException>(() => loader.SetPathFile(empty + ".missing"));
                Assert.Throws<ArgumentNullException>(() => loader.SetPathFile(""));
                Assert.Throws<ArgumentNullException>(() => loader.SetPathFile(empty));
            }
        }
    }
}
