<%@ Page Language="C#" AutoEventWireup="true" Src="AddFertilizer.aspx.cs" Inherits="manage_Bull_AddFertilizer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>添加肥料</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1><asp:Label ID="lblText" runat="server" /></h1>
        <p><a href="FertilizerManage.aspx">肥料管理</a></p>
        <table>
            <tr><td>名称</td><td><asp:TextBox ID="FertilizerName" runat="server" /></td></tr>
            <tr><td>价格</td><td><asp:TextBox ID="Price" runat="server" /></td></tr>
            <tr><td>减少时间</td><td><asp:TextBox ID="Reduction" runat="server" /></td></tr>
            <tr><td>小图</td><td><asp:TextBox ID="SmallImg" runat="server" /></td></tr>
            <tr><td>动画</td><td><asp:TextBox ID="ShowSwf" runat="server" /></td></tr>
            <tr><td></td><td>
                <asp:Button ID="EBtnSubmit" runat="server" Text="保　存" OnClick="EBtnSubmit_Click" />
                <asp:Button ID="Button1" runat="server" Text="返　回" OnClientClick="location.href='FertilizerManage.aspx';return false;" />
            </td></tr>
        </table>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
