namespace Common.SharedObject.Persons
{
    public class Person : Data, ILevelItemSearchable
    {
        public string Name  { get; set; }
        public string Link  { get; set; }
        public string Photo { get; set; }

        public string GetName() => Name;

        public string GetImage() => Photo;
    }
}
