<%@ Page Language="C#" MasterPageFile="~/DefaultLayout1.Master" AutoEventWireup="true" CodeBehind="TopicList.aspx.cs" Inherits="Com.Altatro.ForumStart.TopicList" Title="主题列表" %>
<%@ Register TagPrefix="my" TagName="TopicRowwCtrl" Src="~/PageCtrls/MsgView/TopicRowwCtrl.ascx" %>
<%@ Register TagPrefix="my" TagName="PageIndexCtrl" Src="~/PageCtrls/Utils/PageIndexCtrl.ascx" %>
<asp:Content ContentPlaceHolderID="m_aspToolPlace" runat="server">
    <asp:HyperLink ID="m_aspNewTopic_link" runat="server" Text="发表主题" />
</asp:Content>
<asp:Content ContentPlaceHolderID="m_aspMainPlace" runat="server">
    <asp:Repeater ID="m_aspTopicList_repeater" runat="server">
        <ItemTemplate><my:TopicRowwCtrl runat="server" CurrentTopic='<%# Container.DataItem %>' /></ItemTemplate>
    </asp:Repeater>
    <my:PageIndexCtrl ID="m_myPageIndexCtrl" runat="server" ResDir="." />
</asp:Content>
