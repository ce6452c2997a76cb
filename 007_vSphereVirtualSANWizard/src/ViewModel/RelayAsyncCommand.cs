/*
 * Adapts an async delegate to the command base, which receives a wrapper that awaits it.
 * ExecuteAsync checks CanExecute and awaits the delegate directly, so callers can await completion
 * and see its exceptions.
 */
using System;
using System.Threading.Tasks;

namespace vSphereVirtualSANWizard.ViewModel
{
    public class RelayAsyncCommand : RelayCommand, IAsyncCommand
    {
        private Func<Task> _executeAsync;

        public RelayAsyncCommand(Func<Task> execute)
            : base(async () => await execute())
        {
            _executeAsync = execute;
        }

        public RelayAsyncCommand(Func<Task> execute, Func<bool> canExecute)
            : base(async () => await execute(), canExecute)
        {
            _executeAsync = execute;
        }

        public async Task ExecuteAsync(object parameter)
        {
            if (CanExecute(parameter))
            {
                await _executeAsync();
            }
        }
    }
}
