// Stand in for the lost callback types the card-table window invokes on its own thread from its
// game threads: a seat/state number, and a show/hide flag.
namespace Lists
{
    internal delegate void ClickListener(int value);

    internal delegate void TimerTickHandler(bool value);
}
