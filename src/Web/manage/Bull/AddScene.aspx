<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AddScene.aspx.cs" Inherits="manage_Bull_AddScene" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>添加场景</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>添加场景</h1>
        <p><a href="SceneManage.aspx">场景管理</a></p>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
