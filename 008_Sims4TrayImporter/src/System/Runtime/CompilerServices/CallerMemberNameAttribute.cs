/*
 * An empty internal attribute with the compiler's caller-member-name attribute name and namespace.
 */
namespace System.Runtime.CompilerServices
{
    internal sealed class CallerMemberNameAttribute : Attribute
	{
	}
}
