using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;

namespace ulbempworkplan.Tests;

// Drives the started site as a browser does: GET, then POST back with the page's hidden form fields.
public class Browser
{
    readonly CookieContainer cookies = new CookieContainer();
    readonly HttpClient http, noRedirect;
    public HttpResponseMessage Response;
    public string Page = "";

    public Browser()
    {
        var site = new Uri("http://127.0.0.1:8080/CodeBehind/");
        http = new HttpClient(new HttpClientHandler { CookieContainer = cookies }) { BaseAddress = site };
        noRedirect = new HttpClient(new HttpClientHandler { CookieContainer = cookies, AllowAutoRedirect = false }) { BaseAddress = site };
    }

    public string Url => Response.RequestMessage.RequestUri.AbsolutePath;

    public async Task<string> Get(string page)
    {
        Response = await http.GetAsync(page);
        return Page = await Response.Content.ReadAsStringAsync();
    }

    public async Task<string> RedirectOf(string page)
    {
        var response = await noRedirect.GetAsync(page);
        return response.Headers.Location?.ToString();
    }

    public async Task<string> Post(params (string Name, string Value)[] fields)
    {
        var form = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(Page, "<input[^>]*type=\"hidden\"[^>]*>"))
            form[Attribute(input.Value, "name")] = WebUtility.HtmlDecode(Attribute(input.Value, "value"));
        foreach (var (name, value) in fields) form[name] = value;
        Response = await http.PostAsync(Url.Substring(Url.LastIndexOf('/') + 1), new FormUrlEncodedContent(form));
        return Page = await Response.Content.ReadAsStringAsync();
    }

    public async Task SignIn(string login, string password)
    {
        await Get("login.aspx");
        await Post(("txtLoginName", login), ("txtPassword", password), ("btnLogin", "Login"));
    }

    static string Attribute(string tag, string name) => Regex.Match(tag, " " + name + "=\"([^\"]*)\"").Groups[1].Value;

    public static void Sql(string sql)
    {
        var psql = Process.Start(new ProcessStartInfo("psql", new[] { "-q", "-v", "ON_ERROR_STOP=1",
            "postgresql://ulbempworkplan:ulbempworkplan@localhost/ulbempworkplan", "-c", sql }));
        psql.WaitForExit();
        if (psql.ExitCode != 0) throw new Exception("psql failed: " + sql);
    }
}
