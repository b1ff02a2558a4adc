<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ReplyEditCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.Utils.ReplyEditCtrl" %>
<table>
    <tr><td>标题</td><td><asp:TextBox ID="m_aspTitle_text" runat="server" MaxLength="255" Columns="60" /></td></tr>
    <tr><td>内容</td><td><wtp:WebTextPane ID="m_myTextContentCtrl" runat="server" /></td></tr>
    <tr><td>附件</td><td>
        <asp:FileUpload ID="m_aspUpfile0_fileup" runat="server" />
        <asp:HyperLink ID="m_aspUpfile0Reset_link" runat="server" NavigateUrl="javascript:;" Text="清除" />
    </td></tr>
</table>
<asp:RequiredFieldValidator ID="m_aspTitle_validator0" runat="server" ControlToValidate="m_aspTitle_text" Display="Dynamic" ErrorMessage="请填写标题" />
<asp:LinkButton ID="m_aspPost_link" runat="server"><asp:Image ID="m_aspPost_img" runat="server" ImageUrl="~/Images/Post.gif" AlternateText="" />回复</asp:LinkButton>
