<%@ Page Language="C#" Inherits="ASP.manage_Question_Question_User_Manage" %>
<html>
<body>
    <form id="form1" runat="server">
        <h3>用户试题管理</h3>
        <asp:Label ID="lblPaper" runat="server" />
        <div id="nocontent" runat="server">暂无试题</div>
        <asp:GridView ID="gvCard" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvCard_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="选择">
                    <ItemTemplate>
                        <asp:CheckBox ID="chkSel" runat="server" />
                        <asp:HiddenField ID="hfId" runat="server" Value='<%# Eval("p_id") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="标题">
                    <ItemTemplate><asp:HyperLink ID="lbTitle" runat="server" Text='<%# Eval("p_title") %>' /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="类别">
                    <ItemTemplate><asp:Label ID="lblClass" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="题型">
                    <ItemTemplate><asp:Label ID="lblType" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="难度">
                    <ItemTemplate><asp:Label ID="lblDiff" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="知识点">
                    <ItemTemplate><asp:Label ID="lblKnow" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate><a href='Question_User_Manage.aspx?menu=del&amp;p_Id=<%# Eval("p_id") %>'>删除</a></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:CheckBox ID="CheckSelectAll" runat="server" Text="全选" AutoPostBack="true" OnCheckedChanged="CheckSelectAll_CheckedChanged" />
        <asp:Button ID="BtnAdd" runat="server" Text="添加为系统试题" OnClick="BtnAdd_Click" />
        <p>
            共 <asp:Label ID="Allnum" runat="server" /> 条
            <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" />
            <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
            第 <asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页
            每页 <asp:TextBox ID="txtPage" runat="server" AutoPostBack="true" OnTextChanged="txtPage_TextChanged" /> 条
            <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtPage" Type="Integer" MinimumValue="1" MaximumValue="1000" ErrorMessage="每页条数为1-1000" />
            转到 <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /> 页
        </p>
    </form>
</body>
</html>
