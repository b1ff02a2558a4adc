<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ReplyViewCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.MsgView.ReplyViewCtrl" %>
<%@ Register TagPrefix="my" TagName="UpfileViewCtrl" Src="~/PageCtrls/MsgView/UpfileViewCtrl.ascx" %>
<asp:Panel ID="m_panRoot" runat="server">
    <h3><asp:Label ID="m_labTitle" runat="server" /></h3>
    <asp:Label ID="m_labID" runat="server" />
    <div>
        <asp:Image ID="m_imgUserHead" runat="server" Formatter="~/Images/TalkerHead.gif?ID={0}" AlternateText="" />
        <asp:HyperLink ID="m_labPostTalker" runat="server" />
        <asp:Label ID="m_labPubCount" runat="server" />
        <asp:Label ID="m_labJoinedTime" runat="server" Formatter="yyyy-MM-dd" />
    </div>
    <div><asp:Label ID="m_labTextContent" runat="server" /></div>
    <asp:Repeater ID="m_aspUpfileList_Rep" runat="server">
        <ItemTemplate><my:UpfileViewCtrl runat="server" CurrentUpfile='<%# Container.DataItem %>' /></ItemTemplate>
    </asp:Repeater>
    <div><asp:Label ID="m_labSignatureText" runat="server" /></div>
</asp:Panel>
