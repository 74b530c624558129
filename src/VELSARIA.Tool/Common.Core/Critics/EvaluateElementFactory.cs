/*
 * Returns a new, blank evaluation element on each call.
 */
using Common.SharedObject;

namespace Common.Core.Critics
{
    public class EvaluateElementFactory : IEvaluateElementFactory
    {
        public EvaluateElement GetEvaluateElement() => new EvaluateElement();
    }
}
