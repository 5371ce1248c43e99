namespace ESPlus.Core
{
    /// <summary>
    /// Property is 0 and Field is 1 by declaration order; reordering changes both values.
    /// </summary>
    public enum SerializeStrategy
    {
        Property,
        Field
    }
}
