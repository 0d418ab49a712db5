// Stand-in for the church server: serves GET /churches from a JSON data file, read at each request,
// on a loopback address, and answers 404 to anything else.
// Arguments: the address (default http://127.0.0.1:5080/), then the data file (default churches.json beside it).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ChurchServer
{
    public static class Server
    {
        static void Main(string[] args)
        {
            var address = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
            Start(address, args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "churches.json"));
            Console.WriteLine("Church server on " + address);
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(string address, string dataFile)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(address);
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    var context = await listener.GetContextAsync();
                    var found = context.Request.HttpMethod == "GET" && context.Request.Url.AbsolutePath == "/churches";
                    var body = Encoding.UTF8.GetBytes(found ? File.ReadAllText(dataFile) : "Not found");
                    context.Response.StatusCode = found ? 200 : 404;
                    context.Response.ContentType = found ? "application/json" : "text/plain";
                    context.Response.OutputStream.Write(body);
                    context.Response.Close();
                }
            });
            return listener;
        }
    }
}
