<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TalkerNameCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.PeopleView.TalkerNameCtrl" %>
<asp:Panel ID="m_aspGuest" runat="server">
    <asp:HyperLink ID="m_aspRegNew_Link" runat="server" NavigateUrl="~/RegNew.aspx"><asp:Image ID="m_aspRegNew_Img" runat="server" ImageUrl="~/Images/RegNew.gif" AlternateText="" />注册</asp:HyperLink>
    <asp:HyperLink ID="m_aspLogin_Link" runat="server" NavigateUrl="~/Login.aspx"><asp:Image ID="m_aspLogin_Img" runat="server" ImageUrl="~/Images/Login.gif" AlternateText="" />登录</asp:HyperLink>
</asp:Panel>
<asp:Panel ID="m_aspRegTalker" runat="server">
    <asp:Image ID="m_aspTalkerHead_Img" runat="server" ImageUrl="~/Images/TalkerHead.gif" AlternateText="" />
    <asp:HyperLink ID="m_aspTalkerName_Link" runat="server" NavigateUrl="~/TalkerInfo.aspx" />
    <asp:HyperLink ID="m_aspLogoutCmd_Link" runat="server" NavigateUrl="~/Logout.aspx"><asp:Image ID="m_aspLogoutCmd_Img" runat="server" ImageUrl="~/Images/Logout.gif" AlternateText="" />退出</asp:HyperLink>
</asp:Panel>
