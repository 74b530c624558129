/*
 * Creates a new propagator over the given movie list on each call and keeps no state of its own.
 */
using System.Collections.Generic;
using Common.SharedObject.Cinemas;

namespace Common.Core.PhotoPropagers
{
    public class PersonProfilPhotoPropagerFactory : IPersonProfilPhotoPropagerFactory
    {
        public IPersonProfilPhotoPropager GetPersonProfilPhotoPropager(List<Cinema> movies) => new PersonProfilPhotoPropager(movies);
    }
}
