<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UpfileViewCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.MsgView.UpfileViewCtrl" %>
<div>
    <asp:Image ID="m_aspUpfile_Img" runat="server" AlternateText="附件" />
    <asp:HyperLink ID="m_aspUpfile_Link" runat="server" Text="下载附件" />
</div>
