/*
 * Hooks the window's message loop and turns each numbered custom message into one view model call.
 * The message-to-step table is built in the constructor. The hook can only be added once the
 * native handle exists, in OnSourceInitialized. Each message is then looked up and its step is run
 * on the window's thread.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;
using AlroNor.ViewModel;

namespace AlroNor.View
{
    /// <summary>
    /// The monitor window. The dispenser drives the board with window messages WM_USER + n sent
    /// to this window; each calls one step of the view model (the list below).
    /// </summary>
    public partial class AlroNorView : Window
    {
        private readonly AlroNorViewModel viewModel = new AlroNorViewModel();

        /// <summary>
        /// Keyed by message id. The collection initializer uses Add, so a repeated key would throw
        /// while the window is being constructed.
        /// </summary>
        private readonly Dictionary<int, Action> steps;

        public AlroNorView()
        {
            InitializeComponent();
            DataContext = viewModel;

            steps = new Dictionary<int, Action>
            {
                { AlroNorViewModel.WM_USER + 1, viewModel.StartDispense },
                { AlroNorViewModel.WM_USER + 2, viewModel.Forward },
                { AlroNorViewModel.WM_USER + 3, viewModel.DTForward },
                { AlroNorViewModel.WM_USER + 4, viewModel.CF3Forward },
                { AlroNorViewModel.WM_USER + 5, viewModel.CF3ForwardNoRecipe },
                { AlroNorViewModel.WM_USER + 6, viewModel.CupFallingFirst },
                { AlroNorViewModel.WM_USER + 7, viewModel.RecipeDispOver },
                { AlroNorViewModel.WM_USER + 8, viewModel.RecipeDispError },
                { AlroNorViewModel.WM_USER + 9, viewModel.QueueAppend },
                { AlroNorViewModel.WM_USER + 10, viewModel.SensorSetOn },
                { AlroNorViewModel.WM_USER + 11, viewModel.DisplayTakeOutCupTip },
                { AlroNorViewModel.WM_USER + 12, viewModel.PositionACanTake },
                { AlroNorViewModel.WM_USER + 13, viewModel.ClearTakeOutCup },
                { AlroNorViewModel.WM_USER + 14, viewModel.CurrentPotFinish },
            };
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // The native handle is zero before this point, so the hook cannot be installed in the
            // constructor.
            HwndSource.FromHwnd(new WindowInteropHelper(this).Handle).AddHook(WndProc);
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Unlisted messages leave handled false, so WPF's normal processing still sees them. A
            // step runs synchronously, and its effect is visible before the sender's call returns.
            if (steps.TryGetValue(msg, out Action step))
            {
                step();
                handled = true;
            }
            return IntPtr.Zero;
        }
    }
}
