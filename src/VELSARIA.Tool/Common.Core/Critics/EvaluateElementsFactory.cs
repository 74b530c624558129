/*
 * Builds the criteria used to evaluate a movie from its category names and its actors. A scenario
 * criterion always comes first. Each genre group then adds one criterion if any category equals
 * one of its French labels. Finally, one actor-game criterion is added per actor, up to six.
 */
using System.Collections.Generic;
using System.Linq;
using Common.SharedObject;

namespace Common.Core.Critics
{
    public class EvaluateElementsFactory : IEvaluateElementsFactory
    {
        /// <summary>
        /// Categories must not be null, since they are enumerated straight away. Actors may be null
        /// or empty, in which case no actor criteria are added.
        /// </summary>
        public IEnumerable<EvaluateElement> GetElements(List<string> categories, List<string> actors)
        {
            // Lowercases and trims into a new list, so the caller's list is left unchanged. For
            // example, " Thriller " becomes "thriller" and matches the exact tests below.
            categories = categories.Select(a => a.ToLower().Trim()).ToList();
            var evaluates = new List<EvaluateElement>()
                            {
                                // scenario
                                new EvaluateElement
                                {
                                    Type = EvaluateElementType.Scenario
                                }
                            };

            // comedy
            if(categories.Any(a => a.Equals("comédie") || a.Equals("comédie dramatique")))
            {
                // Either comedy label adds one Comedy criterion. Having both labels still adds
                // only one.
                evaluates.Add(new EvaluateElement
                              {
                                  Type = EvaluateElementType.Comedy
                              });
            }

            // thriller
            if(categories.Any(a => a.Equals("thriller")))
            {
                // Each group below adds at most one element, however many of its labels are
                // present.
                evaluates.Add(new EvaluateElement
                              {
                                  Type = EvaluateElementType.Thriller
                              });
            }

            // animation
            if(categories.Any(a => a.Equals("animation")))
            {
                evaluates.Add(new EvaluateElement
                              {
                                  Type = EvaluateElementType.Animation
                              });
            }

            // romance
            if(categories.Any(a => a.Equals("romance")))
            {
                evaluates.Add(new EvaluateElement
                              {
                                  Type = EvaluateElementType.Romance
                              });
            }

            // love triangle
            if(categories.Any(a => a.Equals("triangle amoureux")))
            {
                evaluates.Add(new EvaluateElement
                              {
                                  Type = EvaluateElementType.LoveTriangle
                              });
            }

            // drug
            if(categories.Any(a => a.Equals("drogue") || a.Equals("trafic de drogue")))
            {
                // "drogue" and "trafic de drogue" together still give a single Drug criterion.
                evaluates.Add(new EvaluateElement
                              {
                                  Type = EvaluateElementType.Drug
                              });
            }

            // horror
            if(categories.Any(a => a.Equals("epouvante-horreur")))
            {
                // Only the exact hyphenated label "epouvante-horreur" matches here.
                evaluates.Add(new EvaluateElement
                              {
                                  Type = EvaluateElementType.Horror
                              });
            }

            // action
            if(categories.Any(a => a.Equals("action")))
            {
                // The "action" category maps to the ActionEffect type.
                evaluates.Add(new EvaluateElement
                              {
                                  Type = EvaluateElementType.ActionEffect
                              });
            }

            // special effects
            if(categories.Any(a => a.Equals("fantastique") || a.Equals("science fiction")))
            {
                // "fantastique" or "science fiction" adds one SpecialEffects criterion.
                evaluates.Add(new EvaluateElement
                              {
                                  Type = EvaluateElementType.SpecialEffects
                              });
            }

            // actor game
            if(actors != null && actors.Any())
            {
                // Adds one ActorGames element per actor, capped at six: nine actors give six
                // elements and two actors give two. The elements carry no actor name, only the
                // type.
                evaluates.AddRange(actors.Take(6).Select(movieActor => new EvaluateElement
                                                                       {
                                                                           Type = EvaluateElementType.ActorGames
                                                                       }));
            }

            // For example, categories ["Comédie", "Action"] and three actors give, in order:
            // Scenario, Comedy, ActionEffect and three ActorGames elements.
            return evaluates;
        }
    }
}
