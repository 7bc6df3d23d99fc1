<%@ Page Language="C#" AutoEventWireup="true" CodeFile="GrasslandManage.aspx.cs" Inherits="manage_Bull_GrasslandManage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>牧场管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>牧场管理</h1>
        <table border="1">
            <tr><th>会员ID</th><th>等级</th><th>经验</th><th>金钱</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("UserID") %></td><td><%# GetUserLevel(Eval("UserID").ToString()) %></td><td><%# GetUserExperience(Eval("UserID").ToString()) %></td><td><%# GetUserMoney(Eval("UserID").ToString()) %></td></tr>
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
