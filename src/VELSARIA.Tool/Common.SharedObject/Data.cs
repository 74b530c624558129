namespace Common.SharedObject
{
    public class Data
    {
        public string Id               { get; set; }
        public int    SearchPertinence { get; private set; }

        public void SetSearchPertinence(int searchPertinence) => SearchPertinence = searchPertinence;
    }
}
