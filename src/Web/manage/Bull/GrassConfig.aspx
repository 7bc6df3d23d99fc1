<%@ Page Language="C#" AutoEventWireup="true" CodeFile="GrassConfig.aspx.cs" Inherits="manage_Bull_GrassConfig" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>天气设置</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>天气设置</h1>
        <table>
            <tr><td>晴天</td><td><asp:TextBox ID="sun1" runat="server" Columns="4" /> <asp:TextBox ID="sun2" runat="server" Columns="4" /> <asp:TextBox ID="sun3" runat="server" Columns="4" /> <asp:TextBox ID="sun4" runat="server" Columns="4" /></td></tr>
            <tr><td>多云</td><td><asp:TextBox ID="Cloudy1" runat="server" Columns="4" /> <asp:TextBox ID="Cloudy2" runat="server" Columns="4" /> <asp:TextBox ID="Cloudy3" runat="server" Columns="4" /> <asp:TextBox ID="Cloudy4" runat="server" Columns="4" /> <asp:TextBox ID="Cloudy5" runat="server" Columns="4" /> <asp:TextBox ID="Cloudy6" runat="server" Columns="4" /> <asp:TextBox ID="Cloudy7" runat="server" Columns="4" /></td></tr>
            <tr><td>雨天</td><td><asp:TextBox ID="Rain1" runat="server" Columns="4" /> <asp:TextBox ID="Rain2" runat="server" Columns="4" /> <asp:TextBox ID="Rain3" runat="server" Columns="4" /> <asp:TextBox ID="Rain4" runat="server" Columns="4" /> <asp:TextBox ID="Rain5" runat="server" Columns="4" /></td></tr>
            <tr><td>草</td><td><asp:TextBox ID="Grass1" runat="server" Columns="4" /> <asp:TextBox ID="Grass2" runat="server" Columns="4" /> <asp:TextBox ID="Grass3" runat="server" Columns="4" /> <asp:TextBox ID="Grass4" runat="server" Columns="4" /></td></tr>
            <tr><td>牛</td><td><asp:TextBox ID="Bull1" runat="server" Columns="4" /> <asp:TextBox ID="Bull2" runat="server" Columns="4" /> <asp:TextBox ID="Bull3" runat="server" Columns="4" /> <asp:TextBox ID="Bull4" runat="server" Columns="4" /> <asp:TextBox ID="Bull5" runat="server" Columns="4" /> <asp:TextBox ID="Bull6" runat="server" Columns="4" /></td></tr>
            <tr><td>宝贝</td><td><asp:TextBox ID="Treasure1" runat="server" Columns="4" /> <asp:TextBox ID="Treasure2" runat="server" Columns="4" /> <asp:TextBox ID="Treasure3" runat="server" Columns="4" /></td></tr>
            <tr><td></td><td><asp:Button ID="EBtnSubmit" runat="server" Text="保　存" OnClick="EBtnSubmit_Click" /></td></tr>
        </table>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
