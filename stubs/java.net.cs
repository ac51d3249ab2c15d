// Stand-in for IKVM's java.net and java.io: URL connections on System.Net.WebRequest, readers and
// writers on .NET streams.
namespace java.net
{
    using global::System;
    using global::System.IO;
    using global::System.Net;

    public sealed class URL : java.lang.Object
    {
        private readonly Uri uri;

        public URL(string spec)
        {
            if (!Uri.TryCreate(spec, UriKind.Absolute, out this.uri))
            {
                throw new MalformedURLException("no protocol: " + spec);
            }
        }

        public URLConnection openConnection() => new URLConnection(WebRequest.Create(this.uri));
    }

    /// <summary>
    /// With output enabled the request is a form-encoded POST; the body is sent when the reply
    /// is asked for.
    /// </summary>
    public class URLConnection : java.lang.Object
    {
        private readonly WebRequest request;

        private Stream output;

        internal URLConnection(WebRequest request)
        {
            this.request = request;
        }

        public void setDoOutput(bool dooutput)
        {
            if (dooutput)
            {
                this.request.Method = "POST";
                this.request.ContentType = "application/x-www-form-urlencoded";
            }
        }

        public Stream getOutputStream() => this.output = this.request.GetRequestStream();

        public Stream getInputStream()
        {
            this.output?.Close();
            // A reply with an HTTP error status throws .NET's WebException here, not the
            // java.io.IOException that Java's HttpURLConnection throws.
            return this.request.GetResponse().GetResponseStream();
        }
    }

    /// <summary>
    /// HttpUtility writes percent escapes in lower-case hex (%2b for +), whereas Java's URLEncoder
    /// writes upper case (%2B).
    /// </summary>
    public sealed class URLEncoder
    {
        /// <summary>Form-encodes the string's bytes in the named charset.</summary>
        public static string encode(string s, string enc) => global::System.Web.HttpUtility.UrlEncode(s, global::System.Text.Encoding.GetEncoding(enc));
    }

    public class MalformedURLException : java.io.IOException
    {
        public MalformedURLException(string msg) : base(msg)
        {
        }
    }
}

namespace java.io
{
    using global::System.IO;

    public class IOException : java.lang.Exception
    {
        public IOException(string message, global::System.Exception cause = null) : base(message, cause)
        {
        }
    }

    public class Reader : java.lang.Object
    {
        internal readonly TextReader reader;

        internal Reader(TextReader reader)
        {
            this.reader = reader;
        }

        public void close() => this.reader.Dispose();
    }

    public class InputStreamReader : Reader
    {
        public InputStreamReader(Stream @in) : base(new StreamReader(@in))
        {
        }
    }

    public class BufferedReader : Reader
    {
        public BufferedReader(Reader @in) : base(@in.reader)
        {
        }

        public string readLine() => this.reader.ReadLine();
    }

    public class OutputStreamWriter : java.lang.Object
    {
        private readonly StreamWriter writer;

        public OutputStreamWriter(Stream @out)
        {
            this.writer = new StreamWriter(@out);
        }

        public void write(string str) => this.writer.Write(str);

        public void flush() => this.writer.Flush();

        public void close() => this.writer.Close();
    }
}
