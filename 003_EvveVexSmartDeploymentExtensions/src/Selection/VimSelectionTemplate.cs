/*
 * Adds nothing: it inherits the base Meta, configuration type and SelectTemplate step.
 */
using EvveVex.SmartDeployment.Engine.Model;
using EvveVex.SmartDeployment.Extensions.Properties;

namespace EvveVex.SmartDeployment.Extensions.Selection
{
    public class VimSelectionTemplate : SimpleSelectionTemplate
    {
    }
}
