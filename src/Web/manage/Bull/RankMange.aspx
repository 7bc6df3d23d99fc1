<%@ Page Language="C#" AutoEventWireup="true" CodeFile="RankMange.aspx.cs" Inherits="manage_Bull_RankMange" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>等级管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>等级管理</h1>
        <p><a href="AddRank.aspx">添加等级</a></p>
        <table border="1">
            <tr><th>选择</th><th>ID</th><th>等级名称</th><th>等级</th><th>所需经验</th><th>操作</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr><td><input type="checkbox" name="Item" value='<%# Eval("ID") %>' /></td><td><%# Eval("ID") %></td><td><%# Eval("LevelName") %></td><td><%# Eval("Levelnum") %></td><td><%# Eval("ExpNum") %></td><td><a href='AddRank.aspx?menu=edit&amp;ID=<%# Eval("ID") %>'>修改</a> <a href='RankMange.aspx?menu=delete&amp;ID=<%# Eval("ID") %>'>删除</a></td></tr>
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
        <p><asp:Button ID="BatchDel" runat="server" Text="批量删除" OnClick="BatchDel_Click" /></p>
        <p><a href="Default.aspx">返回后台首页</a></p>
    </form>
</body>
</html>
