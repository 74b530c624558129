namespace Common.SharedObject.Award
{
    public class AwardClassification : IAwardClassification
    {
    }
}
