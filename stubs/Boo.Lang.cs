// Stand-in for the Boo runtime (Boo.Lang), which no registry serves: only the string join that
// ToqueSkin calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs)
        {
            return lhs + rhs;
        }
    }
}
