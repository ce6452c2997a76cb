/*
 * Window show-state codes stored as ushort, numbered consecutively 0 to 11; Hide is zero, so
 * default(ShowWindow) is Hide.
 */
namespace EvveVex.Integrations.Common.Management.root.CIMV2
{
    public enum ShowWindow : ushort
    {
        Hide = 0,
        Normal = 1,
        ShowMinimized = 2,
        ShowMaximized = 3,
        ShowNoActivate = 4,
        Show = 5,
        ShowMinimize = 6,
        ShowMinNoActive = 7,
        ShowNoActive = 8,
        Restore = 9,
        ShowDefault = 10,
        ForceMinimize = 11
    }
}
