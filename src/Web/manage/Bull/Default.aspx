<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="manage_Bull_Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>牧场后台管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>牧场后台管理</h1>
        <ul>
            <li><a href="BullManage.aspx">牛管理</a></li>
            <li><a href="RankMange.aspx">等级管理</a></li>
            <li><a href="GrassManage.aspx">草管理</a></li>
            <li><a href="FertilizerManage.aspx">肥料管理</a></li>
            <li><a href="SceneManage.aspx">场景管理</a></li>
            <li><a href="GrasslandManage.aspx">牧场管理</a></li>
            <li><a href="GrassConfig.aspx">天气设置</a></li>
            <li><a href="LandManage.aspx">草地设置</a></li>
            <li><a href="PetsManage.aspx">宠物设置</a></li>
            <li><a href="AddStarter.aspx">新手草种设置</a></li>
            <li><a href="Starter.aspx">新手礼包</a></li>
            <li><a href="Drugs.aspx">药品管理</a></li>
            <li><a href="Equipment.aspx">装备管理</a></li>
            <li><a href="Treasures.aspx">宝贝管理</a></li>
        </ul>
    </form>
</body>
</html>
