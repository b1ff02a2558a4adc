<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="RegNewCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.Utils.RegNewCtrl" %>
<table>
    <tr><td>用户名</td><td>
        <asp:TextBox ID="m_aspTalkerName_Text" runat="server" MaxLength="255" />
        <asp:RequiredFieldValidator ID="m_aspTalkerName_Validator0" runat="server" ControlToValidate="m_aspTalkerName_Text" Display="Dynamic" ErrorMessage="请填写用户名" />
        <asp:CustomValidator ID="m_aspTalkerName_Validator1" runat="server" ControlToValidate="m_aspTalkerName_Text" Display="Dynamic" ClientValidationFunction="RegNewCtrl_TalkerNameIsFree" ErrorMessage="用户名已被使用" />
    </td></tr>
    <tr><td>密码</td><td>
        <asp:TextBox ID="m_aspTalkerPass0_Text" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="m_aspTalkerPass0_Validator0" runat="server" ControlToValidate="m_aspTalkerPass0_Text" Display="Dynamic" ErrorMessage="请填写密码" />
        <asp:RegularExpressionValidator ID="m_aspTalkerPass0_Validator1" runat="server" ControlToValidate="m_aspTalkerPass0_Text" Display="Dynamic" ValidationExpression=".{6,32}" ErrorMessage="密码为 6 到 32 个字符" />
    </td></tr>
    <tr><td>确认密码</td><td>
        <asp:TextBox ID="m_aspTalkerPass1_Text" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="m_aspTalkerPass1_Validator0" runat="server" ControlToValidate="m_aspTalkerPass1_Text" Display="Dynamic" ErrorMessage="请再次填写密码" />
        <asp:CompareValidator ID="m_aspTalkerPass1_Validator1" runat="server" ControlToValidate="m_aspTalkerPass1_Text" ControlToCompare="m_aspTalkerPass0_Text" Display="Dynamic" ErrorMessage="两次密码不一致" />
    </td></tr>
    <tr><td>验证码</td><td>
        <asp:TextBox ID="m_aspVCode_Text" runat="server" MaxLength="8" />
        <asp:Image ID="m_aspVCode_Img" runat="server" ImageUrl="~/PageCtrls/Utils/MyVCodeImagePage.aspx" AlternateText="验证码" />
        <asp:HyperLink ID="m_aspNextVCode_Link" runat="server" NavigateUrl="javascript:;" Text="换一个" />
        <asp:RequiredFieldValidator ID="m_aspVCode_Validator0" runat="server" ControlToValidate="m_aspVCode_Text" Display="Dynamic" ErrorMessage="请填写验证码" />
        <asp:CustomValidator ID="m_aspVCode_Validator1" runat="server" ControlToValidate="m_aspVCode_Text" Display="Dynamic" ErrorMessage="验证码不正确" />
    </td></tr>
</table>
<asp:LinkButton ID="m_aspRegNew_Link" runat="server"><asp:Image ID="m_aspRegNew_Img" runat="server" ImageUrl="~/Images/RegNew.gif" AlternateText="" />注册</asp:LinkButton>
