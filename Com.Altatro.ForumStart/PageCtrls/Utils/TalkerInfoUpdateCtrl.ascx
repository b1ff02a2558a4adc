<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TalkerInfoUpdateCtrl.ascx.cs" Inherits="Com.Altatro.ForumStart.PageCtrls.Utils.TalkerInfoUpdateCtrl" %>
<table>
    <tr><td>签名</td><td><asp:TextBox ID="m_aspSignatureText_Text" runat="server" MaxLength="255" /></td></tr>
    <tr><td>简介</td><td><asp:TextBox ID="m_aspPersonalIntro_Text" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td>性别</td><td>
        <asp:DropDownList ID="m_aspGender_Sel" runat="server">
            <asp:ListItem Value="-1" Text="保密" />
            <asp:ListItem Value="1" Text="男" />
            <asp:ListItem Value="0" Text="女" />
        </asp:DropDownList>
    </td></tr>
    <tr><td>生日</td><td>
        <asp:DropDownList ID="m_aspBirthMonth_Sel" runat="server">
            <asp:ListItem>1</asp:ListItem>
            <asp:ListItem>2</asp:ListItem>
            <asp:ListItem>3</asp:ListItem>
            <asp:ListItem>4</asp:ListItem>
            <asp:ListItem>5</asp:ListItem>
            <asp:ListItem>6</asp:ListItem>
            <asp:ListItem>7</asp:ListItem>
            <asp:ListItem>8</asp:ListItem>
            <asp:ListItem>9</asp:ListItem>
            <asp:ListItem>10</asp:ListItem>
            <asp:ListItem>11</asp:ListItem>
            <asp:ListItem>12</asp:ListItem>
        </asp:DropDownList> 月
        <asp:DropDownList ID="m_aspBirthDay_Sel" runat="server">
            <asp:ListItem>1</asp:ListItem>
            <asp:ListItem>2</asp:ListItem>
            <asp:ListItem>3</asp:ListItem>
            <asp:ListItem>4</asp:ListItem>
            <asp:ListItem>5</asp:ListItem>
            <asp:ListItem>6</asp:ListItem>
            <asp:ListItem>7</asp:ListItem>
            <asp:ListItem>8</asp:ListItem>
            <asp:ListItem>9</asp:ListItem>
            <asp:ListItem>10</asp:ListItem>
            <asp:ListItem>11</asp:ListItem>
            <asp:ListItem>12</asp:ListItem>
            <asp:ListItem>13</asp:ListItem>
            <asp:ListItem>14</asp:ListItem>
            <asp:ListItem>15</asp:ListItem>
            <asp:ListItem>16</asp:ListItem>
            <asp:ListItem>17</asp:ListItem>
            <asp:ListItem>18</asp:ListItem>
            <asp:ListItem>19</asp:ListItem>
            <asp:ListItem>20</asp:ListItem>
            <asp:ListItem>21</asp:ListItem>
            <asp:ListItem>22</asp:ListItem>
            <asp:ListItem>23</asp:ListItem>
            <asp:ListItem>24</asp:ListItem>
            <asp:ListItem>25</asp:ListItem>
            <asp:ListItem>26</asp:ListItem>
            <asp:ListItem>27</asp:ListItem>
            <asp:ListItem>28</asp:ListItem>
            <asp:ListItem>29</asp:ListItem>
            <asp:ListItem>30</asp:ListItem>
            <asp:ListItem>31</asp:ListItem>
        </asp:DropDownList> 日
    </td></tr>
    <tr><td>出生地</td><td><asp:TextBox ID="m_aspBirthPlace_Text" runat="server" MaxLength="255" /></td></tr>
    <tr><td>QQ</td><td><asp:TextBox ID="m_aspQQ_Text" runat="server" MaxLength="12" /></td></tr>
    <tr><td>MSN</td><td><asp:TextBox ID="m_aspMSN_Text" runat="server" MaxLength="255" /></td></tr>
    <tr><td>个人主页</td><td><asp:TextBox ID="m_aspPersonalWeb_Text" runat="server" MaxLength="255" /></td></tr>
</table>
<asp:RegularExpressionValidator ID="m_aspQQ_Validator0" runat="server" ControlToValidate="m_aspQQ_Text" Display="Dynamic" ValidationExpression="[0-9]{5,12}" ErrorMessage="QQ 号为 5 到 12 位数字" />
<asp:RegularExpressionValidator ID="m_aspMSN_Validator0" runat="server" ControlToValidate="m_aspMSN_Text" Display="Dynamic" ValidationExpression="[^@\s]+@[^@\s]+" ErrorMessage="MSN 不正确" />
<asp:RegularExpressionValidator ID="m_aspPersonalWeb_Validator0" runat="server" ControlToValidate="m_aspPersonalWeb_Text" Display="Dynamic" ValidationExpression="https?://\S+" ErrorMessage="个人主页不正确" />
<asp:LinkButton ID="m_aspOk_Link" runat="server" Text="确定" />
