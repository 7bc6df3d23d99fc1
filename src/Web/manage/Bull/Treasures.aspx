<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Treasures.aspx.cs" Inherits="manage_Bull_Treasures" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>宝贝管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>宝贝管理</h1>
        <p><a href="AddTreasures.aspx">添加宝贝</a> | <a href="Scanlist.aspx">宝贝列表</a></p>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
