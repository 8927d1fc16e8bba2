// Stand-in for Boo's runtime (not the runtime): only the equality that the scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs)
		{
			return object.Equals(lhs, rhs);
		}
	}
}
