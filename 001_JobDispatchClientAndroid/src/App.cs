using System;
using Android.App;
using Android.Runtime;
using JobDispatch.Client.Android.Infrastructure.DependencyInjection;
using JobDispatch.Client.Core.Infrastructure;
using Microsoft.Practices.Unity;

namespace JobDispatch.Client.Android
{
    /// <summary>
    /// The application object. Android creates it before any activity, service or receiver, so the
    /// container is filled once here, before its first use.
    /// </summary>
    [Application]
    public class App : Application
    {
        /// <summary>
        /// The container that Bootstrapper filled. RegisterTypesForApp makes it the container of
        /// UnityContainerBuilder.Instance, which the core library resolves from, so both are one.
        /// </summary>
        public static IUnityContainer Container
        {
            get { return UnityContainerBuilder.Instance.Container; }
        }

        public App(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            Bootstrapper.RegisterTypes(this);
        }
    }
}
