// The same hidden string table under a second name (key 152308 is read through both).
namespace EblFjIvVIkaoY7u7Zrj
{
    internal static class StringTable
    {
        internal static string GetString(int id)
        {
            return Resources3.StringTable.GetString(id);
        }
    }
}
