// Stand-in for the ESBasic library: small argument holders.
namespace ESBasic
{
    public class Parameter<T1, T2>
    {
        public Parameter() { }
        public Parameter(T1 arg1, T2 arg2) { this.Arg1 = arg1; this.Arg2 = arg2; }
        public T1 Arg1 { get; set; }
        public T2 Arg2 { get; set; }
    }

    public class Parameter<T1, T2, T3>
    {
        public Parameter() { }
        public Parameter(T1 arg1, T2 arg2, T3 arg3) { this.Arg1 = arg1; this.Arg2 = arg2; this.Arg3 = arg3; }
        public T1 Arg1 { get; set; }
        public T2 Arg2 { get; set; }
        public T3 Arg3 { get; set; }
    }
}
