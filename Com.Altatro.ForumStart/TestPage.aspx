<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TestPage.aspx.cs" Inherits="Com.Altatro.ForumStart.TestPage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>TestPage</title></head>
<body>
    <form id="form1" runat="server">
        <wtp:WebTextPane ID="m_myTextContentCtrl" runat="server" />
    </form>
</body>
</html>
