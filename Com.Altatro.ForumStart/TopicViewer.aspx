<%@ Page Language="C#" MasterPageFile="~/DefaultLayout1.Master" AutoEventWireup="true" CodeBehind="TopicViewer.aspx.cs" Inherits="Com.Altatro.ForumStart.TopicViewer" Title="主题" %>
<%@ Register TagPrefix="my" TagName="TopicViewCtrl" Src="~/PageCtrls/MsgView/TopicViewCtrl.ascx" %>
<%@ Register TagPrefix="my" TagName="ReplyViewCtrl" Src="~/PageCtrls/MsgView/ReplyViewCtrl.ascx" %>
<%@ Register TagPrefix="my" TagName="PageIndexCtrl" Src="~/PageCtrls/Utils/PageIndexCtrl.ascx" %>
<asp:Content ContentPlaceHolderID="m_aspToolPlace" runat="server">
    <asp:HyperLink ID="m_aspNewReply_Link" runat="server" Text="回复" />
</asp:Content>
<asp:Content ContentPlaceHolderID="m_aspMainPlace" runat="server">
    <my:TopicViewCtrl ID="m_myTopicViewCtrl" runat="server" />
    <asp:Repeater ID="m_aspReplyList_Rep" runat="server">
        <ItemTemplate><my:ReplyViewCtrl runat="server" CurrentReply='<%# Container.DataItem %>' /></ItemTemplate>
    </asp:Repeater>
    <my:PageIndexCtrl ID="m_myPageIndexCtrl" runat="server" ResDir="." />
</asp:Content>
