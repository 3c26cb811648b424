/*
 * Base class for the rows of the logger tree table. Its static constructor runs once, before the
 * first subclass instance. It loads six severity bitmaps from embedded resources and makes each
 * one transparent, keyed on the colour of its top-left pixel. Every derived node then reuses these
 * images when it builds its icon cell. The class also fixes the shared column positions and
 * declares the read-only properties each concrete log row must supply.
 */
using System;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
	internal abstract class AbstractLoggerNode
	{
		/// <summary>
		/// Static, so all derived nodes hand out the same image objects instead of loading one per
		/// row.
		/// </summary>
		protected static readonly System.Drawing.Image IMAGE_ERROR;
		protected static readonly System.Drawing.Image IMAGE_WARNING;
		protected static readonly System.Drawing.Image IMAGE_INFO;
		protected static readonly System.Drawing.Image IMAGE_EXCEPTION;
		protected static readonly System.Drawing.Image IMAGE_DEBUG;
		protected static readonly System.Drawing.Image IMAGE_EMPTY;
		
		/// <summary>
		/// Column positions used by the GetValue switches of the derived nodes; ElreViaLoggerNode
		/// appends column 4 for the user.
		/// </summary>
		public const int COLUMNINDEX_SEVERITY = 0;
		public const int COLUMNINDEX_TIMESTAMP = 1;
		public const int COLUMNINDEX_DESCRIPTION = 2;
		public const int COLUMNINDEX_CMPID = 3;
		/// <summary>
		/// Each image is cast to Bitmap, so a resource that GetBitmap does not return as a Bitmap
		/// raises InvalidCastException here and the type fails to initialise.
		/// </summary>
		static AbstractLoggerNode()
		{
			IMAGE_ERROR = APEnvironment.Engine.ResourceManager.GetBitmap(typeof(LoggerOnlineDataNode), @"PELTELOR.ElreVia.DeviceCommunicationEditor.Resources.Error.bmp");
			IMAGE_WARNING = APEnvironment.Engine.ResourceManager.GetBitmap(typeof(LoggerOnlineDataNode), @"PELTELOR.ElreVia.DeviceCommunicationEditor.Resources.Warning.bmp");
			IMAGE_INFO = APEnvironment.Engine.ResourceManager.GetBitmap(typeof(LoggerOnlineDataNode), @"PELTELOR.ElreVia.DeviceCommunicationEditor.Resources.Info.bmp");
			IMAGE_EXCEPTION = APEnvironment.Engine.ResourceManager.GetBitmap(typeof(LoggerOnlineDataNode), @"PELTELOR.ElreVia.DeviceCommunicationEditor.Resources.Exception.bmp");
			IMAGE_DEBUG = APEnvironment.Engine.ResourceManager.GetBitmap(typeof(LoggerOnlineDataNode), @"PELTELOR.ElreVia.DeviceCommunicationEditor.Resources.Debug.bmp");
			IMAGE_EMPTY = APEnvironment.Engine.ResourceManager.GetBitmap(typeof(LoggerOnlineDataNode), @"PELTELOR.ElreVia.DeviceCommunicationEditor.Resources.Empty.bmp");
			//Make Transparent. This sets the color of the pixel at the 0,0 coordinate to be transparent.
			((System.Drawing.Bitmap)IMAGE_ERROR).MakeTransparent(((System.Drawing.Bitmap)IMAGE_ERROR).GetPixel(0, 0));
			((System.Drawing.Bitmap)IMAGE_WARNING).MakeTransparent(((System.Drawing.Bitmap)IMAGE_WARNING).GetPixel(0, 0));
			((System.Drawing.Bitmap)IMAGE_INFO).MakeTransparent(((System.Drawing.Bitmap)IMAGE_INFO).GetPixel(0, 0));
			((System.Drawing.Bitmap)IMAGE_EXCEPTION).MakeTransparent(((System.Drawing.Bitmap)IMAGE_EXCEPTION).GetPixel(0, 0));
			((System.Drawing.Bitmap)IMAGE_DEBUG).MakeTransparent(((System.Drawing.Bitmap)IMAGE_DEBUG).GetPixel(0, 0));
			((System.Drawing.Bitmap)IMAGE_EMPTY).MakeTransparent(((System.Drawing.Bitmap)IMAGE_EMPTY).GetPixel(0, 0));
		}
		
		/// <summary>
		/// Derived nodes answer these from their own data, or with fixed placeholders when they
		/// have none.
		/// </summary>
		public abstract string Description { get; }
		public abstract string Severity { get; }
		public abstract string ComponentName { get; }
		public abstract System.DateTime TimeStamp { get; }
		public abstract uint EntryHandle { get; }
	}
}
