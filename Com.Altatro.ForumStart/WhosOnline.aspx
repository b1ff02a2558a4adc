<%@ Page Language="C#" MasterPageFile="~/DefaultLayout0.Master" AutoEventWireup="true" CodeBehind="WhosOnline.aspx.cs" Inherits="Com.Altatro.ForumStart.WhosOnline" Title="在线用户" %>
<%@ Register TagPrefix="my" TagName="OnlineUserViewCtrl" Src="~/PageCtrls/PeopleView/OnlineUserViewCtrl.ascx" %>
<asp:Content ContentPlaceHolderID="m_aspMainPlace" runat="server">
    <asp:DataList ID="m_aspOnlineUserList_datalist" runat="server">
        <ItemTemplate><my:OnlineUserViewCtrl runat="server" CurrentOnlineUser='<%# Container.DataItem %>' /></ItemTemplate>
    </asp:DataList>
    <asp:HyperLink ID="m_aspCancel_Link" runat="server" NavigateUrl="~/Default.aspx"><asp:Image ID="m_aspCancel_Img" runat="server" ImageUrl="~/Images/Cancel.gif" AlternateText="" />返回</asp:HyperLink>
</asp:Content>
