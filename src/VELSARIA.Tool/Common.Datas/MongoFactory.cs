using System.Collections.Generic;
using System.Text.RegularExpressions;
using Common.SharedObject;
using MongoDB.Bson;
using MongoDB.Driver;

namespace Common.Datas
{
    public class MongoFactory<T> where T : Data
    {
        public IMongoCollection<T> Collection { get; }

        public MongoFactory(IMongoCollection<T> collection)
        {
            Collection = collection;
        }

        public void Update(T item) => Collection.ReplaceOne(a => a.Id == item.Id, item);

        public List<T> FindByName(string name) => Collection.Find(Builders<T>.Filter.Regex("Name", new BsonRegularExpression(Regex.Escape(name), "i"))).ToList();
    }
}
