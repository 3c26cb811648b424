/*
 * Keeps a rolling window of profiler and performance-counter output in memory and writes it to a
 * file on demand. Each Add method stamps its data with the current time and appends it to one or
 * both lists. It then drops chunks older than the window fixed at construction. Markers go into
 * both lists so they appear in both sections of the saved file. SaveToDisk writes each non-empty
 * list under its own header, with chunks in the order they were added.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DiagnosisToolLauncher {
	class Logfile {
		#region Private fields

		static readonly byte[] PROFILER_HEADER = Encoding.ASCII.GetBytes("\n==================== P R O F I L E R   L O G ====================\n");
		static readonly byte[] PERFCOUNTER_HEADER = Encoding.ASCII.GetBytes("\n\n==================== P E R F O R M A N C E   C O U N T E R   L O G ====================\n\n");
		static readonly byte[] MARKER_START = Encoding.ASCII.GetBytes("\n>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>\n");
		static readonly byte[] MARKER_END = Encoding.ASCII.GetBytes("\n<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<\n");

		TimeSpan _maxTimeSpan;
		List<Chunk> _profilerChunks = new List<Chunk>();
		List<Chunk> _perfCounterChunks = new List<Chunk>();

		private class Chunk {
			internal readonly DateTime Timestamp;
			internal readonly byte[] Data;

			internal Chunk(DateTime timestamp, byte[] data) {
				this.Timestamp = timestamp;
				this.Data = data;
			}
		}

		#endregion

		#region Constructor

		internal Logfile(int nMaxMinutes) {
			// The window is nMaxMinutes long, so 10 keeps ten minutes of data; TimeSpan normalizes
			// values over 59 into hours.
			this._maxTimeSpan = new TimeSpan(0, nMaxMinutes, 0);
		}

		#endregion

		#region Data

		internal void AddProfilerData(byte[] data) {
			Chunk chunk = new Chunk(DateTime.Now, data);

			_profilerChunks.Add(chunk);
			TrimSize();
		}

		internal void AddPerfCounterData(string stData) {
			Chunk chunk = new Chunk(DateTime.Now, Encoding.ASCII.GetBytes(stData));

			_perfCounterChunks.Add(chunk);
			TrimSize();
		}

		internal void AddMarker(string stMarker) {
			Chunk chunkStart = new Chunk(DateTime.Now, MARKER_START);
			// Encoding.ASCII replaces non-ASCII characters in the marker text with '?'.
			Chunk chunkMarker = new Chunk(DateTime.Now, Encoding.ASCII.GetBytes(stMarker));
			Chunk chunkEnd = new Chunk(DateTime.Now, MARKER_END);

			this._profilerChunks.Add(chunkStart);
			this._profilerChunks.Add(chunkMarker);
			this._profilerChunks.Add(chunkEnd);

			// The same Chunk instances are shared by both lists, so Size counts marker bytes
			// twice.
			this._perfCounterChunks.Add(chunkStart);
			this._perfCounterChunks.Add(chunkMarker);
			this._perfCounterChunks.Add(chunkEnd);

			TrimSize();
		}
		#endregion

		#region Trimming

		private void TrimSize() {
			for (int i = 0; i < this._profilerChunks.Count; i++) {
				// Chunks are dropped only when their age is strictly greater than the window, so
				// one exactly at the limit survives.
				if (DateTime.Now - this._profilerChunks[i].Timestamp > this._maxTimeSpan) {
					// Stepping i back makes the element that shifted into slot i be checked next;
					// without it, of two adjacent expired chunks only the first would go.
					this._profilerChunks.RemoveAt(i--);
				}
			}
			for (int i = 0; i < this._perfCounterChunks.Count; i++) {
				if (DateTime.Now - this._perfCounterChunks[i].Timestamp > this._maxTimeSpan) {
					this._perfCounterChunks.RemoveAt(i--);
				}
			}
		}

		/// <summary>
		/// No trimming happens here, so expired chunks still count until the next Add call.
		/// </summary>
		internal int Size {
			get {
				int nSize = 0;

				foreach (Chunk chunk in this._profilerChunks) {
					nSize += chunk.Data.Length;
				}
				foreach (Chunk chunk in this._perfCounterChunks) {
					nSize += chunk.Data.Length;
				}

				return nSize;
			}
		}

		#endregion

		#region Save 

		internal void SaveToDisk(string stPath) {
			// File.Create overwrites any existing file, and the file stays empty when both lists
			// are empty.
			using (FileStream fsFile = File.Create(stPath)) {
				if (this._profilerChunks.Count > 0) {
					fsFile.Write(Logfile.PROFILER_HEADER, 0, Logfile.PROFILER_HEADER.Length);
					foreach (Chunk chunk in this._profilerChunks) {
						fsFile.Write(chunk.Data, 0, chunk.Data.Length);
					}
				}
				if (this._perfCounterChunks.Count > 0) {
					fsFile.Write(Logfile.PERFCOUNTER_HEADER, 0, Logfile.PERFCOUNTER_HEADER.Length);
					foreach (Chunk chunk in this._perfCounterChunks) {
						fsFile.Write(chunk.Data, 0, chunk.Data.Length);
					}
				}
			}
		}

		#endregion
	}
}
