<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Equipment.aspx.cs" Inherits="manage_Bull_Equipment" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>装备管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>装备管理</h1>
        <p><a href="AddEquipment.aspx">添加装备</a></p>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
