using System;
using System.Diagnostics;
using System.IO;
using Lorvolin.GMProgrammer.GMCommon;
using Lorvolin.GMProgrammer.GMCommon.Properties;
using PELTELOR.ElreVia.Core.Components;

namespace Lorvolin.GMProgrammer.GMVersionHelp.AP
{
	/// <summary>
	/// The product's online help: the PDF manual installed beside the program.
	/// </summary>
	[TypeGuid("{6F1B3D85-2C47-4E9A-B8D0-5A7C3E1F9B24}")]
	public class OnlineHelpService
	{
		/// <summary>The path of the PDF manual.</summary>
		public string PdfPath
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Resources.GUIDE_FILE_NAME); }
		}

		/// <summary>Opens the PDF manual with the program that the system names for PDF files.</summary>
		public void OpenPDF()
		{
			if (!File.Exists(PdfPath))
			{
				throw new FileNotFoundException(string.Format(Resources.GUIDE_FILE_NOT_FOUND, PdfPath), PdfPath);
			}
			Process.Start(new ProcessStartInfo(PdfPath) { UseShellExecute = true });
		}
	}
}
