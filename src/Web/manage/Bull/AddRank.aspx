<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AddRank.aspx.cs" Inherits="manage_Bull_AddRank" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>添加等级</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1><asp:Label ID="lblText" runat="server" /></h1>
        <p><a href="RankMange.aspx">等级管理</a></p>
        <table>
            <tr><td>等级名称</td><td><asp:TextBox ID="LevelName" runat="server" /></td></tr>
            <tr><td>等级</td><td><asp:TextBox ID="Levelnum" runat="server" /></td></tr>
            <tr><td>所需经验</td><td><asp:TextBox ID="ExpNum" runat="server" /></td></tr>
            <tr><td></td><td><asp:Button ID="EBtnSubmit" runat="server" Text="保　存" OnClick="EBtnSubmit_Click" /></td></tr>
            <tr><td colspan="2">批量生成等级</td></tr>
            <tr><td>起始等级</td><td><asp:TextBox ID="startnum" runat="server" /></td></tr>
            <tr><td>结束等级</td><td><asp:TextBox ID="endnum" runat="server" /></td></tr>
            <tr><td>经验基数</td><td><asp:TextBox ID="num" runat="server" /></td></tr>
            <tr><td></td><td><asp:Button ID="Button2" runat="server" Text="批量生成" OnClick="Button2_Click" /></td></tr>
        </table>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
