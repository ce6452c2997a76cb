// The namespace EvveVex.Integrations.Common.Diagnostics is imported by VirtualizationManagementService;
// it holds no type of its own.
namespace EvveVex.Integrations.Common.Diagnostics
{
}
