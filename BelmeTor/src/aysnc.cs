/*
 * Declares an internal class that has no fields, methods or other members.
 */
namespace BelmeTor
{
    internal class aysnc
    {
    }
}
