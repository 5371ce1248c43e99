// Stand-in for the skin-control library's enums and small value types (CCWin, CCWin.SkinClass, CCWin.SkinControl).
namespace CCWin
{
    public enum MobileStyle { None, TitleMobile, Mobile }

    public enum TitleType { None, EffectTitle }

    public enum ControlBoxState { Normal, Hover, Pressed }
}

namespace CCWin.SkinClass
{
    public enum ControlState { Normal, Hover, Pressed, Focused }

    public enum RoundStyle { None, All, Left, Right, Top, Bottom }
}

namespace CCWin.SkinControl
{
    public enum ArtTextStyle { None, Anamorphosis }

    public enum DrawStyle { None, Img, Draw }

    public enum DecorationType { None }

    public enum DrawContentType { Text }

    public enum AnimationType { Custom, HorizSlide }

    public enum PlatformType { PC }

    /// <summary>Size of the chat list's contact rows; the value is the row height (the designers cast 27 to it).</summary>
    public enum ChatListItemIcon { Small = 27, Large = 53 }
}
