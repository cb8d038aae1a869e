/*
 * Checks the guard around the question guide page: the login redirect, wrong and right passwords,
 * the UTF-8 charset, the compressed view state, and the access rule by client address.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

public class GuideTests
{
    [Fact]
    public void GuideIsShownOnlyToTheSignedInAdmin()
    {
        Site site = new Site();
        site.Get("QuestionGuide.aspx");
        // Without the auth cookie the page answers 302, pointing to the login page with ReturnUrl.
        Assert.Equal(HttpStatusCode.Found, site.Response.StatusCode);
        Assert.StartsWith("/Manage/Question/Login.aspx?ReturnUrl=", site.Location);

        Assert.False(site.SignIn("wrong"));
        Assert.Contains("用户名或密码错误", site.Html);

        Assert.True(site.SignIn("admin123"));
        string html = site.Get("QuestionGuide.aspx");
        Assert.Equal(HttpStatusCode.OK, site.Response.StatusCode);
        // Set by global_asax on every request.
        Assert.Equal("utf-8", site.Response.Content.Headers.ContentType.CharSet);
        Assert.Contains("id=\"formGuide\"", html);
        Assert.Contains("href=\"Question_User_Manage.aspx\"", html);
        Assert.Contains("name=\"__VSTATE\"", html);
    }

    [Fact]
    public void ClientOutsideTheAccessRuleGets403()
    {
        using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
        {
            socket.Bind(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 0));
            socket.Connect("127.0.0.1", 8080);
            socket.Send(Encoding.ASCII.GetBytes("GET /Manage/Question/QuestionGuide.aspx HTTP/1.0\r\n\r\n"));
            string status = new StreamReader(new NetworkStream(socket)).ReadLine();
            Assert.Equal("HTTP/1.1 403 Forbidden", status);
        }
    }
}
