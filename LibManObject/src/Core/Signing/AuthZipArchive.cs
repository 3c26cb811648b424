using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// The zip of a compiled library, signed with an X.509 certificate where one is given: on
	/// closing, a detached CMS signature over all entries (by name, with their content) is stored
	/// as the entry "__signature__.p7s". Read, it tells whether the file is signed, by whom, and
	/// whether the signature still fits the entries.
	/// </summary>
	public class AuthZipArchive : IDisposable
	{
		internal const string SIGNATURE_ENTRY = "__signature__.p7s";

		private readonly Stream _stream;
		private readonly ZipArchiveMode _mode;
		private readonly bool _bLeaveOpen;
		private ZipArchive _zip;
		private bool? _bVerified;

		/// <param name="stTimestampingServer">The timestamp server for the signature, or null for none.</param>
		public AuthZipArchive(Stream stream, ZipArchiveMode mode, bool bLeaveOpen, string stTimestampingServer)
		{
			_stream = stream;
			_mode = mode;
			_bLeaveOpen = bLeaveOpen;
			TimestampingServer = stTimestampingServer;
			_zip = new ZipArchive(stream, mode, true);
			if (mode == ZipArchiveMode.Read)
				ReadSignature();
		}

		public string TimestampingServer { get; }

		/// <summary>The signer's certificate (with its private key when signing).</summary>
		public X509Certificate2 Certificate { get; set; }

		/// <summary>Whether the file carries a certificate signature.</summary>
		public bool SupportsVerification { get; private set; }

		/// <summary>Whether the signature fits the entries as they are.</summary>
		public bool IsVerified => _bVerified ?? false;

		public ZipArchiveEntry CreateEntry(string stName) => _zip.CreateEntry(stName);

		public ZipArchiveEntry GetEntry(string stName) => _zip.GetEntry(stName);

		public IEnumerable<ZipArchiveEntry> Entries => _zip.Entries;

		/// <summary>What the signature covers: each entry but the signature, by name, its name and its content.</summary>
		private static byte[] SignedContent(ZipArchive zip)
		{
			using (MemoryStream content = new MemoryStream())
			{
				foreach (ZipArchiveEntry entry in zip.Entries.Where(e => e.FullName != SIGNATURE_ENTRY).OrderBy(e => e.FullName, StringComparer.Ordinal))
				{
					byte[] name = System.Text.Encoding.UTF8.GetBytes(entry.FullName + "\0");
					content.Write(name, 0, name.Length);
					using (Stream s = entry.Open())
					using (SHA256 sha = SHA256.Create())
					{
						byte[] hash = sha.ComputeHash(s);
						content.Write(hash, 0, hash.Length);
					}
				}
				return content.ToArray();
			}
		}

		private void ReadSignature()
		{
			ZipArchiveEntry signature = _zip.GetEntry(SIGNATURE_ENTRY);
			if (signature == null)
				return;
			SupportsVerification = true;
			byte[] encoded;
			using (Stream s = signature.Open())
			using (MemoryStream ms = new MemoryStream())
			{
				s.CopyTo(ms);
				encoded = ms.ToArray();
			}
			SignedCms cms = new SignedCms(new ContentInfo(SignedContent(_zip)), true);
			try
			{
				cms.Decode(encoded);
				Certificate = cms.SignerInfos[0].Certificate;
				cms.CheckSignature(true);
				_bVerified = true;
			}
			catch (CryptographicException)
			{
				_bVerified = false;
			}
		}

		private void Sign()
		{
			_zip.Dispose();
			_stream.Position = 0;
			_zip = new ZipArchive(_stream, ZipArchiveMode.Update, true);
			SignedCms cms = new SignedCms(new ContentInfo(SignedContent(_zip)), true);
			CmsSigner signer = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, Certificate);
			signer.IncludeOption = X509IncludeOption.EndCertOnly;
			cms.ComputeSignature(signer, true);
			byte[] encoded = cms.Encode();
			using (Stream s = _zip.CreateEntry(SIGNATURE_ENTRY).Open())
				s.Write(encoded, 0, encoded.Length);
		}

		public void Dispose()
		{
			if (_zip == null)
				return;
			try
			{
				if (_mode == ZipArchiveMode.Create && Certificate != null)
					Sign();
			}
			finally
			{
				_zip.Dispose();
				_zip = null;
				if (!_bLeaveOpen)
					_stream.Dispose();
			}
		}
	}
}
