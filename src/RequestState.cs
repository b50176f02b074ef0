/*
 * Bundles one web request with its response stream, a 1024-byte read buffer, post data, the
 * context's reset event, and a builder that collects the decoded UTF-8 text.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Threading;
using LANDETRO.Common.AutoUpdate;

namespace ContentSecurity.AutoUpdate.AVG
{
    internal class RequestState
    {
        // This class stores the State of the request.
        const int BufferSize = 1024;
        public StringBuilder RequestData;
        public byte[] BufferRead;
        public WebRequest Request;
        public Stream ResponseStream;

        /// <summary>
        /// A Decoder keeps state, so a multi-byte character split across two buffer reads is still
        /// decoded whole.
        /// </summary>
        public Decoder StreamDecode = System.Text.Encoding.UTF8.GetDecoder();

		public string PostData;
        public ManualResetEvent allDone;

        public RequestState(ref CONTEXT context)
        {
            BufferRead = new byte[BufferSize];
            RequestData = new StringBuilder(String.Empty);
            Request = null;
            ResponseStream = null;
            PostData = "";
            // Uses the context's own event object rather than a new one.
            allDone = context.allDone;
        }
    }
}
