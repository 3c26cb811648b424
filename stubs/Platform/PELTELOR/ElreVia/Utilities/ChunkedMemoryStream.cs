// Stand-in for the IDE platform: a memory stream kept in blocks of 64 KB instead of one large array.
using System;
using System.Collections.Generic;
using System.IO;

namespace PELTELOR.ElreVia.Utilities
{
	public class ChunkedMemoryStream : Stream
	{
		private const int CHUNK_SIZE = 64 * 1024;

		private readonly List<byte[]> _chunks = new List<byte[]>();
		private long _length;
		private long _position;

		public ChunkedMemoryStream()
		{
		}

		/// <summary>A stream holding the given chunks one after the other, positioned at the start.</summary>
		public ChunkedMemoryStream(List<byte[]> dataChunks)
		{
			if (dataChunks == null)
				throw new ArgumentNullException("dataChunks");
			foreach (byte[] chunk in dataChunks)
				Write(chunk, 0, chunk.Length);
			_position = 0;
		}

		/// <summary>A stream holding the bytes, positioned at the start.</summary>
		public ChunkedMemoryStream(byte[] data)
			: this(new List<byte[]> { data })
		{
		}

		/// <summary>A stream holding what the source holds from its current position to its end.</summary>
		public ChunkedMemoryStream(Stream source)
		{
			if (source == null)
				throw new ArgumentNullException("source");
			byte[] buffer = new byte[CHUNK_SIZE];
			int n;
			while ((n = source.Read(buffer, 0, buffer.Length)) > 0)
				Write(buffer, 0, n);
			_position = 0;
		}

		/// <summary>The content as a list of arrays of at most 64 KB each, copies of the stream's blocks.</summary>
		public List<byte[]> GetDataChunks()
		{
			List<byte[]> result = new List<byte[]>();
			for (long lStart = 0; lStart < _length; lStart += CHUNK_SIZE)
			{
				byte[] chunk = new byte[Math.Min(CHUNK_SIZE, _length - lStart)];
				Array.Copy(_chunks[(int)(lStart / CHUNK_SIZE)], chunk, chunk.Length);
				result.Add(chunk);
			}
			return result;
		}

		/// <summary>The content in one array; also after the stream is closed.</summary>
		public byte[] ToArray()
		{
			byte[] content = new byte[_length];
			for (long lStart = 0; lStart < _length; lStart += CHUNK_SIZE)
				Array.Copy(_chunks[(int)(lStart / CHUNK_SIZE)], 0, content, lStart, Math.Min(CHUNK_SIZE, _length - lStart));
			return content;
		}

		public override bool CanRead { get { return true; } }
		public override bool CanSeek { get { return true; } }
		public override bool CanWrite { get { return true; } }
		public override long Length { get { return _length; } }

		public override long Position
		{
			get { return _position; }
			set { Seek(value, SeekOrigin.Begin); }
		}

		public override void Flush()
		{
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			long lNew = offset + (origin == SeekOrigin.Begin ? 0 : origin == SeekOrigin.Current ? _position : _length);
			if (lNew < 0)
				throw new IOException("An attempt was made to move the position before the beginning of the stream.");
			_position = lNew;
			return _position;
		}

		public override void SetLength(long value)
		{
			if (value < 0)
				throw new ArgumentOutOfRangeException("value");
			EnsureCapacity(value);
			// Bytes beyond the old end read as zero, as with a MemoryStream.
			for (long l = _length; l < value && l % CHUNK_SIZE != 0; l++)
				_chunks[(int)(l / CHUNK_SIZE)][l % CHUNK_SIZE] = 0;
			if (value < _length)
				_chunks.RemoveRange((int)((value + CHUNK_SIZE - 1) / CHUNK_SIZE), _chunks.Count - (int)((value + CHUNK_SIZE - 1) / CHUNK_SIZE));
			_length = value;
			if (_position > _length)
				_position = _length;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			int nRead = 0;
			while (count > 0 && _position < _length)
			{
				int nOffsetInChunk = (int)(_position % CHUNK_SIZE);
				int n = (int)Math.Min(Math.Min(count, CHUNK_SIZE - nOffsetInChunk), _length - _position);
				Buffer.BlockCopy(_chunks[(int)(_position / CHUNK_SIZE)], nOffsetInChunk, buffer, offset, n);
				_position += n;
				offset += n;
				count -= n;
				nRead += n;
			}
			return nRead;
		}

		public override int ReadByte()
		{
			if (_position >= _length)
				return -1;
			int n = _chunks[(int)(_position / CHUNK_SIZE)][_position % CHUNK_SIZE];
			_position++;
			return n;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (_position > _length)
				SetLength(_position);
			EnsureCapacity(_position + count);
			while (count > 0)
			{
				int nOffsetInChunk = (int)(_position % CHUNK_SIZE);
				int n = Math.Min(count, CHUNK_SIZE - nOffsetInChunk);
				Buffer.BlockCopy(buffer, offset, _chunks[(int)(_position / CHUNK_SIZE)], nOffsetInChunk, n);
				_position += n;
				offset += n;
				count -= n;
			}
			if (_position > _length)
				_length = _position;
		}

		private void EnsureCapacity(long lCapacity)
		{
			while ((long)_chunks.Count * CHUNK_SIZE < lCapacity)
				_chunks.Add(new byte[CHUNK_SIZE]);
		}
	}
}
