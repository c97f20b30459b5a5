/*
 * Names two browse modes, All and Children, as plain enum values.
 */
namespace OPCClassicClient
{
    public enum OPCDABrowseType
    {
        All,
        Children,
    }
}
