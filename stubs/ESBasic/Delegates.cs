// Stand-in for the ESBasic library: its general-purpose callback delegates.
namespace ESBasic
{
    public delegate void CbSimple();
    public delegate void CbGeneric();
    public delegate void CbGeneric<T>(T obj);
    public delegate void CbGeneric<T1, T2>(T1 obj1, T2 obj2);
    public delegate void CbGeneric<T1, T2, T3>(T1 obj1, T2 obj2, T3 obj3);
    public delegate void CbGeneric<T1, T2, T3, T4>(T1 obj1, T2 obj2, T3 obj3, T4 obj4);
    public delegate void CbGeneric<T1, T2, T3, T4, T5>(T1 obj1, T2 obj2, T3 obj3, T4 obj4, T5 obj5);
    public delegate void CbGeneric<T1, T2, T3, T4, T5, T6, T7>(T1 obj1, T2 obj2, T3 obj3, T4 obj4, T5 obj5, T6 obj6, T7 obj7);
}
