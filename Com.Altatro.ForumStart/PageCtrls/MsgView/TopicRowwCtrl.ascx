<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TopicRowwCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.MsgView.TopicRowwCtrl" %>
<div>
    <asp:Image ID="m_aspLevel_img" runat="server" Formatter="~/Images/{0}" AlternateText="" />
    <asp:Image ID="m_aspIconHeart_img" runat="server" Formatter="~/Images/{0}" AlternateText="" />
    <asp:HyperLink ID="m_aspTitle_link" runat="server" Formatter="~/TopicViewer.aspx?ID={0}" />
    <asp:Image ID="m_aspNew_img" runat="server" ImageUrl="~/Images/New.gif" AlternateText="new" Visible="false" />
    <asp:Image ID="m_aspUp_img" runat="server" ImageUrl="~/Images/Up.gif" AlternateText="up" Visible="false" />
    <asp:Image ID="m_aspHot_img" runat="server" ImageUrl="~/Images/Hot.gif" AlternateText="hot" Visible="false" />
    <asp:HyperLink ID="m_aspPostTalker_link" runat="server" />
    <asp:Label ID="m_aspPostTime_label" runat="server" Formatter="yyyy-MM-dd HH:mm" />
    点击 <asp:Label ID="m_aspClickCount_label" runat="server" />
    回复 <asp:Label ID="m_aspReplyCount_label" runat="server" />
    <asp:Panel ID="m_aspLastReply_panel" runat="server">
        最后回复 <asp:HyperLink ID="m_aspReplyPostTalker_link" runat="server" />
        <asp:Label ID="m_aspReplyPostTime_label" runat="server" Formatter="yyyy-MM-dd HH:mm" />
    </asp:Panel>
    <asp:Panel ID="m_aspNullReply_panel" runat="server">暂无回复</asp:Panel>
</div>
