<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CatalogRowwCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.MsgView.CatalogRowwCtrl" %>
<div>
    <asp:Image ID="m_aspCatalog_img0" runat="server" ImageUrl="~/Images/Catalog0.gif" AlternateText="" />
    <asp:Image ID="m_aspCatalog_img1" runat="server" ImageUrl="~/Images/Catalog1.gif" AlternateText="" />
    <asp:HyperLink ID="m_aspName_link" runat="server" Formatter="~/TopicList.aspx?ParentCatalogID={0}" />
    <asp:Label ID="m_aspDesc_label" runat="server" />
    主题 <asp:Label ID="m_aspTopicCount_label" runat="server" />
    回复 <asp:Label ID="m_aspReplyCount_label" runat="server" />
    <asp:Panel ID="m_aspLastTopic_panel" runat="server">
        <asp:Image ID="m_aspIconHeart_img" runat="server" Formatter="~/Images/{0}" AlternateText="" />
        <asp:HyperLink ID="m_aspTitle_link" runat="server" Formatter="~/TopicViewer.aspx?ID={0}" />
        <asp:Label ID="m_aspPostTalker_label" runat="server" />
        <asp:Label ID="m_aspPostTime_label" runat="server" Formatter="yyyy-MM-dd HH:mm" />
    </asp:Panel>
    <asp:Panel ID="m_aspNullTopic_panel" runat="server">暂无主题</asp:Panel>
</div>
