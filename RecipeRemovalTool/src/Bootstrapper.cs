/*
 * Starts a Caliburn.Micro WPF application. The constructor's Initialize call leads the framework
 * to run Configure, which fills a SimpleContainer, and the GetInstance, GetAllInstances and
 * BuildUp overrides pass the framework's lookups to that container. Startup shows ShellViewModel
 * as the root view, and unhandled UI-thread exceptions are shown in a message box.
 */
using Caliburn.Micro;
using RecipeRemovalTool.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;

namespace RecipeRemovalTool
{
    public class Bootstrapper : BootstrapperBase
    {
        SimpleContainer _container;

        public Bootstrapper()
        {
            Initialize();
        }

        protected override void Configure()
        {
            _container = new SimpleContainer();
            // Registering the container in itself lets resolved objects take it as a constructor
            // dependency.
            _container.Instance(_container);
            _container.Singleton<IWindowManager, WindowManager>();
            _container.Singleton<IEventAggregator, EventAggregator>();
            _container.PerRequest<ShellViewModel>();
        }

        protected override async void OnStartup(object sender, StartupEventArgs e)
        {
            await DisplayRootViewFor<ShellViewModel>();
        }

        protected override object GetInstance(Type service, string key)
        {
            return _container.GetInstance(service, key);
        }

        protected override IEnumerable<object> GetAllInstances(Type service)
        {
            return _container.GetAllInstances(service);
        }

        protected override void BuildUp(object instance)
        {
            _container.BuildUp(instance);
        }

        protected override void OnUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled keeps the application running after the message is
            // shown.
            e.Handled = true;
            MessageBox.Show(e.Exception.Message, "An error as occurred", MessageBoxButton.OK);
        }
    }
}
