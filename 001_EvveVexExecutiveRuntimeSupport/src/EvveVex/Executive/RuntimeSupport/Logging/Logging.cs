// The namespace EvveVex.Executive.RuntimeSupport.Logging is imported by EmergencyLogs; it holds no
// type of its own.
namespace EvveVex.Executive.RuntimeSupport.Logging
{
}
