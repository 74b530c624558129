using System;
using Common.Datas;
using MongoServer;

namespace Velsaria.Tests
{
    public static class MongoStub
    {
        private static readonly Lazy<InMemoryMongoServer> Server = new Lazy<InMemoryMongoServer>(() => InMemoryMongoServer.Start(new Uri(MongoContext.ConnectionString).Port));

        public static void Start() => _ = Server.Value;
    }
}
