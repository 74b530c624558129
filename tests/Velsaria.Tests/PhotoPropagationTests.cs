using System.Collections.Generic;
using System.Linq;
using Common.Containers;
using Common.Core.PhotoPropagers;
using Common.Datas;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Persons;
using MongoDB.Driver;
using Unity;
using Xunit;

namespace Velsaria.Tests
{
    public class PhotoPropagationTests
    {
        [Fact]
        public void Propage_SetsThePhotoOnEveryRoleOfThePerson_AndSavesEachMovie()
        {
            MongoStub.Start();
            Person Role(string link) => new Person { Link = link, Photo = "old.png" };
            var movies = new List<Cinema>
                         {
                             new Cinema { Id = "propage-1", Name = "Actor", Actors = { Role("p/1"), Role("p/2") } },
                             new Cinema { Id = "propage-2", Name = "Producer", Producers = { Role("p/1") } },
                             new Cinema { Id = "propage-3", Name = "Writer director", Writers = { Role("p/1") }, Directors = { Role("p/2"), Role("p/1") } },
                             new Cinema { Id = "propage-4", Name = "Unrelated", Actors = { Role("p/2") } }
                         };
            var collection = MongoContext.Instance.CinemaFactory.Collection;
            collection.InsertMany(movies);

            UnityContainerCommonBehavior.GetConfiguredContainer()
                                        .Resolve<IPersonProfilPhotoPropagerFactory>()
                                        .GetPersonProfilPhotoPropager(movies)
                                        .Propage(new Person { Link = "p/1", Photo = "new.png" });

            var stored = collection.Find(a => a.Id.StartsWith("propage-")).ToList();
            var roles  = stored.SelectMany(a => a.Actors.Concat(a.Producers).Concat(a.Writers).Concat(a.Directors)).ToList();
            Assert.Equal(4, stored.Count);
            Assert.Equal(4, roles.Count(a => a.Link == "p/1"));
            Assert.All(roles, a => Assert.Equal(a.Link == "p/1" ? "new.png" : "old.png", a.Photo));
        }
    }
}
