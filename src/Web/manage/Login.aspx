<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Login.aspx.cs" Inherits="manage_Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>后台登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>后台登录</h1>
        <p>用户名：<asp:TextBox ID="UserName" runat="server" /></p>
        <p>密　码：<asp:TextBox ID="Password" runat="server" TextMode="Password" /></p>
        <p><asp:Button ID="BtnLogin" runat="server" Text="登 录" OnClick="BtnLogin_Click" /></p>
        <p><asp:Label ID="lblMessage" runat="server" /></p>
    </form>
</body>
</html>
