<%@ Page Language="C#" MasterPageFile="~/DefaultLayout0.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Com.Altatro.ForumStart.Default" Title="Altatro" %>
<asp:Content ContentPlaceHolderID="m_aspMainPlace" runat="server">
    <ul>
        <li><a href="CatalogList.aspx">版块</a></li>
        <li><a href="LWordList.aspx">留言本</a></li>
        <li><a href="WhosOnline.aspx">在线用户</a></li>
        <li><a href="RSSPage.aspx">RSS</a></li>
    </ul>
</asp:Content>
