using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.Windows.Forms;
using PELTELOR.ElreVia.PInvoke;
using System.Runtime.InteropServices;

namespace PELTELOR.ElreVia.VisualElem.Trace.Compare.Nodes
{
	#region ColorIconManager

	/// <summary>
	/// Hands out one shared set of filled square icons, keyed by colour and size, and drops the
	/// whole set every five seconds.
	/// </summary>
	public class ColorIconManager
	{
		#region Contructors

		/// <summary>
		/// This constructor is declared internal to avoid public instantiation of the ColorIconManager
		/// object. Please use the Singleton instead.
		/// </summary>
		internal ColorIconManager()
		{
			if (null != s_singleton)
				throw new InvalidOperationException("This constructor is for internal use only. Please use the ColorIconManager.Singleton property instead.");

			// The timer is a Windows Forms timer, so the cache is only cleared on the UI thread
			// while its message loop runs.
			_tmClearCache = new Timer();
            _tmClearCache.Interval = 5000;
            _tmClearCache.Tick += new EventHandler(OnClearIconCache);
            _tmClearCache.Start();	
		}

        private void OnClearIconCache(object sender, EventArgs e)
        {
            // Clearing only empties the table; icons already handed out stay with their callers,
            // which must not expect the same instance on a later call.
            _htIconCache.Clear();            
        }
		/// <summary>
		/// The Singleton property is used to obtain access to the ColorIconManager object.
		/// </summary>
		public static ColorIconManager Singleton
		{
			get
			{
				if (null == s_singleton)
				{
					s_singleton = new ColorIconManager();
				}
				return s_singleton;
			}
		}//Singleton

		/// <summary>
		/// Static reference to the ColorIconManager object
		/// </summary>
		static ColorIconManager s_singleton;
		static Timer _tmClearCache;

		#endregion

		#region Private Methods

		private static readonly Hashtable _htIconCache = new Hashtable();
        
		private static Icon MakeCompletelyFilledIcon(Color color, int iSize)
		{
			Icon icon = null;

			using (Bitmap bitmap = new Bitmap(iSize, iSize))
			{
				using ( Graphics g = Graphics.FromImage(bitmap) )
				{					
					g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
					using (Brush brush = new SolidBrush(color))
					{
						g.FillRectangle(brush, 0, 0, iSize, iSize);
					}//using (Brush brush = new SolidBrush(color))
					using (Pen pen = new Pen(Color.Black))
					{
						// Width and height minus one keep the black border inside the bitmap; a
						// rectangle of iSize would lose its right and bottom edges.
						g.DrawRectangle(pen, 0 , 0 , iSize - 1 , iSize - 1);
					}//using (Pen pen = new Pen(Color.Black))
					g.Flush();
				}//using ( Graphics g = Graphics.FromImage(bitmap) )

                IntPtr hIcon = bitmap.GetHicon();
				if ( IntPtr.Zero != hIcon )
				{
					// The icon is cloned before DestroyIcon releases the handle that GetHicon
					// created, so the returned icon keeps no tie to that handle.
					Icon iconTemp = Icon.FromHandle(hIcon);
					icon = (Icon)iconTemp.Clone();
					User32.DestroyIcon(hIcon);
					iconTemp.Dispose();
				}
			}//using (Bitmap bitmap = new Bitmap(iSize, iSize))
			return icon;
		}//MakeCompletelyFilledIcon

		
		#endregion

		#region Public Methods

		public Icon GetIconFromColor(Color color, int iSize)
		{
            // The key joins the colour text and size, e.g. a red colour at 16 gives "Color
            // [Red]_16", so equal colours at other sizes get their own icon.
            string colorWithSize = color.ToString() + "_" + iSize;

			if(!_htIconCache.ContainsKey(colorWithSize))
			{
				Icon icon = MakeCompletelyFilledIcon(color, iSize);
                _htIconCache.Add(colorWithSize, icon);
            }//if(!_htIconCache.ContainsKey(colorWithSize))
            // If the handle could not be made, null is stored and returned for this key until the
            // next clear.
            return _htIconCache[colorWithSize] as Icon;
		}//GetIconFromColor

		#endregion
	}//public class ColorIconManager
	#endregion
}
