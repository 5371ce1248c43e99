// Stands in for the lost delegates the two local trade stores raise when they add a trade.
namespace VeldeLia.TaskCtrls.RecvTaskMgrs
{
    public delegate void AddNewTradeItemEventHandle(TradeItem tradeItem);
}

namespace VeldeLia.TaskCtrls.SendTaskMgrs
{
    public delegate void AddNewTradeItemSelerEventHandle(TradeItemSeler tradeItemSeler);
}
