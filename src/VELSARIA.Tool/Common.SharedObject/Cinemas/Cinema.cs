using System.Collections.Generic;
using Common.SharedObject.Persons;

namespace Common.SharedObject.Cinemas
{
    public class Cinema : Data, ILevelItemSearchable
    {
        public string         Name       { get; set; }
        public string         Poster     { get; set; }
        public List<Person>   Actors     { get; set; } = new List<Person>();
        public List<Person>   Producers  { get; set; } = new List<Person>();
        public List<Person>   Writers    { get; set; } = new List<Person>();
        public List<Person>   Directors  { get; set; } = new List<Person>();
        public List<Category> Categories { get; set; } = new List<Category>();
        public List<string>   Tags       { get; set; } = new List<string>();
        public List<DeepTag>  DeepTags   { get; set; } = new List<DeepTag>();

        public string GetName() => Name;

        public string GetImage() => Poster;
    }
}
