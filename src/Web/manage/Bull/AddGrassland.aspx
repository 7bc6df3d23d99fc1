<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AddGrassland.aspx.cs" Inherits="manage_Bull_AddGrassland" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>添加牧场</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>添加牧场</h1>
        <p><a href="GrasslandManage.aspx">牧场管理</a></p>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
