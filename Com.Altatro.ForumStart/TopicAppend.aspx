<%@ Page Language="C#" MasterPageFile="~/DefaultLayout1.Master" AutoEventWireup="true" CodeBehind="TopicAppend.aspx.cs" Inherits="Com.Altatro.ForumStart.TopicAppend" Title="发表主题" %>
<%@ Register TagPrefix="my" TagName="TopicEditCtrl" Src="~/PageCtrls/Utils/TopicEditCtrl.ascx" %>
<asp:Content ContentPlaceHolderID="m_aspMainPlace" runat="server">
    <my:TopicEditCtrl ID="m_myTopicEditCtrl" runat="server" ResDir="." />
    <asp:HyperLink ID="m_aspCancel_Link" runat="server" NavigateUrl="~/CatalogList.aspx"><asp:Image ID="m_aspCancel_Img" runat="server" ImageUrl="~/Images/Cancel.gif" AlternateText="" />返回</asp:HyperLink>
</asp:Content>
