// Stand-in for the Boo language runtime (Boo.Lang), which NuGet does not serve: the one call the scripts make.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Joins the string with the value's text, as Boo's + does for a string and any value.
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
