<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TalkerPassUpdateCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.Utils.TalkerPassUpdateCtrl" %>
<table>
    <tr><td>旧密码</td><td>
        <asp:TextBox ID="m_aspOldPass_Text" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="m_aspOldPass_Validator0" runat="server" ControlToValidate="m_aspOldPass_Text" Display="Dynamic" ErrorMessage="请填写旧密码" />
    </td></tr>
    <tr><td>新密码</td><td>
        <asp:TextBox ID="m_aspNewPass0_Text" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="m_aspNewPass0_Validator0" runat="server" ControlToValidate="m_aspNewPass0_Text" Display="Dynamic" ErrorMessage="请填写新密码" />
        <asp:RegularExpressionValidator ID="m_aspTalkerPass0_Validator1" runat="server" ControlToValidate="m_aspNewPass0_Text" Display="Dynamic" ValidationExpression=".{6,32}" ErrorMessage="密码为 6 到 32 个字符" />
    </td></tr>
    <tr><td>确认新密码</td><td>
        <asp:TextBox ID="m_aspNewPass1_Text" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="m_aspNewPass1_Validator0" runat="server" ControlToValidate="m_aspNewPass1_Text" Display="Dynamic" ErrorMessage="请再次填写新密码" />
        <asp:CompareValidator ID="m_aspTalkerPass1_Validator1" runat="server" ControlToValidate="m_aspNewPass1_Text" ControlToCompare="m_aspNewPass0_Text" Display="Dynamic" ErrorMessage="两次密码不一致" />
    </td></tr>
    <tr><td>验证码</td><td>
        <asp:TextBox ID="m_aspVCode_Text" runat="server" MaxLength="8" />
        <asp:Image ID="m_aspVCode_Img" runat="server" ImageUrl="~/PageCtrls/Utils/MyVCodeImagePage.aspx" AlternateText="验证码" />
        <asp:HyperLink ID="m_aspNextVCode_Link" runat="server" NavigateUrl="~/TalkerPassUpdate.aspx" Text="换一个" />
        <asp:RequiredFieldValidator ID="m_aspVCode_Validator0" runat="server" ControlToValidate="m_aspVCode_Text" Display="Dynamic" ErrorMessage="请填写验证码" />
        <asp:CustomValidator ID="m_aspVCode_Validator1" runat="server" ControlToValidate="m_aspVCode_Text" Display="Dynamic" ErrorMessage="验证码不正确" />
    </td></tr>
</table>
<asp:LinkButton ID="m_aspOk_Link" runat="server"><asp:Image ID="m_aspOk_Img" runat="server" ImageUrl="~/Images/Ok.gif" AlternateText="" />确定</asp:LinkButton>
