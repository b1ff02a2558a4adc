<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="PageIndexCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.Utils.PageIndexCtrl" %>
<asp:Panel ID="m_panRoot" runat="server">
    <asp:HyperLink ID="m_lnkPrev" runat="server" Text="上一页" />
    <asp:Repeater ID="m_repPageIndexList" runat="server">
        <ItemTemplate><a href='<%# Eval("URL") %>' style='<%# GetBgString((int)Eval("Index"), "font-weight:bold", "") %>'><%# Eval("Index") %></a></ItemTemplate>
    </asp:Repeater>
    <asp:HyperLink ID="m_lnkNext" runat="server" Text="下一页" />
</asp:Panel>
