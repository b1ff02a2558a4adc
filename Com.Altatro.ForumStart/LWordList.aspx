<%@ Page Language="C#" MasterPageFile="~/DefaultLayout1.Master" AutoEventWireup="true" CodeBehind="LWordList.aspx.cs" Inherits="Com.Altatro.ForumStart.LWordList" Title="留言本" %>
<%@ Register TagPrefix="my" TagName="LWordViewCtrl" Src="~/PageCtrls/MsgView/LWordViewCtrl.ascx" %>
<%@ Register TagPrefix="my" TagName="LWordEditCtrl" Src="~/PageCtrls/Utils/LWordEditCtrl.ascx" %>
<%@ Register TagPrefix="my" TagName="PageIndexCtrl" Src="~/PageCtrls/Utils/PageIndexCtrl.ascx" %>
<asp:Content ContentPlaceHolderID="m_aspToolPlace" runat="server">
    <asp:HyperLink ID="m_aspNewLWord_Link" runat="server" NavigateUrl="#post" Text="签写留言" />
</asp:Content>
<asp:Content ContentPlaceHolderID="m_aspMainPlace" runat="server">
    <asp:Repeater ID="m_aspLWordList_Rep" runat="server">
        <ItemTemplate><my:LWordViewCtrl runat="server" LWord='<%# Container.DataItem %>' /></ItemTemplate>
    </asp:Repeater>
    <my:PageIndexCtrl ID="m_myPageIndexCtrl" runat="server" ResDir="." />
    <my:LWordEditCtrl ID="m_myLWordEditCtrl" runat="server" />
</asp:Content>
