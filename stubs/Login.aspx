<%-- Stand-in for the larger site's admin sign-in: checks the Web.config credentials. --%>
<%@ Page Language="C#" %>
<script runat="server">
    protected void BtnLogin_Click(object sender, EventArgs e)
    {
        if (FormsAuthentication.Authenticate(txtName.Text, txtPassword.Text))
        {
            FormsAuthentication.RedirectFromLoginPage(txtName.Text, false);
        }
        else
        {
            lblMessage.Text = "用户名或密码错误!";
        }
    }
</script>
<html>
<body>
    <form id="formLogin" runat="server">
        用户名: <asp:TextBox ID="txtName" runat="server" />
        密码: <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
        <asp:Button ID="BtnLogin" runat="server" Text="登录" OnClick="BtnLogin_Click" />
        <asp:Label ID="lblMessage" runat="server" />
    </form>
</body>
</html>
