<%@ Page Language="C#" AutoEventWireup="true" Src="Scanlist.aspx.cs" Inherits="manage_Bull_Scanlist" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>宝贝列表</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>宝贝列表</h1>
        <table>
            <tr><th><asp:CheckBox ID="Checkall" runat="server" Text="全选" /></th><th>名称</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr><td><input type="checkbox" name="Item" value='<%# Eval("ID") %>' /></td><td><%# Eval("Name") %></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <p>
            共 <asp:Label ID="Allnum" runat="server" /> 条
            <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" />
            <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
            第 <asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页，
            每页 <asp:Label ID="pagess" runat="server" /> 条
            <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />
        </p>
        <p><asp:Button ID="BatchDel" runat="server" Text="批量删除" /></p>
        <p><a href="Treasures.aspx">宝贝管理</a> | <a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
