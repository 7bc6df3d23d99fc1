<%@ Page Language="C#" AutoEventWireup="true" CodeFile="PetsManage.aspx.cs" Inherits="manage_Bull_PetsManage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>宠物设置</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>宠物设置</h1>
        <table>
            <tr><th>宠物</th><th>dog</th><th>s</th><th>g</th></tr>
            <tr><td>狗 1</td><td><asp:TextBox ID="dog1" runat="server" Columns="4" /></td><td><asp:TextBox ID="dog1s" runat="server" Columns="4" /></td><td><asp:TextBox ID="dog1g" runat="server" Columns="4" /></td></tr>
            <tr><td>狗 2</td><td><asp:TextBox ID="dog2" runat="server" Columns="4" /></td><td><asp:TextBox ID="dog2s" runat="server" Columns="4" /></td><td><asp:TextBox ID="dog2g" runat="server" Columns="4" /></td></tr>
            <tr><td>狗 3</td><td><asp:TextBox ID="dog3" runat="server" Columns="4" /></td><td><asp:TextBox ID="dog3s" runat="server" Columns="4" /></td><td><asp:TextBox ID="dog3g" runat="server" Columns="4" /></td></tr>
            <tr><td>狗 4</td><td><asp:TextBox ID="dog4" runat="server" Columns="4" /></td><td><asp:TextBox ID="dog4s" runat="server" Columns="4" /></td><td><asp:TextBox ID="dog4g" runat="server" Columns="4" /></td></tr>
            <tr><td>狗 5</td><td><asp:TextBox ID="dog5" runat="server" Columns="4" /></td><td><asp:TextBox ID="dog5s" runat="server" Columns="4" /></td><td><asp:TextBox ID="dog5g" runat="server" Columns="4" /></td></tr>
            <tr><td></td><td colspan="3"><asp:Button ID="EBtnSubmit" runat="server" Text="保　存" OnClick="EBtnSubmit_Click" /></td></tr>
        </table>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
