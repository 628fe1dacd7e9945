/*
 * A multipart/form-data POST: text fields and file parts are collected, then GetResponse writes
 * them to the request body between boundary lines and returns the server's response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Intuit.Applications.ServiceProxy.Utilities
{
    internal class HttpWebMultiPartRequest
    {
        private readonly string _Url;
        /// <summary>
        /// The boundary is the current tick count in hex, fixed for this instance; every field,
        /// file part and the closing line use it.
        /// </summary>
        private readonly string _Boundary = "----------" + DateTime.Now.Ticks.ToString("x");
        private readonly List<KeyValuePair<string, string>> _Fields = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// _FileHeaders and _FileData are parallel lists: AddFile appends to both, so index i holds
        /// the name, file name and content type for the stream at index i.
        /// </summary>
        private readonly List<string[]> _FileHeaders = new List<string[]>();
        private readonly List<Stream> _FileData = new List<Stream>();

        public HttpWebMultiPartRequest(string url)
        {
            _Url = url;
            // Both values are in milliseconds: 100000 is 100 seconds for the whole request and
            // 300000 is five minutes for each stream read or write.
            Timeout = 100000;
            ReadWriteTimeout = 300000;
        }

        public int Timeout { get; set; }
        public int ReadWriteTimeout { get; set; }
        /// <summary>
        /// KeepAlive starts false as an unset bool, so connections are not kept open unless the
        /// caller sets it.
        /// </summary>
        public bool KeepAlive { get; set; }

        public void AddField(string name, string value)
        {
            _Fields.Add(new KeyValuePair<string, string>(name, value));
        }

        public void AddFile(string name, string fileName, string contentType, Stream data)
        {
            _FileHeaders.Add(new string[] { name, fileName, contentType });
            _FileData.Add(data);
        }

        public HttpWebResponse GetResponse()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_Url);
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + _Boundary;
            request.Timeout = Timeout;
            request.ReadWriteTimeout = ReadWriteTimeout;
            request.KeepAlive = KeepAlive;

            // All text fields are written first, then the files in the order added, whatever the
            // order of the AddField and AddFile calls.
            using (Stream body = request.GetRequestStream())
            {
                foreach (KeyValuePair<string, string> field in _Fields)
                    Write(body, string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}\r\n", _Boundary, field.Key, field.Value));
                for (int i = 0; i < _FileData.Count; i++)
                {
                    string[] header = _FileHeaders[i];
                    Write(body, string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: {3}\r\n\r\n", _Boundary, header[0], header[1], header[2]));
                    // CopyTo reads from the stream's current position to its end; the stream is
                    // neither rewound nor disposed here, so the caller positions it and owns it.
                    _FileData[i].CopyTo(body);
                    Write(body, "\r\n");
                }
                // The closing delimiter is the boundary followed by "--", which ends the multipart
                // body.
                Write(body, "--" + _Boundary + "--\r\n");
            }
            // The response is requested only after the using block has closed the request stream,
            // so the full body has been written before the server's answer is read.
            return (HttpWebResponse)request.GetResponse();
        }

        private static void Write(Stream stream, string text)
        {
            // The boundary lines, headers, field names and values are all written as UTF-8.
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
