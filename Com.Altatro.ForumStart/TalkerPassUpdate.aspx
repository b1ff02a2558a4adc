<%@ Page Language="C#" MasterPageFile="~/DefaultLayout0.Master" AutoEventWireup="true" CodeBehind="TalkerPassUpdate.aspx.cs" Inherits="Com.Altatro.ForumStart.TalkerPassUpdate" Title="修改密码" %>
<%@ Register TagPrefix="my" TagName="TalkerPassUpdateCtrl" Src="~/PageCtrls/Utils/TalkerPassUpdateCtrl.ascx" %>
<asp:Content ContentPlaceHolderID="m_aspMainPlace" runat="server">
    <my:TalkerPassUpdateCtrl ID="m_myTalkerPassUpdateCtrl" runat="server" />
    <asp:HyperLink ID="m_aspCancel_Link" runat="server" NavigateUrl="~/TalkerInfo.aspx"><asp:Image ID="m_aspCancel_Img" runat="server" ImageUrl="~/Images/Cancel.gif" AlternateText="" />返回</asp:HyperLink>
</asp:Content>
