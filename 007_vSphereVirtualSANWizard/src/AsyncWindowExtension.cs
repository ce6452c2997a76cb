/*
 * Shows a WPF window as a modal dialog without blocking the caller: the dialog is queued on the
 * window's dispatcher, and its result completes the returned task.
 */
using System;
using System.Threading.Tasks;
using System.Windows;

// Gets around the is-already-running problem with ShowDialogAsync
// https://stackoverflow.com/questions/22209224/asynchronously-showing-modal-wpf-dialog

namespace vSphereVirtualSANWizard
{
    public static class AsyncWindowExtension
    {
        public static Task<bool?> ShowDialogAsync(this Window self)
        {
            if (self == null)
                throw new ArgumentNullException(nameof(self));

            var completion = new TaskCompletionSource<bool?>();

            // With no dispatcher nothing is queued, and the task never completes.
            self.Dispatcher?.BeginInvoke(
                new Action(() => completion.SetResult(self.ShowDialog())));

            return completion.Task;
        }
    }
}
