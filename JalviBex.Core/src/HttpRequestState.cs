/*
 * Holds the state of one asynchronous HTTP download: the request, the response and its stream, a
 * read buffer, an encoding, caller state, and a memory stream that collects the received bytes.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace JalviBex.Core
{
    public class HttpRequestState : IDisposable
    {
        private readonly MemoryStream _dataStream = new MemoryStream();

        public void Dispose()
        {
            if (Response != null) Response.Close();
            if (Stream != null) Stream.Close();
            _dataStream.Close();
            _dataStream.Dispose();
        }

        /// <summary>
        /// Closes the response and network stream but leaves DataStream open, so the completion
        /// callback can still read the collected bytes; EndGetDataCallback must be set before this
        /// is called.
        /// </summary>
        public void CallAndClose()
        {
            if (Response != null) Response.Close();
            if (Stream != null) Stream.Close();
            EndGetDataCallback.Invoke(AsyncResult);
        }

        public MemoryStream DataStream { get { return _dataStream; } }
        public HttpWebRequest Request { get; set; }
        public Stream Stream { get; set; }
        public HttpWebResponse Response { get; set; }
        public IAsyncResult AsyncResult { get; set; }
        public AsyncCallback EndGetDataCallback { get; set; }
        public Encoding Encoding { get; set; }
        public byte[] Buffer { get; set; }
        public object State { get; set; }
        public bool ChangedSinceLastDownload { get; internal set; }
    }
}
