/*
 * Reads the screen's horizontal and vertical DPI when the class is first used. It converts sizes,
 * points, rectangles and font heights between 96-DPI layout units and that DPI by multiplying or
 * dividing by dpi/96 in decimal arithmetic. Results are truncated to integers, so a scale followed
 * by an unscale may not return the starting value. Reinitialize re-reads the DPI but leaves values
 * that were already scaled unchanged.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Resources;
using System.Windows.Forms;


namespace Intel.Mobile.WiMAXCU.Common
{
	public class DPIUtils
	{
		#region API calls
		private const int baselineDPIX = 96;
		private const int baselineDPIY = 96;

		/// <summary>
		/// These are GetDeviceCaps indices for logical pixels per inch along the screen's width and
		/// height.
		/// </summary>
		private const int LOGPIXELSX = 88;
		private const int LOGPIXELSY = 90;

        [DllImport("user32.dll")]
        static extern IntPtr GetDC(HandleRef hWnd);

	    [DllImport("user32.dll")]
		static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

		[DllImport("gdi32.dll")]
		static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
	
		#endregion

		#region DPI Data
		/// <summary>
		/// Both start at 96. If the screen device context cannot be obtained, everything behaves as
		/// standard DPI and scaling leaves values unchanged.
		/// </summary>
		private static int dpiX = baselineDPIX;
		private static int dpiY = baselineDPIY;
		#endregion

		#region DPI Getter Properties
		public static int DPIX
		{
			get
			{
				return dpiX;
			}
		}
		public static int DPIY
		{
			get
			{
				return dpiY;
			}
		}
		#endregion

		#region Property to test if Standard or High DPI

		public static bool IsDPIStandard
		{
			get
			{
				if ((dpiX == baselineDPIX && dpiY == baselineDPIY))
				{
					return true;
				}
				return false;

			}
		}
		#endregion

		#region Scale Factor Getter Properties

		public static double ScaleFactorX
		{
			get
			{
				return Convert.ToDouble(Decimal.Divide(dpiX, baselineDPIX));
			}
		}

		public static double ScaleFactorY
		{
			get
			{
				return Convert.ToDouble(Decimal.Divide(dpiY, baselineDPIY));
			}
		}

		#endregion

		#region Constructor for static members
		static DPIUtils()
		{
			Initialize();
		}

		#endregion

        #region PublicMethods

        public static void Reinitialize()
        {
            Initialize();
        }
        #endregion
		#region Private Static Methods

		private static void Initialize()
		{
            // A null window handle requests the whole screen's device context, and the matching
            // ReleaseDC passes the same null handle. If GetDC fails, the previous values stay.
            IntPtr dc = DPIUtils.GetDC(new HandleRef(null, IntPtr.Zero));
			if (dc != IntPtr.Zero)
			{
				dpiX = DPIUtils.GetDeviceCaps(dc, DPIUtils.LOGPIXELSX);
				dpiY = DPIUtils.GetDeviceCaps(dc, DPIUtils.LOGPIXELSY);

				DPIUtils.ReleaseDC(IntPtr.Zero, dc);
			}
		}
		#endregion

		#region Calculation Methods

        #region Scale, but don't round up (Since decimals are getting converted to ints)
		/// <summary>
		/// At 120 DPI the factor is 1.25, so ScaleX(13) = 16.25, which is truncated to 16.
		/// </summary>
		public static int ScaleX(int x)
		{
			return Decimal.ToInt32(Decimal.Multiply(x, Decimal.Divide(dpiX, baselineDPIX)));
		}
		public static int ScaleY(int y)
		{
			return Decimal.ToInt32(Decimal.Multiply(y, Decimal.Divide(dpiY, baselineDPIY)));
		}
		public static float ScaleX(float x)
		{
			return ((float)Decimal.ToDouble(Decimal.Multiply((Decimal)x, Decimal.Divide(dpiX, baselineDPIX))));
		}
		public static float ScaleY(float y)
		{
			return ((float)Decimal.ToDouble(Decimal.Multiply((Decimal)y, Decimal.Divide(dpiY, baselineDPIY))));
		}
        #endregion

        #region Unscale - No math going on, straight conversion and division
		/// <summary>
		/// Unscaling truncates too. At 120 DPI, UnscaleX(16) = 12.8 becomes 12, so 13 scaled and
		/// then unscaled comes back as 12.
		/// </summary>
		public static int UnscaleX(int x)
		{
            return Decimal.ToInt32(Decimal.Divide(x, Decimal.Divide(dpiX, baselineDPIX)));
	}
		public static int UnscaleY(int y)
		{
			return Decimal.ToInt32(Decimal.Divide(y, Decimal.Divide(dpiY, baselineDPIY)));
		}
		/// <summary>
		/// Convert.ToInt32 first rounds the double to the nearest integer, with halves going to the
		/// even neighbour (12.5 becomes 12), and only then divides.
		/// </summary>
		public static int UnscaleX(double x)
		{
			return Decimal.ToInt32(Decimal.Divide(Convert.ToInt32(x), Decimal.Divide(dpiX, baselineDPIX)));
		}
        public static int UnscaleY(double y)
		{
			return Decimal.ToInt32(Decimal.Divide(Convert.ToInt32(y), Decimal.Divide(dpiY, baselineDPIY)));
		}
        #endregion

		#region size/point functions
		public static Size ScaleSize(Size size)
		{
			return new Size(ScaleX(size.Width), ScaleY(size.Height));
		}
		public static Size UnscaleSize(Size size)
		{
			return new Size(UnscaleX(size.Width), UnscaleY(size.Height));
		}
		public static SizeF ScaleSize(SizeF size)
		{
			return new SizeF(ScaleX(size.Width), ScaleY(size.Height));
		}
		/// <summary>
		/// The float width and height bind to the double overloads of UnscaleX and UnscaleY, so the
		/// result has no fractional part.
		/// </summary>
		public static SizeF UnscaleSize(SizeF size)
		{
			return new SizeF(UnscaleX(size.Width), UnscaleY(size.Height));
		}

		public static Point ScalePoint(Point p)
		{
			return new Point(ScaleX(p.X), ScaleY(p.Y));
		}
		public static Point UnscalePoint(Point p)
		{
			return new Point(UnscaleX(p.X), UnscaleY(p.Y));
		}

		/// <summary>
		/// Position and size are scaled separately, so the right edge can be a pixel off compared
		/// with scaling X+Width. At 1.25, X=3 and Width=3 give 3+3=6, while ScaleX(6)=7.
		/// </summary>
		public static Rectangle ScaleRectangle(Rectangle r)
		{
			return new Rectangle(ScaleX(r.X), ScaleY(r.Y), ScaleX(r.Width), ScaleY(r.Height));
		}
		public static Rectangle UnscaleRectangle(Rectangle r)
		{
			return new Rectangle(UnscaleX(r.X), UnscaleY(r.Y), UnscaleX(r.Width), UnscaleY(r.Height));
		}
		#endregion
        #region Font related
		/// <summary>
		/// Converts points to pixels at 72 points per inch. For example, 9 pt gives 12 px at 96 DPI
		/// and 15 px at 120 DPI, with any fraction truncated.
		/// </summary>
		public static int ScaleFontHeight(int pts)
		{
			return Decimal.ToInt32(Decimal.Multiply(pts, Decimal.Divide(dpiY, 72M)));
		}
        public static int ScaleFontHeight(double pts)
		{
			return Decimal.ToInt32(Decimal.Multiply(Convert.ToInt32(pts), Decimal.Divide(dpiY, 72M)));
		}
		#endregion
		#endregion
	}
}
