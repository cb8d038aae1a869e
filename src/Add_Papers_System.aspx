<%@ Page Language="C#" CodeFile="Add_Papers_System.aspx.cs" Inherits="manage_Question_Add_Papers_System" %>
<html>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="Label1" runat="server" /></h3>
        <table>
            <tr><th colspan="2"><asp:Label ID="Label2" runat="server" /></th></tr>
            <tr><td>试卷名称:</td><td><asp:TextBox ID="txtPaperName" runat="server" /></td></tr>
            <tr><td>所属类别:</td><td><asp:DropDownList ID="ddlC_ClassId" runat="server" /></td></tr>
        </table>
        <asp:HiddenField ID="hfC_Id" runat="server" />
        <asp:Button ID="EBtnSubmit" runat="server" Text="保存" OnClick="EBtnSubmit_Click" />
        <asp:Button ID="BtnBack" runat="server" Text="返回" OnClick="BtnBack_Click" />
    </form>
</body>
</html>
