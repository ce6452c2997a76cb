using System.Threading.Tasks;
using System.Windows.Input;

namespace vSphereVirtualSANWizard
{
    /// <summary>
    /// A command whose work can be awaited.
    /// </summary>
    public interface IAsyncCommand : ICommand
    {
        Task ExecuteAsync(object parameter);
    }
}
