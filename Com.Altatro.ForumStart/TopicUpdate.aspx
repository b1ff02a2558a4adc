<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TopicUpdate.aspx.cs" Inherits="Com.Altatro.ForumStart.TopicUpdate" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>TopicUpdate</title></head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
