<%@ Page Language="C#" MasterPageFile="~/RootPanel.Master" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="Com.Altatro.ForumStart.Login" Title="登录" %>
<%@ Register TagPrefix="my" TagName="LoginCtrl" Src="~/PageCtrls/Utils/LoginCtrl.ascx" %>
<asp:Content ContentPlaceHolderID="m_aspMainPlace" runat="server">
    <my:LoginCtrl ID="m_myLoginCtrl" runat="server" />
    <asp:HyperLink ID="m_aspCancel_Link" runat="server" NavigateUrl="~/Default.aspx"><asp:Image ID="m_aspCancel_Img" runat="server" ImageUrl="~/Images/Cancel.gif" AlternateText="" />返回</asp:HyperLink>
</asp:Content>
