using System;
using System.Collections.Generic;
using System.Linq;
using Common.Containers;
using Common.Core.Awards;
using Common.Core.Critics;
using Common.Core.Note;
using Common.Core.Pertinences;
using Common.Core.PhotoPropagers;
using Common.Core.Searches;
using Common.Datas;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;
using Common.SharedObject.Persons;
using MongoDB.Driver;
using MongoServer;
using Unity;

namespace Velsaria.Example
{
    public static class Program
    {
        public static void Main()
        {
            InMemoryMongoServer.Start(new Uri(MongoContext.ConnectionString).Port);
            var scott  = new Person { Id = "person-1", Name = "Ridley Scott", Link = "/persons/ridley-scott", Photo = "ridley-scott-2024.jpg" };
            var movies = new List<Cinema>
                         {
                             new Cinema { Id = "movie-1", Name = "Alien", Poster = "alien.jpg", Directors = { new Person { Name = scott.Name, Link = scott.Link } }, Categories = { new Category { Name = "Science fiction" } }, Tags = { "espace" } },
                             new Cinema { Id = "movie-2", Name = "Aliens", Poster = "aliens.jpg", Categories = { new Category { Name = "Action" } } },
                             new Cinema { Id = "movie-3", Name = "Gladiator", Producers = { new Person { Name = scott.Name, Link = scott.Link } } }
                         };
            MongoContext.Instance.CinemaFactory.Collection.InsertMany(movies);
            MongoContext.Instance.PersonFactory.Collection.InsertMany(new[] { scott });
            var container = UnityContainerCommonBehavior.GetConfiguredContainer();

            Console.WriteLine("Global search \"alien\":");
            foreach(var result in container.Resolve<ISearcherFactory>(SearcherType.Global.ToString()).CreateSearcher("alien").Search().GetResults())
            {
                Console.WriteLine($"  {((ILevelItemSearchable)result).GetName()} (pertinence {result.SearchPertinence})");
            }

            container.Resolve<IPersonProfilPhotoPropagerFactory>().GetPersonProfilPhotoPropager(movies).Propage(scott);
            Console.WriteLine("Stored roles of Ridley Scott after the photo propagation:");
            foreach(var movie in MongoContext.Instance.CinemaFactory.Collection.Find(a => true).ToList())
            {
                foreach(var role in movie.Directors.Concat(movie.Producers).Where(a => a.Link == scott.Link))
                {
                    Console.WriteLine($"  {movie.Name}: {role.Photo}");
                }
            }

            var user = new UserConversations { CategoriesLikedForMovies = { { "science fiction", 4 } }, TagsLikedForMovies = { { "espace", 3 } } };
            Console.WriteLine($"Pertinence of Alien for the user: {container.Resolve<IPertinenceUserForMovie>().GetPertinence(user, movies[0])}");

            var elements = new EvaluateElementsFactory().GetElements(movies[0].Categories.Select(a => a.Name).ToList(), new List<string> { "Sigourney Weaver", "Tom Skerritt" });
            Console.WriteLine($"Critic elements of Alien: {string.Join(", ", elements.Select(a => a.Type))}");

            Console.WriteLine($"Award image: {new AwardsCollectionLoader().SetPathFile(AppDomain.CurrentDomain.BaseDirectory + "awards.json").GetImage("Oscar du meilleur film 2001")}");
            Console.WriteLine($"Category image: {new CategoryCollectionLoader().SetPathFile(AppDomain.CurrentDomain.BaseDirectory + "categories.json").GetImage("Science fiction")}");
        }
    }
}
