<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TalkerInfoCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.PeopleView.TalkerInfoCtrl" %>
<asp:Panel ID="m_aspRoot_Panel" runat="server">
    <p>
        <asp:Label ID="m_aspTalkerName_Lab" runat="server" />
        <asp:HyperLink ID="m_aspHeadUpdate_Link" runat="server" NavigateUrl="~/TalkerHeadUpdate.aspx" Text="修改头像" />
        <asp:HyperLink ID="m_aspPassUpdate_Link" runat="server" NavigateUrl="~/TalkerPassUpdate.aspx" Text="修改密码" />
        <asp:HyperLink ID="m_aspInfoUpdate1_Link" runat="server" NavigateUrl="~/TalkerInfoUpdate.aspx" Text="修改资料" />
    </p>
    <table>
        <tr><td>上次登录</td><td><asp:Label ID="m_aspLastLoginTime_Lab" runat="server" /> <asp:Label ID="m_aspLastLoginIP_Lab" runat="server" /></td></tr>
        <tr><td>签名</td><td><asp:Label ID="m_aspSignatureText_Lab" runat="server" /></td></tr>
        <tr><td>简介</td><td><asp:Label ID="m_aspPersonalIntro_Lab" runat="server" /></td></tr>
        <tr><td>生日</td><td><asp:Label ID="m_aspBirthDate_Lab" runat="server" /></td></tr>
        <tr><td>出生地</td><td><asp:Label ID="m_aspBirthPlace_Lab" runat="server" /></td></tr>
        <tr><td>QQ</td><td><asp:Label ID="m_aspQQ_Lab" runat="server" /></td></tr>
        <tr><td>MSN</td><td><asp:Label ID="m_aspMSN_Lab" runat="server" /></td></tr>
        <tr><td>个人主页</td><td><asp:Label ID="m_aspPersonalWeb_Lab" runat="server" /></td></tr>
    </table>
</asp:Panel>
