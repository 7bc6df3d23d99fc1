<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Starter.aspx.cs" Inherits="manage_Bull_Starter" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>新手礼包</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>新手礼包</h1>
        <p><a href="AddStarterList.aspx">添加新手礼包</a> | <a href="AddStarter.aspx">新手草种设置</a></p>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
