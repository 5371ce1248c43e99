namespace wc9sk7LR6jWNhgyP4ep
{
    // Own engine type, written from its callers: the handler and tag kept while an answer is awaited.
    internal class CallbackState<T>
    {
        public CallbackState(T handler, object tag)
        {
            this.Handler = handler;
            this.Tag = tag;
        }

        public T Handler { get; private set; }
        public object Tag { get; private set; }
    }
}
