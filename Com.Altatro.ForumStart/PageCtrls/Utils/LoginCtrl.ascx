<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="LoginCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.Utils.LoginCtrl" %>
<table>
    <tr><td>用户名</td><td>
        <asp:TextBox ID="m_aspTalkerName_Text" runat="server" MaxLength="255" />
        <asp:HyperLink ID="m_aspRegNew_Link" runat="server" NavigateUrl="~/RegNew.aspx"><asp:Image ID="m_aspRegNew_Img" runat="server" ImageUrl="~/Images/RegNew.gif" AlternateText="" />注册</asp:HyperLink>
        <asp:RequiredFieldValidator ID="m_aspTalkerName_Validator0" runat="server" ControlToValidate="m_aspTalkerName_Text" Display="Dynamic" ErrorMessage="请填写用户名" />
        <asp:RegularExpressionValidator ID="m_aspTalkerName_Validator1" runat="server" ControlToValidate="m_aspTalkerName_Text" Display="Dynamic" ValidationExpression=".{1,255}" ErrorMessage="用户名不正确" />
    </td></tr>
    <tr><td>密码</td><td>
        <asp:TextBox ID="m_aspTalkerPass_Text" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="m_aspTalkerPass_Validator0" runat="server" ControlToValidate="m_aspTalkerPass_Text" Display="Dynamic" ErrorMessage="请填写密码" />
        <asp:RegularExpressionValidator ID="m_aspTalkerPass_Validator1" runat="server" ControlToValidate="m_aspTalkerPass_Text" Display="Dynamic" ValidationExpression=".{6,32}" ErrorMessage="密码为 6 到 32 个字符" />
    </td></tr>
    <tr><td></td><td>
        <asp:CheckBox ID="m_aspRememberMe_Check" runat="server" />
        <asp:Label ID="m_aspRememberMe_Lab" runat="server" AssociatedControlID="m_aspRememberMe_Check" Text="记住我" />
    </td></tr>
    <tr><td>验证码</td><td>
        <asp:TextBox ID="m_aspVCode_Text" runat="server" MaxLength="8" />
        <asp:Image ID="m_aspVCode_Img" runat="server" ImageUrl="~/PageCtrls/Utils/MyVCodeImagePage.aspx" AlternateText="验证码" />
        <asp:HyperLink ID="m_aspNextVCode_Link" runat="server" NavigateUrl="javascript:;" Text="换一个" />
        <asp:RequiredFieldValidator ID="m_aspVCode_Validator0" runat="server" ControlToValidate="m_aspVCode_Text" Display="Dynamic" ErrorMessage="请填写验证码" />
        <asp:CustomValidator ID="m_aspVCode_Validator1" runat="server" ControlToValidate="m_aspVCode_Text" Display="Dynamic" ErrorMessage="验证码不正确" />
    </td></tr>
</table>
<asp:Label ID="m_aspMsg_Lab" runat="server" />
<asp:LinkButton ID="m_aspLogin_Link" runat="server"><asp:Image ID="m_aspLogin_Img" runat="server" ImageUrl="~/Images/Login.gif" AlternateText="" />登录</asp:LinkButton>
