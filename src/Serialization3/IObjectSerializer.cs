namespace Serialization3
{
    /// <summary>
    /// Turns a contract object into bytes and back; the reader must ask for the type that was written.
    /// </summary>
    public interface IObjectSerializer
    {
        byte[] Serialize222<T>(T obj);

        T Deserialize<T>(byte[] buffer, int offset) where T : new();
    }
}
