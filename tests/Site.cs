using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

namespace SiteTests;

/// <summary>Runs start.sh on a free port for the tests, and stops its whole process tree at the end.</summary>
public sealed class Site : IDisposable
{
    readonly Process process;
    public readonly Uri Root;

    public Site()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Root = new Uri($"http://127.0.0.1:{port}/");
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "start.sh"))) dir = dir.Parent!;
        process = Process.Start(new ProcessStartInfo("bash", $"start.sh {port}") { WorkingDirectory = dir.FullName })!;
        using var http = new HttpClient();
        for (var until = DateTime.Now.AddMinutes(3); DateTime.Now < until && !process.HasExited; Thread.Sleep(500))
        {
            try { if (http.GetAsync(new Uri(Root, "Admin/LoginUI.aspx")).Result.IsSuccessStatusCode) return; }
            catch (AggregateException) { }
        }
        Dispose();
        throw new InvalidOperationException("start.sh did not serve the site");
    }

    public void Dispose() => process.Kill(true);
}

[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

/// <summary>One browser session: a cookie jar, GETs, and postbacks that carry back the page's hidden fields.</summary>
public sealed class Browser(Site site)
{
    readonly HttpClient http = new(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = site.Root };
    public string Page = "";

    public string Get(string path) => Page = http.GetStringAsync(path).Result;

    /// <summary>Presses an ImageButton (its name) or a LinkButton (its name, as __EVENTTARGET) on the last page.</summary>
    public string Press(string name, bool image = true)
    {
        var form = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Page, "name=\"(__VIEWSTATE|__EVENTVALIDATION)\" id=\"\\w+\" value=\"([^\"]*)\""))
            form[m.Groups[1].Value] = m.Groups[2].Value;
        if (image) { form[name + ".x"] = "5"; form[name + ".y"] = "5"; }
        else form["__EVENTTARGET"] = name;
        var response = http.PostAsync("Default.aspx", new FormUrlEncodedContent(form)).Result;
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return Page = response.Content.ReadAsStringAsync().Result;
    }
}
