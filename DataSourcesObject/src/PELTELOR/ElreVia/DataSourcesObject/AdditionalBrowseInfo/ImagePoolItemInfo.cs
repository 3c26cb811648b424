/*
 * Holds one image pool item's id, file id and file bytes. It is built either from an XML node with
 * base64 content or from an item of an image pool object, whose content the pool supplies. Both
 * ways go through the private constructor.
 */
using System;
using System.Xml;
using PELTELOR.ElreVia.DataSourcesObject.Provider;
using PELTELOR.ElreVia.ImagePool;

namespace PELTELOR.ElreVia.DataSourcesObject.AdditionalBrowseInfo
{
	public sealed class ImagePoolItemInfo : IImagePoolItemInfo
	{
		private ImagePoolItemInfo(string stId, string stFileId, byte[] fileContent)
		{
			ID = stId;
			FileID = stFileId;
			FileContent = fileContent;
		}

		public string ID { get; }

		public string FileID { get; }

		public byte[] FileContent { get; }

		/// <summary>
		/// From &lt;image id="..." fileid="..."&gt;file content in base64&lt;/image&gt;; null without an id
		/// or with a content that is no base64.
		/// </summary>
		internal static ImagePoolItemInfo CreateInstance(XmlNode xmlNode)
		{
			XmlNode xmlNodeId = xmlNode.Attributes.GetNamedItem("id");
			if (xmlNodeId == null)
				return null;
			// Without a fileid attribute the id doubles as the file id.
			XmlNode xmlNodeFileId = xmlNode.Attributes.GetNamedItem("fileid");
			try
			{
				return new ImagePoolItemInfo(xmlNodeId.Value, xmlNodeFileId != null ? xmlNodeFileId.Value : xmlNodeId.Value, Convert.FromBase64String(xmlNode.InnerText.Trim()));
			}
			catch (FormatException)
			{
				// Only a FormatException from decoding is turned into null.
				return null;
			}
		}

		/// <summary>
		/// Here the file id is the item's file name, and the bytes come from the pool object.
		/// </summary>
		internal static ImagePoolItemInfo CreateInstance(IImagePoolItem item, IImagePoolObject imagePool)
		{
			return new ImagePoolItemInfo(item.Id, item.FileName, imagePool.GetFileContent(item));
		}
	}
}
