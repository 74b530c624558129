namespace Common.SharedObject
{
    public class EvaluateElement
    {
        public EvaluateElementType Type { get; set; }
    }
}
