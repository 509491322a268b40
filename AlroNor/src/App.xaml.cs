/*
 * Lets only one copy of the application run by holding a named mutex in the Global namespace, so
 * it is visible across sessions.
 */
using System.Threading;
using System.Windows;

namespace AlroNor
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private Mutex mutex;
        private static string appGuid = "{fb1e0969-2e8f-4610-8952-3873bb745bd1}";

        protected override void OnStartup(StartupEventArgs e)
        {
            mutex = new Mutex(false, @"Global\" + appGuid);

            // A zero timeout tests ownership without blocking; failure means another instance
            // holds it.
            if (!mutex.WaitOne(0, false))
            {
                Current.Shutdown();
                return;
            }
            base.OnStartup(e);
        }

    }
}
