namespace Common.SharedObject
{
    public class Data
    {
        public string Id               { get; set; }
        public int    SearchPertinence { get; private set; }

        public void SetsearchPertinence(int searchPertinence) => SearchPertinence = searchPertinence;
    }
}
