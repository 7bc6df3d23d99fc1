<%@ Page Language="C#" AutoEventWireup="true" CodeFile="SceneManage.aspx.cs" Inherits="manage_Bull_SceneManage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>场景管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>场景管理</h1>
        <table border="1">
            <tr><th>ID</th><th>场景名称</th><th>场景图片</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("ID") %></td><td><%# Eval("SceneName") %></td><td><%# Eval("SceneImg") %></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <p>
            共 <asp:Label ID="Allnum" runat="server" /> 条
            <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" />
            <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
            第 <asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页，
            每页 <asp:Label ID="pagess" runat="server" /> 条，转到
            <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" /> 页
        </p>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
