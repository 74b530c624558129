namespace Common.SharedObject.Award
{
    public interface IAwardClassification
    {
    }
}
