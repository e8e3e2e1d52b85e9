<%@ WebHandler Language="C#" Class="SYLAREL.Web.Controls.VerifyImageHandler" %>
