<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AddDrugs.aspx.cs" Inherits="manage_Bull_AddDrugs" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>添加药品</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1><asp:Label ID="lblText" runat="server" /></h1>
        <p><a href="Drugs.aspx">药品管理</a></p>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
