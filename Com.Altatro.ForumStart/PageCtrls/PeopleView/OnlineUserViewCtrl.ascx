<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="OnlineUserViewCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.PeopleView.OnlineUserViewCtrl" %>
<asp:Label ID="m_aspUserName_label" runat="server" />
<asp:Label ID="m_aspLastActiveTime_label" runat="server" Formatter="yyyy-MM-dd HH:mm:ss" />
