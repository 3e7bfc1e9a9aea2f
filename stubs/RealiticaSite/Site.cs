/*
 * Stand-in for the real-estate listings site, which can't be reached from here: a small web server
 * on the address it is given (this machine only), serving list and detail pages made from its own
 * data file, listings.txt (id|title|contact name|phone).
 * Start: mono RealiticaSite.exe http://127.0.0.1:8085/
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace RealiticaSite;

public static class Site
{
    const int PageSize = 3;

    static void Main(string[] args)
    {
        Start(args[0]);
        Console.WriteLine("Listening on " + args[0]);
        Thread.Sleep(Timeout.Infinite);
    }

    public static void Start(string prefix)
    {
        using var data = new StreamReader(typeof(Site).Assembly.GetManifestResourceStream("listings.txt"));
        var listings = data.ReadToEnd().Split(['\n'], StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split('|')).ToArray();
        var listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening) Serve(listener.GetContext(), listings);
        }) { IsBackground = true }.Start();
    }

    /// <summary>
    /// /search?q=&amp;page= lists the listings whose title holds q, PageSize a page; /listing/{id} shows one.
    /// </summary>
    static void Serve(HttpListenerContext context, string[][] listings)
    {
        var query = context.Request.QueryString;
        var path = context.Request.Url.AbsolutePath;
        string body = null;
        if (path == "/search")
        {
            var page = int.Parse(query["page"] ?? "1");
            body = string.Concat(listings.Where(l => l[1].IndexOf(query["q"] ?? "", StringComparison.OrdinalIgnoreCase) >= 0)
                .Skip((page - 1) * PageSize).Take(PageSize)
                .Select(l => $"<a class=\"listing\" href=\"/listing/{l[0]}\">{l[1]}</a>\n"));
        }
        var listing = listings.FirstOrDefault(l => path == "/listing/" + l[0]);
        if (listing != null)
            body = $"<h1>{listing[1]}</h1><p class=\"contact\">{listing[2]}</p>" + (listing[3] == "" ? "" : $"<p class=\"phone\">{listing[3]}</p>");
        var bytes = Encoding.UTF8.GetBytes($"<html><body>{body}</body></html>");
        context.Response.StatusCode = body == null ? 404 : 200;
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
    }
}
