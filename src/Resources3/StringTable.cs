// Stand-in for the obfuscator's hidden string table. The real table and its decoder are not part
// of this tree and are not rebuilt: each id gives a plain token made from the id alone, the same
// for the same id, so that names and keys that share an id still match. Checks that read a date,
// key or address from the table therefore stay closed.
namespace Resources3
{
    internal static class StringTable
    {
        internal static string GetString(int id)
        {
            return "S" + id;
        }
    }
}
