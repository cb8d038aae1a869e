/*
 * Get and Post go through Read, which stores the response and body; Post takes its hidden fields
 * from that stored body, so a page must be fetched first. SignIn posts the admin login form and
 * counts a 302 as success. Sql opens the SQLite file under the site folder, found relative to the
 * test binaries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A browser on the running site: keeps cookies, and posts a form back with the hidden fields of
/// the page last shown. Sql reaches the site's database.
/// </summary>
public class Site
{
    public const string Root = "http://127.0.0.1:8080/Manage/Question/";
    private static readonly string SiteDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../site/");
    /// <summary>
    /// Redirects stay unfollowed so tests can check 302s and Location; the cookie container keeps
    /// the login cookie between calls.
    /// </summary>
    private readonly HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Root) };
    public HttpResponseMessage Response;
    public string Html;

    public static Site SignedIn()
    {
        Site site = new Site();
        Assert.True(site.SignIn("admin123"));
        return site;
    }

    public bool SignIn(string password)
    {
        Get("Login.aspx");
        Post("Login.aspx", "txtName", "admin", "txtPassword", password, "BtnLogin", "登录");
        return Response.StatusCode == HttpStatusCode.Found;
    }

    public string Location
    {
        get { return Response.Headers.Location == null ? null : Response.Headers.Location.ToString(); }
    }

    public string Get(string url)
    {
        return Read(client.GetAsync(url).Result);
    }

    /// <summary>
    /// Posts the last page's hidden fields with the given name, value pairs.
    /// </summary>
    public string Post(string url, params string[] fields)
    {
        List<KeyValuePair<string, string>> form = new List<KeyValuePair<string, string>>();
        // Matches only hidden inputs whose name comes before value; values are HTML-decoded
        // because the page encodes them in attributes.
        foreach (Match m in Regex.Matches(Html, "<input type=\"hidden\"[^>]*?name=\"([^\"]*)\"[^>]*?value=\"([^\"]*)\""))
        {
            form.Add(new KeyValuePair<string, string>(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value)));
        }
        // Fields come as name, value pairs and go after the hidden fields; a name given twice is
        // sent twice.
        for (int i = 0; i < fields.Length; i += 2)
        {
            form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
        }
        return Read(client.PostAsync(url, new FormUrlEncodedContent(form)).Result);
    }

    private string Read(HttpResponseMessage response)
    {
        Response = response;
        return Html = response.Content.ReadAsStringAsync().Result;
    }

    public static DataTable Sql(string sql)
    {
        DbConnection conn = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateConnection();
        conn.ConnectionString = "Data Source=" + SiteDir + "App_Data/Exam.db";
        using (conn)
        {
            conn.Open();
            DbCommand cmd = conn.CreateCommand();
            // Prepends schema.sql, as SqlHelper does on first use, so the tables exist even before
            // the site has run.
            cmd.CommandText = File.ReadAllText(SiteDir + "App_Data/schema.sql") + sql;
            DataTable table = new DataTable();
            table.Load(cmd.ExecuteReader());
            return table;
        }
    }

    public static long Count(string table)
    {
        // SQLite returns COUNT(*) as a 64-bit integer, hence long.
        return (long)Sql("SELECT COUNT(*) FROM " + table).Rows[0][0];
    }
}
