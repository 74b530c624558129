/*
 * Copies a person's photo onto the roles with the same Link in a list of movies, covering actors,
 * producers, writers and directors. The movie list is fixed when the propagator is built, and the
 * person is passed on each Propage call. The four role kinds are handled one after another in the
 * same way. Each changed movie is saved through the shared Mongo context and logged once per role
 * kind it matched.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Datas;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Persons;
using Evrifen.Teamcity.Loggers;
using MoreLinq;
using NLog;

namespace Common.Core.PhotoPropagers
{
    public class PersonProfilPhotoPropager : IPersonProfilPhotoPropager
    {
        /// <summary>
        /// Static, so one logger is shared by all propagator instances.
        /// </summary>
        protected static readonly IProviderLogger Logger = new TeamcityLogger(LogManager.GetCurrentClassLogger());
        /// <summary>
        /// Holds the list the caller passed, not a copy, so the movie objects it updates are the
        /// caller's own.
        /// </summary>
        private readonly List<Cinema> _movies;

        public PersonProfilPhotoPropager(List<Cinema> movies)
        {
            _movies = movies;
        }

        public void Propage(Person person)
        {
            // Selects movies whose actor list has an entry with exactly the person's Link. Only
            // Link is compared, so names and photos play no part in matching.
            _movies.Where(a => a.Actors.Any() && a.Actors.Any(b => b.Link == person.Link))
                   .ForEach(movie =>
                            {
                                // Only the first entry with that Link gets the photo. Any later
                                // entry in the same list with the same Link keeps its old photo.
                                var role = movie.Actors.FirstOrDefault(a => a.Link == person.Link);

                                if (role == null)
                                {
                                    return;
                                }

                                role.Photo = person.Photo;
                                // The whole movie is written back after each role change. A movie
                                // where the person is both actor and director is therefore saved
                                // twice, once per role kind.
                                MongoContext.Instance.CinemaFactory.Update(movie);

                                Logger.Info($"Role actor for movie {movie.GetName()}");
                            });

            // Producers follow the same pattern. The log line below labels them "productor".
            _movies.Where(a => a.Producers.Any() && a.Producers.Any(b => b.Link == person.Link))
                   .ForEach(movie =>
                            {
                                var role = movie.Producers.FirstOrDefault(a => a.Link == person.Link);

                                if (role == null)
                                {
                                    return;
                                }

                                role.Photo = person.Photo;
                                MongoContext.Instance.CinemaFactory.Update(movie);

                                Logger.Info($"Role productor for movie {movie.GetName()}");
                            });

            // Writers follow the same pattern as actors.
            _movies.Where(a => a.Writers.Any() && a.Writers.Any(b => b.Link == person.Link))
                   .ForEach(movie =>
                            {
                                var role = movie.Writers.FirstOrDefault(a => a.Link == person.Link);

                                if (role == null)
                                {
                                    return;
                                }

                                role.Photo = person.Photo;
                                MongoContext.Instance.CinemaFactory.Update(movie);

                                Logger.Info($"Role writer for movie {movie.GetName()}");
                            });

            // Directors follow the same pattern and come last, after the three passes above.
            _movies.Where(a => a.Directors.Any() && a.Directors.Any(b => b.Link == person.Link))
                   .ForEach(movie =>
                            {
                                var role = movie.Directors.FirstOrDefault(a => a.Link == person.Link);

                                if (role == null)
                                {
                                    return;
                                }

                                role.Photo = person.Photo;
                                MongoContext.Instance.CinemaFactory.Update(movie);

                                Logger.Info($"Role director for movie {movie.GetName()}");
                            });
        }
    }
}
