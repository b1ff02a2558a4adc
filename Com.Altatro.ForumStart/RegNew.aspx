<%@ Page Language="C#" MasterPageFile="~/RootPanel.Master" AutoEventWireup="true" CodeBehind="RegNew.aspx.cs" Inherits="Com.Altatro.ForumStart.RegNew" Title="注册" %>
<%@ Register TagPrefix="my" TagName="RegNewCtrl" Src="~/PageCtrls/Utils/RegNewCtrl.ascx" %>
<asp:Content ContentPlaceHolderID="m_aspMainPlace" runat="server">
    <my:RegNewCtrl ID="m_myRegNewCtrl" runat="server" />
    <asp:HyperLink ID="m_aspCancel_Link" runat="server" NavigateUrl="~/Default.aspx"><asp:Image ID="m_aspCancel_Img" runat="server" ImageUrl="~/Images/Cancel.gif" AlternateText="" />返回</asp:HyperLink>
</asp:Content>
