<%@ Page Language="C#" AutoEventWireup="true" CodeFile="BullManage.aspx.cs" Inherits="manage_Bull_BullManage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>牛管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>牛管理</h1>
        <p><a href="AddBull.aspx">添加牛</a></p>
        <table border="1">
            <tr><th>ID</th><th>名称</th><th>类型</th><th>食量</th><th>悟性</th><th>速度</th><th>幸运</th><th>攻击</th><th>防御</th><th>闪避</th><th>大图</th><th>小图</th><th>价格</th><th>操作</th></tr>
            <asp:Repeater ID="Repeater1" runat="server">
                <ItemTemplate>
                    <tr><td><%# Eval("ID") %></td><td><%# Eval("NiuName") %></td><td><%# Eval("NiuType") %></td><td><%# Eval("Appetite") %></td><td><%# Eval("Savvy") %></td><td><%# Eval("Speed") %></td><td><%# Eval("Lucky") %></td><td><%# Eval("Attack") %></td><td><%# Eval("Defense") %></td><td><%# Eval("Dodge") %></td><td><%# Eval("BigImg") %></td><td><%# Eval("smallImg") %></td><td><%# Eval("BuyMoney") %></td><td><a href='AddBull.aspx?menu=edit&amp;ID=<%# Eval("ID") %>'>修改</a> <a href='BullManage.aspx?menu=delete&amp;ID=<%# Eval("ID") %>'>删除</a></td></tr>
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
