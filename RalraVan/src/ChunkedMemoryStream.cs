/*
 * Implements a growable in-memory Stream. Its bytes live either in one flat array (_buffer1) or,
 * when SetCapacity is given more than 65536 bytes, in an array of 65536-byte chunks (_buffer2); at
 * most one of the two is non-null. _position, _length and _capacity are absolute indexes that
 * include _origin, and the public Length, Position and Capacity subtract it. Writes grow storage
 * through EnsureCapacity, which picks a new size and goes through the Capacity setter to
 * SetCapacity, where data moves between the two layouts. Gaps left by seeking or shrinking are
 * zeroed before they become readable.
 */
using System;
using System.IO;
using System.Runtime;

namespace RalraVan {
    public class ChunkedMemoryStream: Stream {
		// byte storage - single dimension chunk (up to 64 KB)
		byte[] _buffer1;

		// byte storage - jagged dimension chunk (over 64 KB)
		byte[][] _buffer2;

		// current stream capacity
		int _capacity;

		// start of the stream within the buffer
		readonly int _origin;

		// current relative position within the stream
		int _position;

		// current stream length (including origin)
		int _length;

		// is stream open or closed
		bool _isOpen;

		// can the capacity of this stream be changed
		bool _expandable;

		// can this stream write
		bool _writable;

		#region section: chunking and resize

		// read from array 1:
		//      buffer1[p];
		// read from array 2:
		//      buffer2[p >> CHUNK_SHIFT][p & CHUNK_MASK];
		// write to array 1:
		//      buffer1[p] = value;
		// write to array 2:
		//      buffer2[p >> CHUNK_SHIFT][p & CHUNK_MASK] = value;
		// where:
		//      p = _position
		//      value = current byte value

		const int CHUNK_SHIFT = 16; // chunk size = 2^CHUNK_SHIFT = 65536
		const int CHUNK_MASK = 0xffff; // zero based mask for byte[] chunk

		#endregion section: chunking and resize

		#region section: constructors

		/// <summary>
		/// Starts empty and growable. The first write allocates at least 256 bytes through
		/// EnsureCapacity.
		/// </summary>
		public ChunkedMemoryStream() : this(0) {
        }

        /// <summary>
        /// A nonzero capacity is allocated up front by SetCapacity. A negative value throws
        /// ArgumentOutOfRangeException because it is below the current length of zero. A capacity
        /// of 65536 or less gives one flat array; anything larger gives chunks.
        /// </summary>
        public ChunkedMemoryStream(int capacity) {
            if (capacity == 0) {
				_buffer1 = new byte[0];
				_capacity = 0;
            }
            else {
                SetCapacity(capacity);
            }

            _expandable = true;
            _writable = true;
            _origin = 0;
            _isOpen = true;
        }

        public ChunkedMemoryStream(byte[] buffer)
            : this(buffer, true) {
        }

        /// <summary>
        /// Uses the caller's array itself as storage without copying it, so writes change that
        /// array. _expandable is left false, so any write needing more than buffer.Length bytes
        /// fails in the Capacity setter with NotSupportedException.
        /// </summary>
        public ChunkedMemoryStream(byte[] buffer, bool writable)
        {
            if (buffer == null) {
                throw new ArgumentNullException("buffer");
            }
            _buffer1 = buffer;
            _capacity = buffer.Length;
            _length = buffer.Length;
            _writable = writable;
            _origin = 0;
            _isOpen = true;
        }

        public ChunkedMemoryStream(byte[] buffer, int index, int count)
            : this(buffer, index, count, true)
        {
		}

