<%@ Page Language="C#" CodeFile="ExAnswerManage.aspx.cs" Inherits="manage_Question_ExAnswerManage" %>
<html>
<body>
    <form id="form1" runat="server">
        <h3>考试答案管理</h3>
        <table>
            <tr><th>选择</th><th>ID</th><th>学生</th><th>班级</th><th>操作</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><input type="checkbox" name="item" value='<%# Eval("id") %>' /></td>
                        <td><%# Eval("id") %></td>
                        <td><%# Eval("Stuid") %></td>
                        <td><%# GetGroup(Eval("Stuid").ToString()) %></td>
                        <td><a href='ExAnswerManage.aspx?menu=delete&amp;id=<%# Eval("id") %>'>删除</a></td>
                    </tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <asp:Button ID="Button3" runat="server" Text="删除选中" OnClick="Button3_Click" />
        <p>
            共 <asp:Label ID="Allnum" runat="server" /> 条
            <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" />
            <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
            第 <asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页
            每页 <asp:Label ID="Label1" runat="server" /> 条
            转到 <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" /> 页
        </p>
    </form>
</body>
</html>
