<%@ Page Language="C#" MasterPageFile="~/DefaultLayout1.Master" AutoEventWireup="true" CodeBehind="CatalogList.aspx.cs" Inherits="Com.Altatro.ForumStart.CatalogList" Title="版块" %>
<%@ Register TagPrefix="my" TagName="CatalogRowwCtrl" Src="~/PageCtrls/MsgView/CatalogRowwCtrl.ascx" %>
<asp:Content ContentPlaceHolderID="m_aspMainPlace" runat="server">
    <asp:Repeater ID="m_aspRootCatalogList_repeater" runat="server">
        <ItemTemplate>
            <my:CatalogRowwCtrl runat="server" CurrentCatalog='<%# Container.DataItem %>' />
            <div style="margin-left:2em">
                <asp:Repeater runat="server" DataSource='<%# Eval("SubCatalogList") %>'>
                    <ItemTemplate><my:CatalogRowwCtrl runat="server" CurrentCatalog='<%# Container.DataItem %>' /></ItemTemplate>
                </asp:Repeater>
            </div>
        </ItemTemplate>
    </asp:Repeater>
</asp:Content>
