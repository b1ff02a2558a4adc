<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReplyUpdate.aspx.cs" Inherits="Com.Altatro.ForumStart.ReplyUpdate" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>ReplyUpdate</title></head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
