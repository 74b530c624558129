namespace Common.SharedObject
{
    public enum EvaluateElementType
    {
        Scenario,
        Comedy,
        Thriller,
        Animation,
        Romance,
        LoveTriangle,
        Drug,
        Horror,
        ActionEffect,
        SpecialEffects,
        ActorGames
    }
}