        /// <summary>
        /// Exposes buffer[index..index+count) as the stream. With index 10 and count 5, _origin and
        /// _position are 10 and _length is 15, so Length is 5, Position is 0 and the first read
        /// returns buffer[10].
        /// </summary>
        public ChunkedMemoryStream(byte[] buffer, int index, int count, bool writable)
        {
            if (buffer == null) {
                throw new ArgumentNullException("buffer");
            }
            if (index < 0) {
                throw new ArgumentOutOfRangeException("index", ArgumentOutOfRange_NeedNonNegNum);
            }
            if (count < 0) {
                throw new ArgumentOutOfRangeException("count", ArgumentOutOfRange_NeedNonNegNum);
            }
            // The check is written as a subtraction so that a large index plus count cannot
            // overflow past it.
            if (buffer.Length - index < count) {
                throw new ArgumentException(Argument_InvalidOffLen);
            }
            _buffer1 = buffer;
            _position = index;
            _origin = index;
            _length = index + count;
            _capacity = index + count;
            _writable = writable;
            // The size is fixed: a write past index+count reaches the Capacity setter and throws
            // NotSupportedException.
            _expandable = false;
            _isOpen = true;
        }
		#endregion section: constructors

		#region section: stream helpers

		public override bool CanRead
        {
            get
            {
                return _isOpen;
            }
        }

        public override bool CanSeek
        {
            get
            {
                return _isOpen;
            }
        }

        public override bool CanWrite
        {
            get
            {
                // Dispose clears _writable, so this turns false after disposal as well as for
                // read-only wraps.
                return _writable;
            }
        }

        public override void Flush()
        {
			// nothing to flush
		}

        public override long Length
        {
            [TargetedPatchingOptOut("Performance critical to inline across NGen image boundaries")]
            get
            {
                if (!_isOpen) {
                    throw new ObjectDisposedException(null);
                }
                return _length - _origin;
            }
        }

        public override long Position
        {
            [TargetedPatchingOptOut("Performance critical to inline across NGen image boundaries")]
            get
            {
                if (!_isOpen) {
                    throw new ObjectDisposedException(null);
                }
                return _position - _origin;
            }
            set
            {
                if (value < 0) {
                    throw new ArgumentOutOfRangeException(ArgumentOutOfRange_NeedNonNegNum);
                }
                if (!_isOpen) {
                    throw new ObjectDisposedException(null);
                }
                if (value > Int32.MaxValue) {
                    throw new ArgumentOutOfRangeException("Position");
                }
                // Setting Position beyond Length is allowed; the next write zero-fills the gap.
                _position = _origin + (int)value;
            }
        }
		#endregion section: stream helpers

		#region section: stream reading methods

