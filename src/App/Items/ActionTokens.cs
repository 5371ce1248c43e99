// Stands in for the lost base class of the items that App.Items.ItemEventArgs2<T> carries; no
// caller uses a member of it.
namespace App.Items
{
    internal class ActionTokens
    {
    }
}
