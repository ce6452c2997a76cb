/*
 * Exposes one read-only item; out T makes IContainer<Derived> usable as IContainer<Base>.
 */
namespace EvveVex.Integrations.Common.Pattern
{
    public interface IContainer<out T>
    {
        T DataItem { get; }
    }
}
