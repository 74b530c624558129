/*
 * Scores a movie for a user by counting its genres, tags and deep tags that the user likes at
 * degree 3 or 4. Names are compared case-insensitively under the current culture.
 */
using System.Collections.Generic;
using System.Linq;
using Common.SharedObject;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;

namespace Common.Core.Pertinences
{
    public class PertinenceUserForMovie : IPertinenceUserForMovie
    {
        public int GetPertinence(UserConversations user, Cinema movie)
        {
            var pertinence = 0;
            // Only likes at degrees 3 and 4 count toward the score.
            var favoritesDegrees = new List<int> { 3, 4 };

            var genres = movie.Categories.Where(a => user.CategoriesLikedForMovies.GetElements(favoritesDegrees)
                                                         .Any(b => string.Equals(a.Name, b, System.StringComparison.CurrentCultureIgnoreCase)))
                              .ToList();

            var tags = movie.Tags.Where(a => user.TagsLikedForMovies.GetElements(favoritesDegrees)
                                                 .Any(b => string.Equals(a, b, System.StringComparison.CurrentCultureIgnoreCase)))
                            .ToList();

            // Deep tags are checked against the same liked-tag list as plain tags, using their
            // Label.
            var deepTags = movie.DeepTags.Where(a => user.TagsLikedForMovies.GetElements(favoritesDegrees)
                                                         .Any(b => string.Equals(a.Label, b, System.StringComparison.CurrentCultureIgnoreCase)))
                                .ToList();

            // Each matching genre or tag adds 100. For example, two genres and one tag give 300.
            pertinence += genres.Count * 100;
            pertinence += tags.Count * 100;
            // Deep tags are weighted by count times total iterations. For example, two matching
            // deep tags with CountIteration 3 and 5 give 2 × 10 × 8 = 160.
            pertinence += deepTags.Count * 10 * deepTags.Sum(a => a.CountIteration);

            return pertinence;
        }
    }
}
