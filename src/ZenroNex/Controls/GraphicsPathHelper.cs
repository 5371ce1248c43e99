using System.Drawing;
using System.Drawing.Drawing2D;
using CCWin.SkinClass;
using System.Runtime.CompilerServices;

namespace ZenroNex.Controls
{
    public static class GraphicsPathHelper
    {
        /// <summary>
        /// The arc box is radius wide, so the visible corner radius is half of it: radius 8 curves
        /// over 4 pixels. Correction pulls only the right and bottom edges in, because Right and
        /// Bottom lie one past the last pixel: X 0 with Width 100 gives Right 100, but the last
        /// column is 99.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            // 矫正所需要的偏移量
            int offset = correction ? 1 : 0;
            RoundStyle roundStyle = style;
            // The caller owns the returned path and must dispose it, since GraphicsPath holds a
            // GDI+ handle.
            GraphicsPath roundPath = new GraphicsPath();

            switch (roundStyle)
            {
                // 四边形
                case RoundStyle.None:
                    {
                        roundPath.AddRectangle(rect);
                        roundPath.CloseFigure();
                        break;
                    }

                // 全部圆角
                case RoundStyle.All:
                    {
                        // 左上角圆弧
                        roundPath.AddArc(rect.X, rect.Y, radius, radius, 180, 90);

                        // 右上角圆弧
                        roundPath.AddArc(rect.Right - radius - offset, rect.Y, radius, radius, 270, 90);

                        // 右下角圆弧
                        roundPath.AddArc(rect.Right - radius - offset, rect.Bottom - radius - offset, radius, radius, 0, 90);

                        // 左下角圆弧
                        roundPath.AddArc(rect.X, rect.Bottom - radius - offset, radius, radius, 90, 90);
                        // Each new segment is joined to the previous end by a straight line, so
                        // the edges between arcs come from those joins; closing adds the final
                        // edge back to the first arc.
                        roundPath.CloseFigure();
                        break;
                    }

                // 左侧圆角
                case RoundStyle.Left:
                    {
                        // 左上角圆弧
                        roundPath.AddArc(rect.X, rect.Y, radius, radius, 180, 90);

                        // 右侧直线
                        roundPath.AddLine(rect.Right - offset, rect.Y, rect.Right - offset, rect.Bottom - offset);

                        // 左下角圆弧
                        roundPath.AddArc(rect.X, rect.Bottom - radius - offset, radius, radius, 90, 90);
                        // The top and bottom edges come from the joins; closing draws the straight
                        // left edge.
                        roundPath.CloseFigure();
                        break;
                    }

                // 右侧圆角
                case RoundStyle.Right:
                    {
                        // 右上角圆弧
                        roundPath.AddArc(rect.Right - radius - offset, rect.Y, radius, radius, 270, 90);

                        // 右下角圆弧
                        roundPath.AddArc(rect.Right - radius - offset, rect.Bottom - radius - offset, radius, radius, 0, 90);

                        // 左侧直线
                        roundPath.AddLine(rect.X, rect.Bottom - offset, rect.X, rect.Y);
                        // Closing draws the top edge back to the first arc.
                        roundPath.CloseFigure();
                        break;
                    }

                // 顶部圆角
                case RoundStyle.Top:
                    {
                        // 左上角圆弧
                        roundPath.AddArc(rect.X, rect.Y, radius, radius, 180, 90);

                        // 右上角圆弧
                        roundPath.AddArc(rect.Right - radius - offset, rect.Y, radius, radius, 270, 90);

                        // 底部直线
                        roundPath.AddLine(rect.Right - offset, rect.Bottom - offset, rect.X, rect.Bottom - offset);
                        roundPath.CloseFigure();
                        break;
                    }

                // 底部圆角
                case RoundStyle.Bottom:
                    {
                        // 右下角圆弧
                        roundPath.AddArc(rect.Right - radius - offset, rect.Bottom - radius - offset, radius, radius, 0, 90);

                        // 左下角圆弧
                        roundPath.AddArc(rect.X, rect.Bottom - radius - offset, radius, radius, 90, 90);

                        // 顶部直线
                        roundPath.AddLine(rect.X, rect.Y, rect.Right - offset, rect.Y);
                        roundPath.CloseFigure();
                        break;
                    }

                default:
                    {
                        // Any other style gives an empty path.
                        roundPath.CloseFigure();
                        break;
                    }
            }

            return roundPath;
        }
    }
}
