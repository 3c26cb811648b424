// Stand-in for the platform's file download: sends the stream to the controller stand-in in pieces
// ("FILEWRITE <path> <offset> <data as hex>", then "FILECLOSE <path>") on a thread of its own and
// tells its progress.
using System;
using System.IO;
using System.Threading;
using PELTELOR.ElreVia.Core.Online;

namespace ElreVia.OnlineStandIn
{
    public class FileDownload : IFileDownload2
    {
        private const int PieceSize = 4096;
        private readonly Stream _stream;
        private readonly string _stDestination;
        private DownloadProgress _progress = DownloadProgress.StartDownloader;
        private long _lSent;
        private Exception _failure;

        public FileDownload(Stream stream, string stDestination)
        {
            _stream = stream;
            _stDestination = stDestination.Replace('\\', '/');
        }

        public IAsyncResult BeginDownload(bool bOverwrite, AsyncCallback callback, object state)
        {
            Done done = new Done(state);
            byte[] data;
            using (MemoryStream copy = new MemoryStream())
            {
                _stream.CopyTo(copy);
                data = copy.ToArray();
            }
            new Thread(() =>
            {
                try
                {
                    OnlineSession.DeviceConnection.Execute("FILEOPEN " + _stDestination + " " + (bOverwrite ? "overwrite" : "new"));
                    _progress = DownloadProgress.Download;
                    for (int nOffset = 0; nOffset < data.Length; nOffset += PieceSize)
                    {
                        byte[] piece = new byte[Math.Min(PieceSize, data.Length - nOffset)];
                        Array.Copy(data, nOffset, piece, 0, piece.Length);
                        OnlineSession.DeviceConnection.Execute("FILEWRITE " + _stDestination + " " + nOffset + " " + TaggedService.ToHex(piece));
                        Interlocked.Exchange(ref _lSent, nOffset + piece.Length);
                    }
                    OnlineSession.DeviceConnection.Execute("FILECLOSE " + _stDestination);
                    _progress = DownloadProgress.EndDownload;
                }
                catch (Exception e)
                {
                    _failure = e;
                }
                done.Set();
                callback?.Invoke(done);
            }) { IsBackground = true }.Start();
            _lTotal = data.Length;
            return done;
        }

        private long _lTotal = -1;

        public void GetProgress(IAsyncResult asyncResult, ref DownloadProgress progress, ref long lSentBytes, ref long lTotalBytes)
        {
            progress = _progress;
            lSentBytes = Interlocked.Read(ref _lSent);
            lTotalBytes = _lTotal;
        }

        public void EndDownload(IAsyncResult asyncResult)
        {
            asyncResult.AsyncWaitHandle.WaitOne();
            if (_failure != null)
                throw _failure;
        }

        private class Done : IAsyncResult
        {
            private readonly ManualResetEvent _event = new ManualResetEvent(false);

            internal Done(object state)
            {
                AsyncState = state;
            }

            internal void Set()
            {
                IsCompleted = true;
                _event.Set();
            }

            public object AsyncState { get; }

            public WaitHandle AsyncWaitHandle => _event;

            public bool CompletedSynchronously => false;

            public bool IsCompleted { get; private set; }
        }
    }
}
