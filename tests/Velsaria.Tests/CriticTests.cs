using System.Collections.Generic;
using System.Linq;
using Common.Core.Critics;
using Common.SharedObject;
using Xunit;

namespace Velsaria.Tests
{
    public class CriticTests
    {
        [Fact]
        public void GetElements_GivesScenarioThenEachMatchingTypeOnceThenSixActorGames()
        {
            var factory    = new EvaluateElementsFactory();
            var categories = new List<string> { " Comédie dramatique", "ACTION", "science fiction", "fantastique" };
            var expected   = new[] { EvaluateElementType.Scenario, EvaluateElementType.Comedy, EvaluateElementType.ActionEffect, EvaluateElementType.SpecialEffects };

            var elements = factory.GetElements(categories, Enumerable.Range(1, 8).Select(a => "actor " + a).ToList());

            Assert.Equal(expected.Concat(Enumerable.Repeat(EvaluateElementType.ActorGames, 6)), elements.Select(a => a.Type));
            Assert.Equal(expected, factory.GetElements(categories, null).Select(a => a.Type).ToArray());
        }
    }
}
