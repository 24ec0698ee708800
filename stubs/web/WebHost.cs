// Host for the local stand-ins of the product's web services (stubs/web): serves the .asmx and .ashx
// files of this folder through ASP.NET (Mono's System.Web) on 127.0.0.1. Debian's xsp4 does not start
// under Mono 6.8 (it needs TLS types Mono.Security no longer has), so this small host stands in for it.
// stubs/start compiles it into bin/ and runs it: mono bin/WebHost.exe <port> <folder>.
using System;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;

public class WebHost : MarshalByRefObject
{
    static void Main(string[] args)
    {
        WebHost host = (WebHost)ApplicationHost.CreateApplicationHost(typeof(WebHost), "/", Path.GetFullPath(args[1]));
        host.Serve(int.Parse(args[0]));
    }

    public void Serve(int port)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        // The client asks the XMPP server's presence plugin by the server's name (localhost) on this port.
        listener.Prefixes.Add("http://localhost:" + port + "/");
        listener.Start();
        Console.WriteLine("listening");
        while (true)
        {
            HttpListenerContext ctx = listener.GetContext();
            System.Threading.ThreadPool.QueueUserWorkItem(delegate { HttpRuntime.ProcessRequest(new Request(ctx)); });
        }
    }

    public override object InitializeLifetimeService() { return null; }

    class Request : SimpleWorkerRequest
    {
        readonly HttpListenerContext m_Ctx;
        readonly byte[] m_Body;

        public Request(HttpListenerContext ctx)
            : base(ctx.Request.Url.AbsolutePath.TrimStart('/'), ctx.Request.Url.Query.TrimStart('?'), new StringWriter())
        {
            m_Ctx = ctx;
            MemoryStream ms = new MemoryStream();
            ctx.Request.InputStream.CopyTo(ms);
            m_Body = ms.ToArray();
        }

        public override string GetHttpVerbName() { return m_Ctx.Request.HttpMethod; }
        public override string GetKnownRequestHeader(int index)
        {
            return m_Ctx.Request.Headers[GetKnownRequestHeaderName(index)];
        }
        public override string GetUnknownRequestHeader(string name) { return m_Ctx.Request.Headers[name]; }
        public override byte[] GetPreloadedEntityBody() { return m_Body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int GetPreloadedEntityBodyLength() { return m_Body.Length; }
        public override void SendStatus(int statusCode, string statusDescription) { m_Ctx.Response.StatusCode = statusCode; }
        public override void SendKnownResponseHeader(int index, string value)
        {
            string name = GetKnownResponseHeaderName(index);
            if (name == "Content-Length") return;
            m_Ctx.Response.Headers[name] = value;
        }
        public override void SendUnknownResponseHeader(string name, string value) { m_Ctx.Response.Headers[name] = value; }
        public override void SendResponseFromMemory(byte[] data, int length) { m_Ctx.Response.OutputStream.Write(data, 0, length); }
        // A plain file of this folder (label.gif, the label icons), as ASP.NET's static file handler sends it.
        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream f = File.OpenRead(filename))
            {
                f.Position = offset;
                f.CopyTo(m_Ctx.Response.OutputStream);
            }
        }
        public override void FlushResponse(bool finalFlush) { if (finalFlush) m_Ctx.Response.Close(); }
        public override void EndOfRequest() { }
    }
}
