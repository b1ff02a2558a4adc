<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="LocationBarCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.LocationBarCtrl" %>
<div><asp:Image ID="m_locationStart" runat="server" ImageUrl="~/Images/LocationStart.gif" AlternateText="" /> <asp:SiteMapPath ID="m_location" runat="server" /></div>
