<%@ Page Language="C#" CodeFile="QuestionsView.aspx.cs" Inherits="manage_Question_QuestionsView" %>
<html>
<body>
    <form id="form1" runat="server">
        <h3>查看试题</h3>
        <table>
            <tr><td>标题:</td><td><asp:TextBox ID="txtP_title" runat="server" /></td></tr>
            <tr><td>内容:</td><td><asp:TextBox ID="txtP_Content" runat="server" TextMode="MultiLine" /></td></tr>
            <tr><td>类别:</td><td><asp:TextBox ID="txtC_Class" runat="server" /></td></tr>
            <tr><td>题型:</td><td><asp:Label ID="ddlType" runat="server" /></td></tr>
            <tr><td>难度:</td><td><asp:Label ID="rblDiff" runat="server" /></td></tr>
            <tr><td>答案:</td><td><asp:TextBox ID="txtAn" runat="server" TextMode="MultiLine" /></td></tr>
            <tr><td>知识点:</td><td><asp:TextBox ID="txtKnowledge" runat="server" /></td></tr>
            <tr><td>所属试卷:</td><td><asp:Label ID="lblPaper" runat="server" /></td></tr>
        </table>
        <asp:HiddenField ID="hfId" runat="server" />
        <asp:Button ID="EBtnSubmit" runat="server" Text="修改" OnClick="EBtnSubmit_Click" />
        <asp:Button ID="ABtnSubmit" runat="server" Text="添加" OnClick="ABtnSubmit_Click" />
        <asp:Button ID="BtnBack" runat="server" Text="返回" OnClick="BtnBack_Click" />
    </form>
</body>
</html>
