<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AddGrass.aspx.cs" Inherits="manage_Bull_AddGrass" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>添加草</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1><asp:Label ID="lblText" runat="server" Text="添加草信息" /></h1>
        <p><a href="GrassManage.aspx">草管理</a></p>
        <table>
            <tr><td>名称</td><td><asp:TextBox ID="GrassName" runat="server" /></td></tr>
            <tr><td>买价</td><td><asp:TextBox ID="Buy" runat="server" /></td></tr>
            <tr><td>果实数</td><td><asp:TextBox ID="Fruit" runat="server" /></td></tr>
            <tr><td>卖价</td><td><asp:TextBox ID="Ask" runat="server" /></td></tr>
            <tr><td>收获次数</td><td><asp:TextBox ID="Harvest" runat="server" /></td></tr>
            <tr><td>经验</td><td><asp:TextBox ID="Experience" runat="server" /></td></tr>
            <tr><td>牧场经验</td><td><asp:TextBox ID="HouseExperience" runat="server" /></td></tr>
            <tr><td>等级</td><td><asp:TextBox ID="Rank" runat="server" /></td></tr>
            <tr><td>大图</td><td><asp:TextBox ID="GrassBigImg" runat="server" /></td></tr>
            <tr><td>小图</td><td><asp:TextBox ID="GrassImg" runat="server" /></td></tr>
            <tr><td>说明</td><td><asp:TextBox ID="GrassInfo" runat="server" /></td></tr>
            <tr><td>属性</td><td><asp:TextBox ID="shu" runat="server" /></td></tr>
            <tr><td>季数</td><td><asp:DropDownList ID="Season" runat="server">
                <asp:ListItem Value="1" Text="1 季" />
                <asp:ListItem Value="2" Text="2 季" />
                <asp:ListItem Value="3" Text="3 季" />
                <asp:ListItem Value="4" Text="4 季" />
            </asp:DropDownList></td></tr>
            <tr><td>发芽时间</td><td><asp:TextBox ID="sprout" runat="server" /></td></tr>
            <tr><td>长叶时间</td><td><asp:TextBox ID="leaf" runat="server" /></td></tr>
            <tr><td>成熟时间</td><td><asp:TextBox ID="txt_mature" runat="server" /></td></tr>
            <tr><td></td><td><asp:Button ID="EBtnSubmit" runat="server" Text="保　存" OnClick="EBtnSubmit_Click" /></td></tr>
        </table>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
