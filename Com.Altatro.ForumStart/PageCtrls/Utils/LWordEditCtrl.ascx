<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="LWordEditCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.Utils.LWordEditCtrl" %>
<asp:Panel ID="m_aspRoot_Panel" runat="server">
    <a name="post"></a>
    名字 <asp:TextBox ID="m_aspPostTalker_Text" runat="server" MaxLength="255" /><br />
    <asp:TextBox ID="m_aspTextContent_Text" runat="server" TextMode="MultiLine" Rows="6" Columns="60" />
</asp:Panel>
<asp:RequiredFieldValidator ID="m_aspTitle_Validator0" runat="server" ControlToValidate="m_aspPostTalker_Text" Display="Dynamic" ErrorMessage="请填写名字" />
<asp:RequiredFieldValidator ID="m_aspTextContent_Validator1" runat="server" ControlToValidate="m_aspTextContent_Text" Display="Dynamic" ErrorMessage="请填写留言" />
<asp:LinkButton ID="m_aspPost_Link" runat="server"><asp:Image ID="m_aspPost_Img" runat="server" ImageUrl="~/Images/Post.gif" AlternateText="" />留言</asp:LinkButton>
