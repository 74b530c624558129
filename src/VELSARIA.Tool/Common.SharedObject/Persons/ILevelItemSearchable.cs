namespace Common.SharedObject.Persons
{
    public interface ILevelItemSearchable
    {
        string GetName();
        string GetImage();
        void   SetSearchPertinence(int searchPertinence);
    }
}
