namespace Common.SharedObject.Cinemas
{
    public class Category
    {
        public string Name { get; set; }
    }
}
