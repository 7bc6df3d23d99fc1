<%@ Page Language="C#" AutoEventWireup="true" Src="AddTreasures.aspx.cs" Inherits="manage_Bull_AddTreasures" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>添加宝贝</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1><asp:Label ID="lblText" runat="server" /></h1>
        <p>宝贝名称：<asp:TextBox ID="TxtGroupName" runat="server" /></p>
        <p>宝贝说明：<asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine" /></p>
        <p>排　　序：<asp:TextBox ID="TxtSortOrder" runat="server" /></p>
        <p>
            <asp:Button ID="EBtnSubmit" runat="server" Text="保　存" />
            <asp:Button ID="Button1" runat="server" Text="返　回" OnClientClick="location.href='Treasures.aspx';return false;" />
        </p>
    </form>
</body>
</html>
