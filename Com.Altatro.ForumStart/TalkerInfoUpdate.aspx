<%@ Page Language="C#" MasterPageFile="~/DefaultLayout0.Master" AutoEventWireup="true" CodeBehind="TalkerInfoUpdate.aspx.cs" Inherits="Com.Altatro.ForumStart.TalkerInfoUpdate" Title="修改资料" %>
<%@ Register TagPrefix="my" TagName="TalkerInfoUpdateCtrl" Src="~/PageCtrls/Utils/TalkerInfoUpdateCtrl.ascx" %>
<asp:Content ContentPlaceHolderID="m_aspMainPlace" runat="server">
    <my:TalkerInfoUpdateCtrl ID="m_myTalkerInfoUpdateCtrl" runat="server" />
    <asp:HyperLink ID="m_aspCancel_Link" runat="server" NavigateUrl="~/TalkerInfo.aspx"><asp:Image ID="m_aspCancel_Img" runat="server" ImageUrl="~/Images/Cancel.gif" AlternateText="" />返回</asp:HyperLink>
</asp:Content>
