/*
 * Exposes a settable Tag of type T, so T cannot be covariant.
 */
namespace EvveVex.Integrations.Common.Pattern
{
    public interface ITagged<T>
    {
        T Tag { get; set; }
    }
}
