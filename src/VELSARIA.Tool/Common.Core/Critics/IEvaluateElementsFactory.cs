/*
 * Contract for deriving evaluation criteria from a movie's categories and actors.
 */
using System.Collections.Generic;
using Common.SharedObject;

namespace Common.Core.Critics
{
    public interface IEvaluateElementsFactory
    {
        IEnumerable<EvaluateElement> GetElements(List<string> categories, List<string> actors);
    }
}
