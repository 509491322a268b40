// Stands in for Caliburn.Micro's WPF BootstrapperBase (package "Caliburn.Micro", not served; Core is used as is):
// only the members that RecipeRemovalTool's Bootstrapper calls or overrides.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Caliburn.Micro
{
    public abstract class BootstrapperBase
    {
        /// <summary>
        /// Points Core's IoC at the overrides, runs Configure and hooks the application's start and
        /// unhandled exceptions (the bootstrapper is built as a resource of App.xaml).
        /// </summary>
        protected void Initialize()
        {
            IoC.GetInstance = GetInstance;
            IoC.GetAllInstances = GetAllInstances;
            IoC.BuildUp = BuildUp;
            Configure();

            Application application = Application.Current;
            if (application != null)
            {
                application.Startup += OnStartup;
                application.DispatcherUnhandledException += OnUnhandledException;
            }
        }

        protected virtual void Configure()
        {
        }

        protected virtual void OnStartup(object sender, StartupEventArgs e)
        {
        }

        protected virtual object GetInstance(Type service, string key)
        {
            return Activator.CreateInstance(service);
        }

        protected virtual IEnumerable<object> GetAllInstances(Type service)
        {
            return new[] { Activator.CreateInstance(service) };
        }

        protected virtual void BuildUp(object instance)
        {
        }

        protected virtual void OnUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
        }

        /// <summary>
        /// Resolves the view model and the window manager from the container and shows the view model's window.
        /// </summary>
        protected Task DisplayRootViewFor<TViewModel>(IDictionary<string, object> settings = null)
        {
            IWindowManager windowManager = IoC.Get<IWindowManager>();
            return windowManager.ShowWindowAsync(IoC.GetInstance(typeof(TViewModel), null), null, settings);
        }
    }
}
