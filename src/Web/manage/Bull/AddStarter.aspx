<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AddStarter.aspx.cs" Inherits="manage_Bull_AddStarter" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>新手草种设置</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>新手草种设置</h1>
        <table>
            <tr><th>草</th><th>数量</th></tr>
            <tr><td><asp:DropDownList ID="DropDownList1" runat="server" /></td><td><asp:TextBox ID="TextBox1" runat="server" /></td></tr>
            <tr><td><asp:DropDownList ID="DropDownList2" runat="server" /></td><td><asp:TextBox ID="TextBox2" runat="server" /></td></tr>
            <tr><td><asp:DropDownList ID="DropDownList3" runat="server" /></td><td><asp:TextBox ID="TextBox3" runat="server" /></td></tr>
            <tr><td><asp:DropDownList ID="DropDownList4" runat="server" /></td><td><asp:TextBox ID="TextBox4" runat="server" /></td></tr>
            <tr><td><asp:DropDownList ID="DropDownList5" runat="server" /></td><td><asp:TextBox ID="TextBox5" runat="server" /></td></tr>
            <tr><td><asp:DropDownList ID="DropDownList6" runat="server" /></td><td><asp:TextBox ID="TextBox6" runat="server" /></td></tr>
            <tr><td><asp:DropDownList ID="DropDownList7" runat="server" /></td><td><asp:TextBox ID="TextBox7" runat="server" /></td></tr>
            <tr><td><asp:DropDownList ID="DropDownList8" runat="server" /></td><td><asp:TextBox ID="TextBox8" runat="server" /></td></tr>
        </table>
        <p><a href="Starter.aspx">新手礼包</a></p>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
