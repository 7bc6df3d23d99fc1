<%@ Page Language="C#" AutoEventWireup="true" CodeFile="LandManage.aspx.cs" Inherits="manage_Bull_LandManage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>草地设置</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1><asp:Label ID="lblText" runat="server" /></h1>
        <table>
            <tr><td>第 1 块地</td><td><asp:TextBox ID="No1" runat="server" /></td></tr>
            <tr><td>第 2 块地</td><td><asp:TextBox ID="No2" runat="server" /></td></tr>
            <tr><td>第 3 块地</td><td><asp:TextBox ID="No3" runat="server" /></td></tr>
            <tr><td>第 4 块地</td><td><asp:TextBox ID="No4" runat="server" /></td></tr>
            <tr><td>第 5 块地</td><td><asp:TextBox ID="No5" runat="server" /></td></tr>
            <tr><td>第 6 块地</td><td><asp:TextBox ID="No6" runat="server" /></td></tr>
            <tr><td>第 7 块地</td><td><asp:TextBox ID="No7" runat="server" /></td></tr>
            <tr><td>第 8 块地</td><td><asp:TextBox ID="No8" runat="server" /></td></tr>
            <tr><td>第 9 块地</td><td><asp:TextBox ID="No9" runat="server" /></td></tr>
            <tr><td>第 10 块地</td><td><asp:TextBox ID="No10" runat="server" /></td></tr>
            <tr><td>第 11 块地</td><td><asp:TextBox ID="No11" runat="server" /></td></tr>
            <tr><td>第 12 块地</td><td><asp:TextBox ID="No12" runat="server" /></td></tr>
            <tr><td>第 13 块地</td><td><asp:TextBox ID="No13" runat="server" /></td></tr>
            <tr><td>第 14 块地</td><td><asp:TextBox ID="No14" runat="server" /></td></tr>
            <tr><td>第 15 块地</td><td><asp:TextBox ID="No15" runat="server" /></td></tr>
            <tr><td>第 16 块地</td><td><asp:TextBox ID="No16" runat="server" /></td></tr>
            <tr><td>第 17 块地</td><td><asp:TextBox ID="No17" runat="server" /></td></tr>
            <tr><td>第 18 块地</td><td><asp:TextBox ID="No18" runat="server" /></td></tr>
            <tr><td></td><td><asp:Button ID="EBtnSubmit" runat="server" Text="保　存" OnClick="EBtnSubmit_Click" /></td></tr>
        </table>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
