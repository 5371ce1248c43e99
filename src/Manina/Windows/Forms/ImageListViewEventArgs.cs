// Stands in for the event-argument classes of the image list view library whose delegates Lookups/Helper.cs declares.
// Nothing in the project raises or reads these events, so the classes carry no data.
using System;

namespace Manina.Windows.Forms
{
    public class ColumnClickEventArgs : EventArgs { }

    public class ColumnHoverEventArgs : EventArgs { }

    public class ColumnEventArgs : EventArgs { }

    public class DropFileEventArgs : EventArgs { }

    public class ItemClickEventArgs : EventArgs { }

    public class ItemHoverEventArgs : EventArgs { }

    public class ItemEventArgs : EventArgs { }

    public class VirtualItemDetailsEventArgs : EventArgs { }

    public class VirtualItemImageEventArgs : EventArgs { }

    public class VirtualItemThumbnailEventArgs : EventArgs { }

    public class ThumbnailCachedEventArgs : EventArgs { }
}
