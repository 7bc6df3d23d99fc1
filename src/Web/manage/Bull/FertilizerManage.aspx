<%@ Page Language="C#" AutoEventWireup="true" CodeFile="FertilizerManage.aspx.cs" Inherits="manage_Bull_FertilizerManage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>肥料管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>肥料管理</h1>
        <p><a href="AddFertilizer.aspx">添加肥料</a></p>
        <table border="1">
            <tr><th>ID</th><th>名称</th><th>价格</th><th>减少时间</th><th>小图</th><th>动画</th><th>操作</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("ID") %></td><td><%# Eval("FertilizerName") %></td><td><%# Eval("Price") %></td><td><%# Eval("Reduction") %></td><td><%# Eval("SmallImg") %></td><td><%# Eval("ShowSwf") %></td><td><a href='AddFertilizer.aspx?menu=edit&amp;ID=<%# Eval("ID") %>'>修改</a> <a href='FertilizerManage.aspx?menu=delete&amp;ID=<%# Eval("ID") %>'>删除</a></td></tr>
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
