/*
 * Builds the shared dependency-injection container that maps the common service interfaces to
 * their implementations. The container is created and filled on the first GetConfiguredContainer
 * call, and later calls return that same instance. Interfaces with several implementations are
 * registered under names taken from enum values, so callers must resolve them by name.
 */
using System;
using Common.Core.Pertinences;
using Common.Core.PhotoPropagers;
using Common.Core.Searches;
using Common.Core.Searches.Classifiers;
using Common.Core.UserInvitations;
using Common.Providers.Movies;
using Common.Providers.Users;
using Common.Updaters.Users;
using Evrifen.Service.Utilities;
using Unity;
using Unity.Lifetime;

namespace Common.Containers
{
    public class UnityContainerCommonBehavior
    {
        /// <summary>
        /// Lazy&lt;T&gt; in its default mode is thread-safe, so concurrent first calls build and
        /// register only one container.
        /// </summary>
        static readonly Lazy<IUnityContainer> Container = new Lazy<IUnityContainer>(() =>
                                                                                    {
                                                                                        var container = new UnityContainer();
                                                                                        RegisterTypes(container);
                                                                                        return container;
                                                                                    });

        public static IUnityContainer GetConfiguredContainer()
        {
            return Container.Value;
        }

        /// <summary>
        /// Public, so any container can be given the same mappings. Registrations without a
        /// lifetime manager use Unity's default transient lifetime, creating a new instance on each
        /// resolve. The award classification alone uses ContainerControlledLifetimeManager, making
        /// it one shared instance per container.
        /// </summary>
        public static void RegisterTypes(IUnityContainer container)
        {
            container.RegisterType<IMoviesProvider, MoviesProvider>();

            // Named registration: an enum's ToString gives the member name, so the mail validator
            // is resolved under "Mail" and the phone validator under "PhoneNumber".
            container.RegisterType<IValidator, Evrifen.Service.Utilities.Emails.EmailValidator>(ValidatorType.Mail.ToString());
            container.RegisterType<IValidator, Evrifen.Service.Utilities.PhoneNumber.PhoneNumberValidator>(ValidatorType.PhoneNumber.ToString());

            container.RegisterType<IUserInvitationsManager, UserInvitationsManager>();
            container.RegisterType<IUserUpdater, UserUpdater>();

            // The two scheduled-movie providers are likewise told apart only by the names
            // "AlwaysProjected" and "ThisWeek".
            container.RegisterType<IMoviesScheduledProvider, MoviesAlwaysProjectedProvider>(MoviesScheduledProviderType.AlwaysProjected.ToString());
            container.RegisterType<IMoviesScheduledProvider, MoviesThisWeekProvider>(MoviesScheduledProviderType.ThisWeek.ToString());

            container.RegisterType<IUserProvider, UserProvider>();

            container.RegisterType<IPertinenceUserForMovie, PertinenceUserForMovie>();
            container.RegisterType<ILevelItemSearchableClassifier, LevelItemSearchableClassifier>();

            container.RegisterType<IPersonProfilPhotoPropagerFactory, PersonProfilPhotoPropagerFactory>();

            // award
            container.RegisterType<SharedObject.Award.IAwardClassification, SharedObject.Award.AwardClassification>(new ContainerControlledLifetimeManager());

            //recherche
            container.RegisterType<ISearcherFactory, GlobalSearcherFactory>(SearcherType.Global.ToString());
            // The searcher factories are named by SearcherType, with the Global one registered
            // just above.
            container.RegisterType<ISearcherFactory, MoviesSearcherFactory>(SearcherType.Movie.ToString());
            container.RegisterType<ISearcherFactory, PersonsSearcherFactory>(SearcherType.Person.ToString());
        }
    }
}
