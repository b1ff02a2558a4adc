<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="LWordViewCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.MsgView.LWordViewCtrl" %>
<asp:Panel ID="m_pnlContainer" runat="server">
    <asp:Label ID="m_aspLWordID_Lab" runat="server" Formatter="#{0}" />
    <asp:Label ID="m_aspPostTalker_Lab" runat="server" />
    <asp:Label ID="m_aspPostTime_Lab" runat="server" Formatter="yyyy-MM-dd HH:mm" />
    <div><asp:Label ID="m_aspTextContent_Lab" runat="server" /></div>
</asp:Panel>
