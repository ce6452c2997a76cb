/*
 * Adds a virtual disk unattended. SetConfiguration fixes the product type and EULA acceptance,
 * then copies the disk name, size and dedupe flag from positional arguments. Deploy runs the VDisk
 * step and then deferred execution, throwing on the first faulted result.
 */
using EvveVex.SmartDeployment.Extensions.Controllers.Unattended;
using EvveVex.SmartDeployment.Templates.Helpers.XmlTemplate;
using EvveVex.SmartDeployment.Templates.SSV.VDiskAdd;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EvveVex.SmartDeployment.Extensions.Controllers.Unattended
{
    /// <summary>
    /// VDisk Add Template Controller
    /// </summary>
    public class VDiskAddTemplateController : UnattendedTemplateController<VDiskAddTemplate, EvveVex.SmartDeployment.Templates.SSV.VDiskAdd.Configuration, XmlConfigurationTemplate>
    {
        #region consts

        private const string VDiskStepKey = "VDisk";
        private const string StorageDiskNameTag = "StorageDiskName";
        private const string StorageDiskSizeTag = "StorageDiskSize";
        private const string EnableDedupeTag = "EnableDedupe";

        #endregion consts

        #region cTors

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="engineController"></param>
        public VDiskAddTemplateController(EngineController engineController) : base(engineController)
        {
            ValidationTags = new Dictionary<string, string[]>
            {
               { VDiskStepKey, new[] { StorageDiskNameTag, StorageDiskSizeTag, EnableDedupeTag } },
            };
        }

        #endregion cTors

        #region VDiskAddTemplateController implementation

        /// <inheritdoc />
        public override void SetConfiguration(string xmlConfigurationPath, params object[] args)
        {
            base.SetConfiguration(xmlConfigurationPath, args);

            // The product type is always "Standard"; no argument changes it.
            Configuration.ProductType = "Standard";

            Configuration.EulaAccepted = true;
            // args[0] must not be null. args[1] must be a boxed int, since the unboxing cast
            // throws InvalidCastException for a long, uint or string; the size is stored as text,
            // so 100 becomes "100". args[2] must likewise be a boxed bool.
            Configuration.VD.StorageDiskName = args[0].ToString();
            Configuration.VD.StorageDiskSize = ((int)args[1]).ToString();
            Configuration.VD.EnableDedupe = (bool)args[2];
        }

        /// <inheritdoc />
        public override async Task Deploy()
        {
            StepHandling(await RunStepUnattended(VDiskStepKey, nameof(VDiskStepKey)));
            StepHandling(await RunStepUnattended(DeferredExecutionStepKey, nameof(DeferredExecutionStepKey)));
        }

        #endregion VDiskAddTemplateController implementation
    }
}
