using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

/// <summary>
/// The tests' own stand-in server on 127.0.0.1: serves the files a test puts in Files, 404 for
/// the rest; with SlowBytes set, it sends that many bytes a tenth of a second apart; with Chunked
/// set, it sends no length.
/// </summary>
class Server : IDisposable
{
    private readonly HttpListener listener = new HttpListener();
    public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
    public readonly string Url;
    public int SlowBytes;
    public bool Chunked;

    public Server()
    {
        int port = new Random().Next(20000, 40000);
        Url = "http://127.0.0.1:" + port + "/";
        listener.Prefixes.Add(Url);
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    private void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext c;
            try { c = listener.GetContext(); } catch { return; }
            try
            {
                byte[] body;
                if (!Files.TryGetValue(c.Request.Url.AbsolutePath.TrimStart('/'), out body))
                {
                    c.Response.StatusCode = 404;
                    c.Response.Close();
                    continue;
                }
                if (Chunked) c.Response.SendChunked = true;
                else c.Response.ContentLength64 = body.Length;
                if (c.Request.HttpMethod == "HEAD") { c.Response.Close(); continue; }
                for (int i = 0; i < body.Length; i += SlowBytes > 0 ? SlowBytes : body.Length)
                {
                    c.Response.OutputStream.Write(body, i, Math.Min(SlowBytes > 0 ? SlowBytes : body.Length, body.Length - i));
                    c.Response.OutputStream.Flush();
                    if (SlowBytes > 0) Thread.Sleep(100);
                }
                c.Response.Close();
            }
            catch { }
        }
    }

    public void Dispose()
    {
        listener.Close();
    }
}
