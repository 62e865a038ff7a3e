using System;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Intel.Mobile.WiMAXCU.Common
{
	/// <summary>
	/// Static helpers that resize controls, bitmaps and icons by the DPI factors from DPIUtils.
	/// Each helper leaves its input unchanged when the DPI is standard.
	/// </summary>
	public class ScalingUtils
	{
		#region Public static methods

		/// <summary>
		/// IScalable controls get a hook before and after their location and size are scaled. A
		/// null control is ignored.
		/// </summary>
		public static void ScaleControl(Control c)
		{
            if (c != null)
            {
                if (c is IScalable)
                {
                    (c as IScalable).DoPrescalingWork();
                }

                // The location is scaled before the size, so the pre-scaling hook sees the
                // unscaled bounds.
                ScaleControlLocation(c);
                ScaleControlSize(c);

                if (c is IScalable)
                {
                    (c as IScalable).DoPostScalingWork();
                }
            }
		}

		public static void ScaleControlLocation(Control c)
		{
			// This should only ever get called if the DPI != Standard
			// But, check again just in case
			if (DPIUtils.IsDPIStandard == false)
			{
				if (c != null)
				{
					c.Location = DPIUtils.ScalePoint(c.Location);
				}
			}
		}

		public static void ScaleControlSize(Control c)
		{
			// This should only ever get called if the DPI != Standard
			// But, check again just in case
			if (DPIUtils.IsDPIStandard == false)
			{
				if (c != null)
				{
					c.Size = DPIUtils.ScaleSize(c.Size);
				}
			}
		}

        /// <summary>
        /// Scales the whole tree without a final Refresh.
        /// </summary>
        public static void ScaleControlHierarchy(Control parent)
        {
            ScaleControlHierarchy(parent, false);
        }
		/// <summary>
		/// Layout is suspended so that child resizes don't trigger repeated layout passes. The
		/// refresh flag applies only to the top control, because the recursion calls the overload
		/// without it. A null parent throws.
		/// </summary>
		public static void ScaleControlHierarchy(Control parent, bool refresh)
		{
			parent.SuspendLayout();
			
			// Resize the parent before its children
            ScaleControl(parent);

			foreach (Control c in parent.Controls)
			{
				ScaleControlHierarchy(c);
			}
			if (refresh)
			{
				parent.Refresh();
			}
			parent.ResumeLayout();
		}

		/// <summary>
		/// Scales only sizes, recursively, and leaves locations as they are.
		/// </summary>
		public static void ScaleControlHierarchysSize(Control parent)
		{
			ScaleControlSize(parent);	// resize the parent before its children

			foreach (Control c in parent.Controls)
			{
				ScaleControlHierarchysSize(c);
			}
		}
		/// <summary>
		/// Scales only locations, recursively. Nested controls each move by their own scaled offset
		/// from their parent.
		/// </summary>
		public static void ScaleControlHierarchysLocation(Control parent)
		{
			ScaleControlLocation(parent);	// resize the parent before its children

			foreach (Control c in parent.Controls)
			{
				ScaleControlHierarchysLocation(c);
			}
		}

		/// <summary>
		/// Takes ownership of the image and disposes it after copying. Callers must not use the
		/// passed image afterwards.
		/// </summary>
		public static Bitmap ScaleBitmap(Image image)
		{
			Bitmap bmp = new Bitmap(image);
			image.Dispose();
			return ScaleBitmap(bmp);
		}
		public static Bitmap ScaleBitmap(Bitmap bitmap)
		{
			return ScaleBitmap(bitmap, DPIUtils.ScaleFactorX, DPIUtils.ScaleFactorY);
		}
		/// <summary>
		/// Disposes the input bitmap and returns a new one when scaling happens. Otherwise it
		/// returns the same instance. Each dimension is at least 1 pixel: at 144 DPI (factor 1.5) a
		/// 16x16 bitmap becomes 24x24.
		/// </summary>
		public static Bitmap ScaleBitmap(Bitmap bitmap, double scaleFactorX, double scaleFactorY)
		{
			// This should only ever get called if the DPI != Standard
			// But, check again just in case
			if (bitmap != null && DPIUtils.IsDPIStandard == false)
			{
				int width = Convert.ToInt32(Math.Max((bitmap.Width * scaleFactorX), 1.0));
				int height = Convert.ToInt32(Math.Max((bitmap.Height * scaleFactorY), 1.0));
				Bitmap scaledBitmap = new Bitmap(width, height);
				
				using (Graphics gr = Graphics.FromImage(scaledBitmap))
				{
					gr.SmoothingMode = SmoothingMode.AntiAlias;
					gr.PixelOffsetMode = PixelOffsetMode.HighQuality;
					gr.CompositingQuality = CompositingQuality.HighQuality;
					gr.InterpolationMode = InterpolationMode.HighQualityBicubic;
					gr.DrawImage(bitmap, new Rectangle(0,0,scaledBitmap.Width, scaledBitmap.Height), 
						                                    new Rectangle(0, 0, bitmap.Width, bitmap.Height), GraphicsUnit.Pixel);
				}

				// Copy all the properties from the old image to the new image
				foreach (System.Drawing.Imaging.PropertyItem item in bitmap.PropertyItems)
				{
					// Metadata such as EXIF is copied so the scaled image keeps the source's
					// property items.
					scaledBitmap.SetPropertyItem(item);
				}

				bitmap.Dispose();
				return scaledBitmap;
			}
			return bitmap;
		}

    
        /// <summary>
        /// Demands unmanaged-code permission before doing anything, even when no scaling is needed.
        /// The input icon is disposed when a scaled icon is returned.
        /// </summary>
        public static Icon ScaleIcon(Icon icon)
        {
            Icon scaledIcon = icon;

            SecurityPermission perm = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
            perm.Demand();
    
			// This should only ever get called if the DPI != Standard
			// But, check again just in case
			if (icon != null && DPIUtils.IsDPIStandard == false)
			{ 
                Bitmap scaledBitmap = ScaleBitmap(icon.ToBitmap());
    		
                // The HICON from GetHicon is wrapped without being transferred to the Icon, and
                // the scaled bitmap is not disposed here.
                scaledIcon = Icon.FromHandle(scaledBitmap.GetHicon());

				// Dispose of the old icon
				icon.Dispose();
			}
    
            return scaledIcon;
        }

		#endregion
	}
}
