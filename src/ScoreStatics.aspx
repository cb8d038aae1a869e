<%@ Page Language="C#" CodeFile="ScoreStatics.aspx.cs" Inherits="manage_Question_ScoreStatics" %>
<html>
<body>
    <form id="form1" runat="server">
        <h3>成绩统计</h3>
        <table>
            <tr><th>选择</th><th>ID</th><th>课程</th><th>试卷</th><th>开始时间</th><th>操作</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr>
                        <td><input type="checkbox" name="item" value='<%# Eval("id") %>' /></td>
                        <td><%# Eval("id") %></td>
                        <td><%# GetCourse(Eval("CourseID").ToString()) %></td>
                        <td><%# GetPName(Eval("PaperID").ToString()) %></td>
                        <td><%# GetPTime(Eval("PaperID").ToString()) %></td>
                        <td><a href='ScoreStatics.aspx?menu=delete&amp;id=<%# Eval("id") %>'>删除</a></td>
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
            每页 <asp:TextBox ID="txtPage" runat="server" AutoPostBack="true" OnTextChanged="txtPage_TextChanged" /> 条
            转到 <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /> 页
        </p>
    </form>
</body>
</html>
