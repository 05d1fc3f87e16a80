/*
 * Win32 interop declarations gathered in one internal class: message and RedrawWindow flag
 * constants, P/Invoke signatures for window rectangles, device contexts and redrawing, a RECT
 * struct and the DCXFlags enum for GetDCEx. The only behaviour here is RECT's arithmetic and
 * conversion helpers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;



namespace WelveVo
{
    #region NativeMethods
    internal class NativeMethods
    {
        // RedrawWindow Flags
        public const int WM_PAINT = 0x0F;
        /// <summary>
        /// Constants carrying Win32 names, passed as the uint flags of RedrawWindow or compared
        /// with message ids.
        /// </summary>
        public const int WM_NCPAINT = 0x85;
        public const int RDW_INVALIDATE = 0x0001;
        public const int RDW_INTERNALPAINT = 0x0002;
        public const int RDW_UPDATENOW = 0x0100;
        public const int RDW_FRAME = 0x0400;


        /// <summary>
        /// Removes the given rectangle from the device context's clipping region, so later drawing
        /// skips that area.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern int ExcludeClipRect(IntPtr hdc, int nLeftRect, int nTopRect,
            int nRightRect, int nBottomRect);

        /// <summary>
        /// Fills rect with the window's full bounds, frame included, in screen coordinates.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT rect);

        [DllImport("user32.dll")]
        public static extern IntPtr GetDCEx(IntPtr hWnd, IntPtr hrgnClip, DCXFlags flags);

        /// <summary>
        /// Each context obtained from GetDCEx is returned to the system through this call.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll")]
        public static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, uint flags);
    
        /// <summary>
        /// The fields are in the Win32 RECT order Left, Top, Right, Bottom, and the struct keeps
        /// the default sequential layout, so it can be passed by ref to GetWindowRect.
        /// </summary>
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public RECT(Rectangle bounds)
            {
                this.Left = bounds.Left;
                this.Top = bounds.Top;
                this.Right = bounds.Right;
                this.Bottom = bounds.Bottom;
            }

            /// <summary>
            /// Grows the rectangle by x on each side and y on top and bottom. Example: (0, 0, 10,
            /// 10) inflated by (2, 1) becomes (-2, -1, 12, 11), a width of 14.
            /// </summary>
            public void Inflate(int x, int y)
            {
                this.Left -= x;
                this.Top -= y;
                this.Right += x;
                this.Bottom += y;
            }

            public Rectangle ToRectangle()
            {
                return Rectangle.FromLTRB(Left, Top, Right, Bottom);
            }

            public int Height
            {
                get { return this.Bottom - this.Top; }
            }

            public int Width
            {
                get { return this.Right - this.Left; }
            }
        }

        public enum DCXFlags : uint
        {
            DCX_WINDOW = 0x00000001U,
            DCX_CACHE = 0x00000002U,
            DCX_PARENTCLIP = 0x00000020U,
            DCX_CLIPSIBLINGS = 0x00000010U,
            DCX_CLIPCHILDREN = 0x00000008U,
            DCX_NORESETATTRS = 0x00000004U,
            DCX_LOCKWINDOWUPDATE = 0x00000400U,
            DCX_EXCLUDERGN = 0x00000040U,
            DCX_INTERSECTRGN = 0x00000080U,
            DCX_INTERSECTUPDATE = 0x00000200U,
            DCX_VALIDATE = 0x00200000U
        }
    }
    #endregion
}
