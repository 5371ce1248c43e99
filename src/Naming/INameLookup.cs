namespace Naming
{
    interface INameLookup
    {
        /// <summary>
        /// Maps an integer ID to its name.
        /// </summary>
        string LookupName(int id);
    }
}
