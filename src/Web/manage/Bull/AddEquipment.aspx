<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AddEquipment.aspx.cs" Inherits="manage_Bull_AddEquipment" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>添加装备</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1><asp:Label ID="lblText" runat="server" /></h1>
        <p><a href="Equipment.aspx">装备管理</a></p>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
