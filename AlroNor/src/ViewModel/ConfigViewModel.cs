/*
 * Backs a configuration dialog with one Offline flag. The constructor loads it from the
 * ROBOT/OFFLINE key in AlroNor.ini, and SaveCommand writes it back as "1" or "0" before calling
 * CloseAction.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using CydeRen;

namespace AlroNor.ViewModel
{
    public class ConfigViewModel : INotifyPropertyChanged
    {
        private bool _offline;
        private ICommand _saveCommand;

        public bool Offline
        {
            get { return _offline; }
            set { _offline = value;RaisePropertyChanged("Offline"); }
        }

        public ConfigViewModel()
        {
            // The relative path resolves against the process's current working directory, not the
            // executable's folder.
            var strOffline = WinApi.IniReadValue("ROBOT", "OFFLINE", @".\AlroNor.ini");
            // Only the exact string "1" means offline. "0", "true", " 1" or an empty value all
            // give false.
            Offline = strOffline.Equals("1");
        }

        public Action CloseAction { get; set; }

        public ICommand SaveCommand
        {
            get
            {
                // The command is built on first access and cached, so every later read returns the
                // same instance.
                return _saveCommand ?? (_saveCommand = new ActionCommand(() =>
                {
                    var strOffline = Offline ? "1" : "0";
                    WinApi.IniWriteValue("ROBOT", "OFFLINE", strOffline, @".\AlroNor.ini");
                    // CloseAction must be assigned by the view before Save runs. Invoking it while
                    // null throws after the INI write has already happened.
                    CloseAction();
                }));
            }
        }

        public event EventHandler ClosingRequest;

        protected void OnClosingRequest()
        {
            if (ClosingRequest != null)
                ClosingRequest(this, EventArgs.Empty);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
