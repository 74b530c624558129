namespace Common.SharedObject.Cinemas
{
    public class DeepTag
    {
        public string Label          { get; set; }
        public int    CountIteration { get; set; }
    }
}
