<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AddBull.aspx.cs" Inherits="manage_Bull_AddBull" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>添加牛</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1><asp:Label ID="lblText" runat="server" Text="添加牛" /></h1>
        <p><a href="BullManage.aspx">牛管理</a></p>
        <table>
            <tr><td>名称</td><td><asp:TextBox ID="NiuName" runat="server" /></td></tr>
            <tr><td>类型</td><td><asp:RadioButtonList ID="NiuType" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="RadioButtonList1_SelectedIndexChanged">
                <asp:ListItem Value="0" Text="普通牛" Selected="True" />
                <asp:ListItem Value="1" Text="战斗牛" />
            </asp:RadioButtonList></td></tr>
            <tr><td>食量</td><td><asp:TextBox ID="Appetite" runat="server" /></td></tr>
            <tr id="s1" runat="server"><td>悟性</td><td><asp:TextBox ID="Savvy" runat="server" /></td></tr>
            <tr id="s2" runat="server"><td>速度</td><td><asp:TextBox ID="Speed" runat="server" /></td></tr>
            <tr id="s3" runat="server"><td>幸运</td><td><asp:TextBox ID="Lucky" runat="server" /></td></tr>
            <tr id="s4" runat="server"><td>攻击</td><td><asp:TextBox ID="Attack" runat="server" /></td></tr>
            <tr id="s5" runat="server"><td>防御</td><td><asp:TextBox ID="Defense" runat="server" /></td></tr>
            <tr id="s6" runat="server"><td>闪避</td><td><asp:TextBox ID="Dodge" runat="server" /></td></tr>
            <tr><td>大图</td><td><asp:TextBox ID="BigImg" runat="server" /></td></tr>
            <tr><td>小图</td><td><asp:TextBox ID="smallimg" runat="server" /></td></tr>
            <tr><td>价格</td><td><asp:TextBox ID="BuyMoney" runat="server" /></td></tr>
            <tr><td></td><td><asp:Button ID="EBtnSubmit" runat="server" Text="保　存" OnClick="EBtnSubmit_Click" /></td></tr>
        </table>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
