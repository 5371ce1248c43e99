using System.Text;
using NBEA0BjvPc38JjRTvkK;

namespace KeyedSource
{
    internal interface IKeyedSource:ClientContext, Client.Encoding.IBufferCodec
    {
        byte[] GetKey();

        /// <summary>
        /// Takes the same string key that HasKey checks.
        /// </summary>
        State2.IStateCopyable GetValue(string p0);

        bool HasKey(string p0);
    }
}
