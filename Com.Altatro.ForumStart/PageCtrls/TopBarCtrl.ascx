<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TopBarCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.TopBarCtrl" %>
<div>
    <a href="<%= ResolveUrl("~/Default.aspx") %>">首页</a> |
    <asp:HyperLink ID="m_aspOpenDown" runat="server" NavigateUrl="~/OpenDown.aspx" Text="开放下载" /> |
    <asp:HyperLink ID="m_aspWhosOnline" runat="server" NavigateUrl="~/WhosOnline.aspx" Text="在线用户" />
    (<asp:Label ID="m_aspOnlineUserCount_Lab" runat="server" />)
</div>
