using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using FitnessWPF;
using Xunit;

public class UpdateTests
{
    // Answers one request on 127.0.0.1 with the body; the default web proxy points the update
    // check there, and the request line it got is returned.
    static string CheckAgainst(string body, out string version)
    {
        // Port 0 lets the system pick a free port.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // The default proxy is process-wide, so it is restored in finally before other tests run.
        IWebProxy saved = WebRequest.DefaultWebProxy;
        try
        {
            // Through a proxy, the request line carries the absolute target address, which lets
            // the test check where the request went.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/");
            Task<string> server = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string requestLine = reader.ReadLine();
                    // Consumes the headers up to the blank line before answering.
                    while (reader.ReadLine() != "") { }
                    byte[] content = Encoding.UTF8.GetBytes(body);
                    // Content-Length and Connection: close let the client know where the body
                    // ends.
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/xml\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(content, 0, content.Length);
                    return requestLine;
                }
            });
            version = Update.readServerToolVersion();
            // Bounded wait, so a request that never arrives gives null instead of hanging the
            // test.
            return server.Wait(10000) ? server.Result : null;
        }
        finally
        {
            WebRequest.DefaultWebProxy = saved;
            listener.Stop();
        }
    }

    [Fact]
    public void ReadsTheVersionOfTheToolsEntry()
    {
        string request = CheckAgainst("<?xml version=\"1.0\"?><list><item><software>OtherTool</software><version>v9.9</version></item>"
            + "<item><software>MP710PCTool</software><version>v1.4</version></item></list>", out string version);

        Assert.Equal("v1.4", version);
        Assert.Contains("updates.example/files/software/ini.xml", request);
    }

    [Fact]
    public void GivesNothingWithoutTheToolsEntry()
    {
        CheckAgainst("<?xml version=\"1.0\"?><list><item><software>OtherTool</software><version>v9.9</version></item></list>", out string version);

        // A missing entry yields an empty string, not null.
        Assert.Equal("", version);
    }

    [Fact]
    public void GivesNothingWhenTheServerCannotBeReached()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // The port is freed at once, so the connection is refused. The check must return "" rather
        // than throw.
        listener.Stop();
        IWebProxy saved = WebRequest.DefaultWebProxy;
        try
        {
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port + "/");
            Assert.Equal("", Update.readServerToolVersion());
        }
        finally
        {
            WebRequest.DefaultWebProxy = saved;
        }
    }
}
