/*
 * Holds one process-wide Unity container and fills a caller-supplied container with service
 * mappings. Instance is created once behind a double-checked lock. RegisterTypesForApp registers
 * each service interface with its implementation and picks the test or release settings service
 * from the setup's Debug flag. It then stores the supplied container as Container, replacing the
 * empty one built by the constructor, so resolving through Container only finds these services
 * after that call.
 */
using System;
using Microsoft.Practices.Unity;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Utils;
using JobDispatch.Client.Core.Settings;

namespace JobDispatch.Client.Core.Infrastructure
{
    public class UnityContainerBuilder
    {
        public UnityContainer Container { get; private set; }

        /// <summary>
        /// Lock object guarding the one-time creation of the instance.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Volatile so a thread reading outside the lock sees the fully assigned reference.
        /// </summary>
        private static volatile UnityContainerBuilder _instance;

        private UnityContainerBuilder()
        {
            // An empty placeholder until RegisterTypesForApp swaps in the caller's container.
            Container = new UnityContainer();
        }

        public static UnityContainerBuilder Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock, so if two threads both pass the first
                        // check, only one of them creates an instance.
                        if (_instance == null)
                        {
                            _instance = new UnityContainerBuilder();
                        }
                    }
                }
                return _instance;
            }
        }

        public void RegisterTypesForApp(UnityContainer container, IUnityContainerBuilderSetup unityContainerBuilderSetup)
        {
            // Registered without a lifetime manager, so Unity builds a new instance on each
            // resolve.
            container.RegisterType<IFlurryService, FlurryService>();
            container.RegisterType<IPreferencesService, PreferencesService>();
            container.RegisterType<IMissedSegmentService, MissedSegmentService>();
            container.RegisterType<IJobService, JobService>();
            container.RegisterType<IJobMessageService, JobMessageService>();
            container.RegisterType<IWebClientService, WebClientService>();
            container.RegisterType<IBarcodeService, BarcodeService>();
            container.RegisterType<IJobTemplateService, JobTemplateService>();
            container.RegisterType<IUserService, UserService>();
            container.RegisterType<ICommunicationMessagesService, CommunicationMessagesService>();
            container.RegisterType<IAddressService, AddressService>();
            container.RegisterType<IPositionService, PositionService>();
            container.RegisterType<ICommunicationService, CommunicationService>();
            container.RegisterType<INavigationStateService, NavigationStateService>();
            container.RegisterType<IGuidedRouteService, GuidedRouteService>();
            container.RegisterType<ICustomFieldsService, CustomFieldsService>();
            container.RegisterType<IAccountService, AccountService>();

            // Either way the settings service gets a ContainerControlledLifetimeManager, giving
            // one instance per container, built with ApplicationType passed to its constructor
            // through InjectionConstructor.
            if (unityContainerBuilderSetup.Debug)
            {
                container.RegisterType<IAppSettings, TestAppSettingsService>(
                    new ContainerControlledLifetimeManager(),
                    new InjectionConstructor(unityContainerBuilderSetup.ApplicationType)
                );
            }
            else
            {
                container.RegisterType<IAppSettings, ReleaseAppSettingsService>(
                    new ContainerControlledLifetimeManager(),
                    new InjectionConstructor(unityContainerBuilderSetup.ApplicationType)
                );
            }

            // Replaces the previous container, so any mappings registered on it are no longer
            // reachable through Container.
            Container = container;
        }
    }

    /// <summary>
    /// Plain carrier of the two values RegisterTypesForApp reads.
    /// </summary>
    public class UnityContainerBuilderSetup : IUnityContainerBuilderSetup
    {
        public bool Debug { get; set; }

        public ApplicationTypeEnum ApplicationType { get; set; }
    }
}
