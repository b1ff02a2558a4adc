<%@ Page Language="C#" MasterPageFile="~/RootPanel.Master" AutoEventWireup="true" CodeBehind="OpenDown.aspx.cs" Inherits="Com.Altatro.ForumStart.OpenDown" Title="开放下载" %>
<asp:Content ContentPlaceHolderID="m_aspMainPlace" runat="server">
    <p>开放下载</p>
</asp:Content>
