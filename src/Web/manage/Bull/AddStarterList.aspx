<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AddStarterList.aspx.cs" Inherits="manage_Bull_AddStarterList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>添加新手礼包</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>添加新手礼包</h1>
        <p><a href="Starter.aspx">新手礼包</a></p>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