		/// <summary>
		/// Copies min(count, remaining) bytes from the current position and advances it. Runs of up
		/// to 8 bytes are copied by hand in a backward loop, and longer runs by Buffer.BlockCopy.
		/// Chunked storage goes through JaggedArray.Copy with the chunk shift and mask.
		/// </summary>
		public override int Read(byte[] buffer, int offset, int count)
        {
            if (buffer == null) {
                throw new ArgumentNullException("buffer");
            }
            if (offset < 0) {
                throw new ArgumentOutOfRangeException("offset", ArgumentOutOfRange_NeedNonNegNum);
            }
            if (count < 0) {
                throw new ArgumentOutOfRangeException("count", ArgumentOutOfRange_NeedNonNegNum);
            }
            if (buffer.Length - offset < count) {
                throw new ArgumentException(Argument_InvalidOffLen);
            }
            if (!_isOpen) {
                throw new ObjectDisposedException(null);
            }
            // This is negative when the position was sought past the end, and the n <= 0 test
            // below turns that into a 0 return.
            int n = _length - _position;
            if (n > count) {
                n = count;
            }
            if (n <= 0) {
                return 0;
            }

            // detect read data source
            if (_buffer1 != null) {
                // read from buffer1
                if (n <= 8) {
                    int byteCount = n;
                    while (--byteCount >= 0) {
                        buffer[offset + byteCount] = _buffer1[_position + byteCount];
                    }
                }
                else {
                    Buffer.BlockCopy(_buffer1, _position, buffer, offset, n);
                }
            }
            else if (_buffer2 != null) {
                // read from buffer2
                JaggedArray.Copy(_buffer2, _position, buffer, offset, n, CHUNK_SHIFT, CHUNK_MASK);
            }

            _position += n;

            return n;
        }
        /// <summary>
        /// Returns -1 at the end. Otherwise it returns the byte at the current position as 0 to 255
        /// and advances by one.
        /// </summary>
        public override int ReadByte()
        {
            if (!_isOpen) {
                throw new ObjectDisposedException(null);
            }
            if (_position >= _length) {
                return -1;
            }

            // detect read data source
            // read from buffer1
            if (_buffer1 != null) {
                return _buffer1[_position++];
            }

            // read from buffer2
            else if (_buffer2 != null) {
                // The chunk index is read from the old position before the post-increment in the
                // second index runs, so both indexes use the same position. Position 65536 reads
                // chunk 1, offset 0, and leaves the position at 65537.
                return _buffer2[_position >> CHUNK_SHIFT][_position++ & CHUNK_MASK];
            }
            else {
                return -1;
            }
        }
        /// <summary>
        /// Moves _position relative to the window start, the current position or the end. Positions
        /// past the end are allowed; positions before _origin throw IOException. The return value
        /// is the absolute _position, which includes _origin, whereas the Position getter subtracts
        /// it.
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin)
        {
            if (!_isOpen) {
                throw new ObjectDisposedException(null);
            }
            if (offset > Int32.MaxValue) {
                throw new ArgumentOutOfRangeException("offset");
            }

            switch (origin) {
                case SeekOrigin.Begin: {
                        // The unchecked int sum may wrap. A wrapped sum lands below _origin and is
                        // rejected by the test that follows.
                        int tempPosition = unchecked(_origin + (int)offset);
                        if (offset < 0 || tempPosition < _origin) {
                            throw new IOException();
                        }
                        _position = tempPosition;
                        break;
                    }
                case SeekOrigin.Current: {
                        int tempPosition = unchecked(_position + (int)offset);
                        // The first test adds in long arithmetic to catch negative offsets that
                        // move before the window, such as _position 5 and offset -10 with _origin
                        // 0. The second test catches an int sum that wrapped.
                        if (unchecked(_position + offset) < _origin || tempPosition < _origin) {
                            throw new IOException();
                        }
                        _position = tempPosition;
                        break;
                    }
                case SeekOrigin.End: {
                        int tempPosition = unchecked(_length + (int)offset);
                        // Applies the same two tests as the Current case, measured from _length.
                        if (unchecked(_length + offset) < _origin || tempPosition < _origin) {
                            throw new IOException();
                        }
                        _position = tempPosition;
                        break;
                    }
                default: {
                        throw new ArgumentException("origin");
                    }
            }
            return _position;
        }

		/// <summary>
		/// These message texts are shared by the argument checks; the small-capacity message reuses
		/// the non-negative text.
		/// </summary>
		public static readonly string ArgumentOutOfRange_NeedNonNegNum = "Non-negative number required";
		public static readonly string Argument_InvalidOffLen =
			"Offset and length were out of bounds for the array or count is greater than the number of elements from index to the end of the source collection.";
		public static readonly string ArgumentOutOfRange_SmallCapacity = ArgumentOutOfRange_NeedNonNegNum;
		#endregion section: stream reading methods

		#region section: stream writing methods

