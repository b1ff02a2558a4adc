<%@ Page Language="C#" MasterPageFile="~/DefaultLayout0.Master" AutoEventWireup="true" CodeBehind="TalkerInfo.aspx.cs" Inherits="Com.Altatro.ForumStart.TalkerInfoViewer" Title="个人资料" %>
<%@ Register TagPrefix="my" TagName="TalkerInfoCtrl" Src="~/PageCtrls/PeopleView/TalkerInfoCtrl.ascx" %>
<asp:Content ContentPlaceHolderID="m_aspMainPlace" runat="server">
    <my:TalkerInfoCtrl ID="m_myTalkerInfoCtrl" runat="server" />
    <asp:HyperLink ID="m_aspCancel_Link" runat="server" NavigateUrl="~/Default.aspx"><asp:Image ID="m_aspCancel_Img" runat="server" ImageUrl="~/Images/Cancel.gif" AlternateText="" />返回</asp:HyperLink>
</asp:Content>
