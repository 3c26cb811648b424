// Stand-in for the FDT container (outside code, no package serves it): the bitmaps of a DTM read from its FDT XML.
namespace OEMFDTContainer.Runtime
{
    public class BitmapCollection
    {
        public BitmapCollection(string fdtXml)
        {
            FDTXml = fdtXml;
        }

        public string FDTXml { get; }

        /// <summary>The DTM's bitmap for the device state; null: the DTM has none (the stand-in DTM has no bitmaps).</summary>
        public System.Drawing.Bitmap GetBitmap(DTMDeviceState state) => null;
    }
}