		/// <summary>
		/// Sets the length relative to _origin and grows storage if needed. Bytes exposed by
		/// growing are zeroed unless a fresh allocation already left them zero. The position is
		/// pulled back if it now lies past the end.
		/// </summary>
		public override void SetLength(long value)
        {
            // note: valid range allows for an extra origin in length
            if ((value < 0) || (value > Int32.MaxValue)) {
                throw new ArgumentOutOfRangeException("value");
            }

            if (!CanWrite) {
                throw new NotSupportedException();
            }

            if (value > Int32.MaxValue - _origin) {
                throw new ArgumentOutOfRangeException("value");
            }
            int newLength = _origin + (int)value;
            bool allocatedNewArray = EnsureCapacity(newLength);
            // Without zeroing, a shrink followed by a grow would expose old bytes still held in
            // storage. A new allocation from EnsureCapacity copies only the first _length bytes
            // into zeroed arrays, so it needs no clearing.
            if (!allocatedNewArray && newLength > _length) {
                // zero
                if (_buffer1 != null) {
                    Array.Clear(_buffer1, _length, newLength - _length);
                }
                else if (_buffer2 != null) {
                    JaggedArray.Clear(_buffer2, _length, newLength - _length, CHUNK_SHIFT, CHUNK_MASK);
                }
            }

            _length = newLength;

            // keep the position within the new length
            if (_position > newLength) {
                _position = newLength;
            }
        }
        /// <summary>
        /// Copies count bytes at the current position, extends _length and capacity as needed, and
        /// leaves the position just after the written bytes.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (buffer == null) {
                throw new ArgumentNullException("buffer");
            }
            if (offset < 0) {
                throw new ArgumentOutOfRangeException("offset", ArgumentOutOfRange_NeedNonNegNum);
            }
            if (count < 0) {
                throw new ArgumentOutOfRangeException("count", ArgumentOutOfRange_NeedNonNegNum);
            }
            if (buffer.Length - offset < count) {
                throw new ArgumentException(Argument_InvalidOffLen);
            }
            if (!_isOpen) {
                throw new ObjectDisposedException(null);
            }
            if (!CanWrite) {
                throw new NotSupportedException();
            }
            int position = _position + count;
            // If _position + count overflows int, the sum comes out negative and is reported as an
            // IOException.
            if (position < 0) {
                throw new IOException();
            }
            if (position > _length) {
                // check for previous zero length
                bool mustZero = _position > _length;
                // check position
                if (position > _capacity) {
                    // may zero when allocated EnsureCapacity()
                    bool allocatedNewArray = EnsureCapacity(position);
                    // New storage from EnsureCapacity copies only the first _length bytes, so
                    // everything after them is already zero and the gap needs no clearing.
                    if (allocatedNewArray) {
                        mustZero = false;
                    }
                }
                if (mustZero) {
                    // zero
                    if (_buffer1 != null) {
                        // Clears from the old end to the new end, which covers both the
                        // sought-over gap and the range about to be overwritten. Example: _length
                        // 4, _position 10 and count 2 clear indexes 4 to 11.
                        Array.Clear(_buffer1, _length, position - _length);
                    }
                    else if (_buffer2 != null) {
                        JaggedArray.Clear(_buffer2, _length, position - _length, CHUNK_SHIFT, CHUNK_MASK);
                    }
                }
                // update recorded length
                _length = position;
            }


            // detect write data target
            if (_buffer1 != null) {
                // write to buffer1
                if (count <= 8 && buffer != _buffer1) {
                    // Short copies from a foreign array use a backward byte loop, as in Read.
                    int byteCount = count;
                    while (--byteCount >= 0) {
                        _buffer1[_position + byteCount] = buffer[offset + byteCount];
                    }
                }
                else {
                    Buffer.BlockCopy(buffer, offset, _buffer1, _position, count);
                }
            }
            else if (_buffer2 != null) {
                // write to buffer2
                for (int i = 0; i < count; i++) {
                    // Chunked storage is written byte by byte. Each absolute index is split into a
                    // chunk (index >> 16) and an offset (index & 0xffff).
                    _buffer2[(_position + i) >> CHUNK_SHIFT][(_position + i) & CHUNK_MASK] = buffer[offset + i];
                }
            }
            _position = position;
        }
        /// <summary>
        /// Works like Write for one byte. A write at or past the end extends _length to _position +
        /// 1 and zeroes any gap between the old end and _position.
        /// </summary>
        public override void WriteByte(byte value)
        {
            if (!_isOpen) {
                throw new ObjectDisposedException(null);
            }
            if (!CanWrite) {
                throw new NotSupportedException();
            }

            // detect when to grow length
            if (_position >= _length) {
                int newLength = _position + 1;
                bool mustZero = _position > _length;
                if (newLength > _capacity) {
                    // may zero when allocated EnsureCapacity()
                    bool allocatedNewArray = EnsureCapacity(newLength);
                    if (allocatedNewArray) {
                        mustZero = false;
                    }
                }
                if (mustZero) {
                    // zero
                    if (_buffer1 != null) {
                        // Clears only up to _position, because the byte at _position is written
                        // just below. Example: _length 3 and _position 6 clear indexes 3 to 5.
                        Array.Clear(_buffer1, _length, _position - _length);
                    }
                    else if (_buffer2 != null) {
                        JaggedArray.Clear(_buffer2, _length, _position - _length, CHUNK_SHIFT, CHUNK_MASK);
                    }
                }
                _length = newLength;
            }

            // detect write data target
            if (_buffer1 != null) {
                // write to buffer1
                _buffer1[_position] = value;
            }
            else if (_buffer2 != null) {
                // write to buffer2
                _buffer2[_position >> CHUNK_SHIFT][_position & CHUNK_MASK] = value;
            }
            _position++;
        }

		#endregion section: stream writing methods

		#region section: fluent new methods

		/// <summary>
		/// Capacity excludes _origin. A fixed-size stream accepts only its current Capacity in the
		/// setter and changes nothing. A growable stream is reallocated through SetCapacity
		/// whenever the value differs from _capacity.
		/// </summary>
		public virtual int Capacity
        {
            get
            {
                if (!_isOpen) {
                    throw new ObjectDisposedException(null);
                }
                return _capacity - _origin;
            }

            set
            {
                // capacity may not always be settable on an open stream
                if (!_isOpen) {
                    throw new ObjectDisposedException(null);
                }
                // identify fixed sized streams
                if (!(_expandable || (value == Capacity))) {
                    throw new NotSupportedException();
                }
                // do not update the size if the capacity has not changed
                if (_expandable && (value != _capacity)) {
                    SetCapacity(value);
                }
            }
        }
        /// <summary>
        /// Reallocates storage for exactly value bytes and copies the first _length bytes into it;
        /// it throws if value is below the current length. Up to 65536 bytes uses one flat array,
        /// more uses 65536-byte chunks with a shorter final chunk, and 0 releases both arrays.
        /// </summary>
        void SetCapacity(int value) {
            // verify intent
            if (value < (_length - _origin)) {
                throw new ArgumentOutOfRangeException(ArgumentOutOfRange_SmallCapacity);
            }

            // what storage mode to use?
            if (value > 0) {
                // determine how many chunks will be used
                int chunkCount = ((value - 1) >> CHUNK_SHIFT) + 1;


                // The chunk count rounds up: 65536 gives 1 chunk, 65537 gives 2, and 200000 gives
                // 4.
                if (chunkCount <= 1) {
                    // single low buffer

                    // allocate new storage
                    byte[] tempBuffer = new byte[value];
                    // restore pre-existing data
                    if (_length > 0) {
                        if (_buffer1 != null) {
                            Buffer.BlockCopy(_buffer1, 0, tempBuffer, 0, _length);
                        }
                        else if (_buffer2 != null) {
                            // Shrinking from chunks to a flat array copies byte by byte, reading
                            // each index through the chunk split.
                            for (int i = 0; i < _length; i++) {
                                tempBuffer[i] = _buffer2[i >> CHUNK_SHIFT][i & CHUNK_MASK];
                            }
                        }
                    }
                    // restore buffers
                    _buffer1 = tempBuffer;
                    _buffer2 = null;
                }
                else {
                    // multiple high buffers

                    // allocate new storage
                    byte[][] tempBuffer = new byte[chunkCount][];
                    for (int i = 0; i < chunkCount - 1; i++) {
                        tempBuffer[i] = new byte[0x10000];
                    }
                    // The last chunk holds the remainder, 1 to 65536 bytes. For 200000, (199999 &
                    // 0xffff) + 1 = 3392, and 3 × 65536 + 3392 = 200000.
                    tempBuffer[chunkCount - 1] = new byte[((value - 1) & CHUNK_MASK) + 1];
                    // restore pre-existing data
                    if (_length > 0) {
                        if (_buffer1 != null) {
                            for (int i = 0; i < _length; i++) {
                                // A growable stream keeps _buffer1 only while its capacity is at
                                // most 65536, so all of its bytes land in chunk 0.
                                tempBuffer[0][i & CHUNK_MASK] = _buffer1[i];
                            }
                        }
                        else {
                            JaggedArray.Copy(_buffer2, 0, tempBuffer, 0, _length, CHUNK_SHIFT, CHUNK_MASK);
                        }
                    }
                    // restore buffers
                    _buffer1 = null;
                    _buffer2 = tempBuffer;
                }
            }
            else {
                // no allocation
                _buffer1 = null;
                // With a capacity of 0 neither array exists, so reads and writes find no storage
                // until the next growth allocates one.
                _buffer2 = null;
            }

            _capacity = value;
        }

        /// <summary>
        /// Returns a new array holding the bytes from _origin to _length. It does not check whether
        /// the stream is open, so it still returns the data after Dispose.
        /// </summary>
        public virtual byte[] ToArray()
        {
            byte[] copy = new byte[_length - _origin];

            if (_buffer1 != null) {
                Buffer.BlockCopy(_buffer1, _origin, copy, 0, _length - _origin);
            }
            else if (_buffer2 != null) {
                JaggedArray.Copy(_buffer2, _origin, copy, 0, _length - _origin, CHUNK_SHIFT, CHUNK_MASK);
            }
            return copy;
        }
        /// <summary>
        /// Writes the stream's content to another stream; chunked storage is written one chunk at a
        /// time.
        /// </summary>
        public virtual void WriteTo(Stream stream)
        {
            if (stream == null) {
                throw new ArgumentNullException("stream");
            }
            if (!_isOpen) {
                throw new ObjectDisposedException(null);
            }

            if (_buffer1 != null) {
                stream.Write(_buffer1, _origin, _length - _origin);
            }
            else if (_buffer2 != null) {
                int writeCount = _length - _origin;
                for (int i = 0; i < _buffer2.Length - 1; i++) {
                    // Example: _length 150000 over four chunks writes 65536, 65536 and 18928 bytes
                    // from the first three chunks, then 0 bytes from the last.
                    int blockCount = Math.Min(writeCount, _buffer2[i].Length);
                    stream.Write(_buffer2[i], 0, blockCount);
                    writeCount -= blockCount;
                }
                stream.Write(_buffer2[_buffer2.Length - 1], 0, writeCount);
            }
        }
		#endregion section: fluent new methods

		#region section: cleanup fields

		/// <summary>
		/// Clearing the flags makes CanRead, CanSeek and CanWrite false and makes every _isOpen
		/// check throw ObjectDisposedException; ToArray has no such check.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try {
				// review: once closed, the capacity may remain high
				if (disposing) {
					_isOpen = false;
					_writable = false;
					_expandable = false;
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}

		#endregion section: cleanup fields

		#region section: private utilities

		// returns true if the array was resized
		bool EnsureCapacity(int value)
		{
			if (value < 0) {
				throw new IOException();
			}
			// Storage only grows. A request within capacity returns false, which tells callers
			// that bytes past _length may be stale and must be zeroed.
			if (value > _capacity) {
				// Growth examples: capacity 256 needing 300 becomes 512; capacity 40000 becomes
				// 52000 because doubling would exceed 65536; capacity 0 needing 300 gets 2 × 0 =
				// 0, which the minimum check raises to 300. For fixed-size streams the Capacity
				// setter used below throws NotSupportedException.
				int newCapacity;

				// what generation will be used?
				if (value < 256) {
					// use small chunk
					newCapacity = 256;
				}
				else if (2 * (long)_capacity <= 0x10000) {
					// double the capacity while it stays within a single chunk
					newCapacity = 2 * _capacity;
				}
				else {
					// use 130% growth after previous array is already high
					newCapacity = (int)(130L * _capacity / 100L);
				}
				if (newCapacity < value) {
					// otherwise grow to the minimum required size
					newCapacity = value;
				}

				// perform storage resize
				Capacity = newCapacity;

				// storage was resized
				return true;
			}
			// capacity must already be sufficient
			return false;
		}
		#endregion section: private utilities
	}
}
