using System;
using System.Configuration;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Persons;
using MongoDB.Driver;

namespace Common.Datas
{
    public class MongoContext
    {
        public static readonly string ConnectionString = ConfigurationManager.AppSettings["MongoConnectionString"] ?? "mongodb://localhost:27017";

        private static readonly Lazy<MongoContext> LazyInstance = new Lazy<MongoContext>(() => new MongoContext());

        public static MongoContext Instance => LazyInstance.Value;

        public MongoFactory<Cinema> CinemaFactory { get; }
        public MongoFactory<Person> PersonFactory { get; }

        private MongoContext()
        {
            var database  = new MongoClient(ConnectionString).GetDatabase("velsaria");
            CinemaFactory = new MongoFactory<Cinema>(database.GetCollection<Cinema>("movies"));
            PersonFactory = new MongoFactory<Person>(database.GetCollection<Person>("persons"));
        }
    }
}
