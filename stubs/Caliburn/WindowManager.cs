// Stands in for Caliburn.Micro's WPF IWindowManager and WindowManager (package "Caliburn.Micro", not served): the view is
// found by name (Foo.ViewModels.BarViewModel -> Foo.Views.BarView), given the model as DataContext and shown; buttons
// whose x:Name is a parameterless public method of the model call that method. Other conventions are not done.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Caliburn.Micro
{
    public interface IWindowManager
    {
        Task ShowWindowAsync(object rootModel, object context = null, IDictionary<string, object> settings = null);
    }

    public class WindowManager : IWindowManager
    {
        public Task ShowWindowAsync(object rootModel, object context = null, IDictionary<string, object> settings = null)
        {
            Type modelType = rootModel.GetType();
            string viewName = modelType.FullName.Replace(".ViewModels.", ".Views.");
            viewName = viewName.Substring(0, viewName.Length - "Model".Length);
            Type viewType = modelType.Assembly.GetType(viewName, true);

            Window window = (Window)Activator.CreateInstance(viewType);
            window.DataContext = rootModel;
            foreach (MethodInfo method in modelType.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                if (method.GetParameters().Length == 0 && window.FindName(method.Name) is ButtonBase button)
                    button.Click += (sender, e) => method.Invoke(rootModel, null);
            }
            window.Show();
            return Task.CompletedTask;
        }
    }
}
