<%@ Page Language="C#" AutoEventWireup="true" CodeFile="GrassManage.aspx.cs" Inherits="manage_Bull_GrassManage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>草管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>草管理</h1>
        <p><a href="AddGrass.aspx">添加草</a></p>
        <table border="1">
            <tr><th>ID</th><th>名称</th><th>买价</th><th>果实数</th><th>卖价</th><th>收获次数</th><th>等级</th><th>经验</th><th>季数</th><th>添加时间</th><th>操作</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("ID") %></td><td><%# Eval("GrassName") %></td><td><%# Eval("Buy") %></td><td><%# Eval("Fruit") %></td><td><%# Eval("Ask") %></td><td><%# Eval("Harvest") %></td><td><%# Eval("Rank") %></td><td><%# Eval("Experience") %></td><td><%# Eval("Season") %></td><td><%# Eval("Addtime") %></td><td><a href='AddGrass.aspx?menu=edit&amp;ID=<%# Eval("ID") %>'>修改</a> <a href='GrassManage.aspx?menu=delete&amp;ID=<%# Eval("ID") %>'>删除</a></td></tr>
                </ItemTemplate>
            </asp:Repeater>
        </table>
        <p>
            共 <asp:Label ID="Allnum" runat="server" /> 条
            <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" />
            <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
            第 <asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页，
            每页 <asp:Label ID="pagess" runat="server" /> 条，转到
            <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" /> 页
        </p>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
