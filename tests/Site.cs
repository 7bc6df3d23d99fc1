/*
 * Starts one copy of the web site for the whole test run and gives tests a cookie-keeping client
 * for its Web Forms pages. Site copies src/Web, without its .db files, to a new temporary folder
 * and sets the AccessRule to 127.0.0.1. It then launches run.sh on two free ports and waits until
 * the sign-in page answers; Sql reads and writes the site's SQLite file directly. Browser follows
 * 302 redirects itself and rebuilds each form post from the page HTML, which Page also reads with
 * regular expressions.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Bull.Tests;

/// <summary>
/// A copy of src/Web served by run.sh on free ports for the whole test run.
/// Its AccessRule lets in 127.0.0.1 only, so a client from 127.0.0.2 is refused.
/// </summary>
public sealed class Site : IDisposable
{
    public string Folder { get; }
    public Uri BaseUri { get; }
    readonly Process process;
    readonly StringBuilder log = new();

    public Site()
    {
        var root = FindRoot();
        Folder = Path.Combine(Path.GetTempPath(), "bull-site-" + Guid.NewGuid().ToString("N"));
        foreach (var file in Directory.GetFiles(Path.Combine(root, "src", "Web"), "*", SearchOption.AllDirectories))
        {
            var relative = Path.GetRelativePath(Path.Combine(root, "src", "Web"), file);
            // Database files are not copied, so the site starts from a new Bull.db.
            if (relative.EndsWith(".db")) continue;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Folder, relative))!);
            File.Copy(file, Path.Combine(Folder, relative));
        }
        var config = Path.Combine(Folder, "web.config");
        // Only an AccessRule whose value is exactly empty is rewritten, and any other value is
        // left as it is.
        File.WriteAllText(config, File.ReadAllText(config).Replace("key=\"AccessRule\" value=\"\"", "key=\"AccessRule\" value=\"127.0.0.1\""));

        int port = FreePort(), fastcgiPort = FreePort();
        BaseUri = new Uri($"http://127.0.0.1:{port}/manage/Bull/");
        var start = new ProcessStartInfo("bash", Path.Combine(root, "run.sh")) { RedirectStandardOutput = true, RedirectStandardError = true };
        start.Environment["PORT"] = port.ToString();
        start.Environment["FASTCGI_PORT"] = fastcgiPort.ToString();
        start.Environment["SITE"] = Folder;
        process = Process.Start(start)!;
        // Output and error lines arrive on other threads, so appends to log are locked. The log
        // goes into the exception if start-up fails.
        process.OutputDataReceived += (_, e) => { lock (log) log.AppendLine(e.Data); };
        process.ErrorDataReceived += (_, e) => { lock (log) log.AppendLine(e.Data); };
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();

        using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
        var deadline = DateTime.UtcNow.AddMinutes(3);
        while (true)
        {
            try
            {
                // .Result wraps a refused connection or a timeout in AggregateException, which is
                // ignored while the server is still coming up.
                if (client.GetAsync(new Uri(BaseUri, "../Login.aspx")).Result.StatusCode == HttpStatusCode.OK) break;
            }
            catch (AggregateException) { }
            // Gives up after three minutes or as soon as run.sh exits, whichever comes first.
            if (DateTime.UtcNow > deadline || process.HasExited)
            {
                // A constructor that throws leaves no fixture for xUnit to dispose, so the process
                // and folder are cleaned up here.
                Dispose();
                throw new InvalidOperationException("the site did not start:\n" + log);
            }
            Thread.Sleep(500);
        }
        Browser.SignedIn(this).Get("SceneManage.aspx"); // the site makes its database at first use
    }

    /// <summary>Runs SQL on the site's database with the sqlite3 command.</summary>
    public string Sql(string sql)
    {
        // sqlite3 prints each row on its own line with columns joined by "|", which is the format
        // the tests compare against. Trim drops the final newline, and an empty result gives "".
        var start = new ProcessStartInfo("sqlite3", new[] { Path.Combine(Folder, "App_Data", "Bull.db"), sql }) { RedirectStandardOutput = true };
        using var sqlite = Process.Start(start)!;
        // Reading all output before WaitForExit keeps a full output pipe from stalling sqlite3.
        var output = sqlite.StandardOutput.ReadToEnd();
        sqlite.WaitForExit();
        Assert.Equal(0, sqlite.ExitCode);
        return output.Trim();
    }

    public void Dispose()
    {
        // Sends signal 15 (SIGTERM) so run.sh can stop its servers, then kills the whole process
        // tree if it has not exited within ten seconds.
        if (!process.HasExited)
        {
            kill(process.Id, 15);
            if (!process.WaitForExit(10000)) process.Kill(true);
        }
        Directory.Delete(Folder, true);
    }

    [DllImport("libc")]
    static extern int kill(int pid, int signal);

    static int FreePort()
    {
        // Port 0 lets the OS choose a free port, which is read back and released for the site to
        // use.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    static string FindRoot()
    {
        // Walks up from the test binaries to the first folder that holds run.sh.
        var dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "run.sh"))) dir = Path.GetDirectoryName(dir)!;
        return dir;
    }
}

/// <summary>
/// Every class marked [Collection("site")] gets this one Site instance. xUnit runs the tests of a
/// collection one at a time, so they never use the database at once.
/// </summary>
[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

/// <summary>A page as the browser got it.</summary>
public record Page(HttpStatusCode Status, Uri Url, string Html)
{
    /// <summary>The value of the input with this name, the selected option of a select, or null.</summary>
    public string? Field(string name) => Browser.FormFields(Html).TryGetValue(name, out var value) ? value : null;

    /// <summary>The inner text of the element with this id.</summary>
    public string Text(string id) => WebUtility.HtmlDecode(Regex.Match(Html, $"id=\"{id}\"[^>]*>([^<]*)<").Groups[1].Value);
}

/// <summary>A browser with its own cookies that posts Web Forms back as a browser does.</summary>
public class Browser
{
    readonly Site site;
    readonly HttpClient client;

    /// <summary>
    /// Every connection uses fromAddress as its local address, so the site sees that client IP.
    /// AllowAutoRedirect is off so that Send can follow redirects and keep the final URL.
    /// </summary>
    public Browser(Site site, string fromAddress = "127.0.0.1")
    {
        this.site = site;
        var handler = new SocketsHttpHandler
        {
            CookieContainer = new CookieContainer(),
            AllowAutoRedirect = false,
            ConnectCallback = async (context, token) =>
            {
                var socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
                socket.Bind(new IPEndPoint(IPAddress.Parse(fromAddress), 0));
                await socket.ConnectAsync(context.DnsEndPoint, token);
                return new NetworkStream(socket, true);
            },
        };
        client = new HttpClient(handler) { Timeout = TimeSpan.FromMinutes(2) };
    }

    public static Browser SignedIn(Site site)
    {
        // Login.aspx sits one level above BaseUri, at /manage/Login.aspx. The sign-in must land on
        // Default.aspx, which leaves the cookie in this browser's container.
        var browser = new Browser(site);
        var login = browser.Get("../Login.aspx");
        var home = browser.Submit(login, "BtnLogin", new() { ["UserName"] = "admin", ["Password"] = "bull2026" });
        Assert.EndsWith("/manage/Bull/Default.aspx", home.Url.AbsolutePath);
        return browser;
    }

    public Page Get(string url) => Send(new HttpRequestMessage(HttpMethod.Get, new Uri(site.BaseUri, url)));

    /// <summary>
    /// Posts the page's form back with its current fields, the changed ones and the button that was pressed
    /// (or, with no button, the control that raised an AutoPostBack).
    /// </summary>
    public Page Submit(Page page, string? button, Dictionary<string, string> changes, string eventTarget = "")
    {
        // Starts from what the page itself would post, hidden Web Forms fields included, so view
        // state travels back and unchanged inputs keep their values.
        var fields = FormFields(page.Html);
        foreach (var (name, value) in changes) fields[name] = value;
        fields["__EVENTTARGET"] = eventTarget;
        fields["__EVENTARGUMENT"] = "";
        // A button counts as pressed when its name is in the posted data.
        if (button != null) fields[button] = "x";
        // The form action is HTML-decoded and resolved against the page URL, so edit pages post
        // back with their query string.
        var action = WebUtility.HtmlDecode(Regex.Match(page.Html, "<form [^>]*action=\"([^\"]*)\"").Groups[1].Value);
        // Selects without options have a null value and are left out.
        var content = new FormUrlEncodedContent(fields.Where(f => f.Value != null).Select(f => new KeyValuePair<string, string>(f.Key, f.Value!)));
        return Send(new HttpRequestMessage(HttpMethod.Post, new Uri(page.Url, action)) { Content = content });
    }

    Page Send(HttpRequestMessage request)
    {
        while (true)
        {
            var response = client.Send(request);
            var html = response.Content.ReadAsStringAsync().Result;
            // Only 302 is followed, and each hop becomes a GET. The returned Page keeps the last
            // URL requested.
            if (response.StatusCode != HttpStatusCode.Found) return new Page(response.StatusCode, request.RequestUri!, html);
            request = new HttpRequestMessage(HttpMethod.Get, new Uri(request.RequestUri!, response.Headers.Location!));
        }
    }

    /// <summary>The fields a browser would post: inputs (checked ones only for boxes), selects and textareas; no buttons.</summary>
    public static Dictionary<string, string?> FormFields(string html)
    {
        var fields = new Dictionary<string, string?>();
        foreach (Match input in Regex.Matches(html, "<input [^>]*>"))
        {
            // Reads one double-quoted attribute of this input. A missing attribute gives "", so an
            // input without a type is handled as text.
            string Attribute(string name) => WebUtility.HtmlDecode(Regex.Match(input.Value, $" {name}=\"([^\"]*)\"").Groups[1].Value);
            var type = Attribute("type");
            // Skips buttons, unticked checkboxes and radios, and inputs without a name.
            if (type is "submit" or "button" || (type is "checkbox" or "radio" && !input.Value.Contains("checked=")) || Attribute("name") == "") continue;
            // Ticked checkboxes that share a name are joined by commas; for example, boxes with
            // values 5 and 6 give "5,6". Any other repeated name keeps its last value.
            fields[Attribute("name")] = type is "checkbox" && fields.TryGetValue(Attribute("name"), out var before) ? before + "," + Attribute("value") : Attribute("value");
        }
        foreach (Match select in Regex.Matches(html, "<select [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            var options = Regex.Matches(select.Groups[2].Value, "<option([^>]*)value=\"([^\"]*)\"");
            // Takes the option marked selected, or else the first option. The word "selected" is
            // looked for only in the text before value=.
            var chosen = options.FirstOrDefault(o => o.Groups[1].Value.Contains("selected")) ?? options.FirstOrDefault();
            fields[select.Groups[1].Value] = chosen == null ? null : WebUtility.HtmlDecode(chosen.Groups[2].Value);
        }
        foreach (Match area in Regex.Matches(html, "<textarea [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            fields[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value);
        return fields;
    }
}
