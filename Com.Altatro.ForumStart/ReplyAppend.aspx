<%@ Page Language="C#" MasterPageFile="~/DefaultLayout1.Master" AutoEventWireup="true" CodeBehind="ReplyAppend.aspx.cs" Inherits="Com.Altatro.ForumStart.ReplyAppend" Title="回复" %>
<%@ Register TagPrefix="my" TagName="ReplyEditCtrl" Src="~/PageCtrls/Utils/ReplyEditCtrl.ascx" %>
<asp:Content ContentPlaceHolderID="m_aspMainPlace" runat="server">
    <my:ReplyEditCtrl ID="m_myReplyEditCtrl" runat="server" ResDir="." />
    <asp:HyperLink ID="m_aspCancel_Link" runat="server" NavigateUrl="~/CatalogList.aspx"><asp:Image ID="m_aspCancel_Img" runat="server" ImageUrl="~/Images/Cancel.gif" AlternateText="" />返回</asp:HyperLink>
</asp:Content>
