using EvveVex.SmartDeployment.Engine.Common.Validation;

namespace EvveVex.SmartDeployment.Templates.Config
{
    /// <summary>
    /// The RalnezoAdmin password an update needs, or the choice to skip setting it.
    /// </summary>
    public interface IRalnezoAdminConfiguration : IWithValidation
    {
        string RalnezoAdminPassword { get; set; }

        bool SkipRalnezoAdminConfiguration { get; set; }

        bool CanSkipRalnezoAdminConfiguration { get; set; }
    }
}
