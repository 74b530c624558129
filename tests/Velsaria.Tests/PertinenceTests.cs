using Common.Containers;
using Common.Core.Pertinences;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;
using Unity;
using Xunit;

namespace Velsaria.Tests
{
    public class PertinenceTests
    {
        [Fact]
        public void GetPertinence_CountsOnlyWhatTheUserLikesAtDegreesThreeAndFour()
        {
            var user = new UserConversations
                       {
                           CategoriesLikedForMovies = { { "action", 3 }, { "DRAME", 4 }, { "comédie", 2 } },
                           TagsLikedForMovies       = { { "espace", 4 }, { "robot", 3 }, { "guerre", 1 } }
                       };
            var movie = new Cinema
                        {
                            Categories = { new Category { Name = "Action" }, new Category { Name = "Drame" }, new Category { Name = "Comédie" } },
                            Tags       = { "Espace", "amitié", "guerre" },
                            DeepTags   = { new DeepTag { Label = "espace", CountIteration = 2 }, new DeepTag { Label = "Robot", CountIteration = 3 }, new DeepTag { Label = "guerre", CountIteration = 5 } }
                        };

            var pertinence = UnityContainerCommonBehavior.GetConfiguredContainer().Resolve<IPertinenceUserForMovie>().GetPertinence(user, movie);

            Assert.Equal(2 * 100 + 1 * 100 + 2 * 10 * (2 + 3), pertinence);
        }
    }
}
