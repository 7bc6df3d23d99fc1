<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Drugs.aspx.cs" Inherits="manage_Bull_Drugs" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>药品管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>药品管理</h1>
        <p><a href="AddDrugs.aspx">添加药品</a></p>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
