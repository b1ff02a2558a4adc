<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="PageHeaderCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.PageHeaderCtrl" %>
<div><asp:HyperLink ID="m_altatroLogo" runat="server" NavigateUrl="~/Default.aspx" ImageUrl="~/Images/Logo.gif" Text="Altatro" /></div>
