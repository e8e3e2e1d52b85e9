using System.Web.UI;

// The embedded scripts and style sheet the controls register, served through WebResource.axd.
[assembly: WebResource("SYLAREL.Web.Embedded.TimeSelect.js", "text/javascript")]
[assembly: WebResource("SYLAREL.Web.Embedded.TimeCycle.js", "text/javascript")]
[assembly: WebResource("SYLAREL.Web.Embedded.PopupCalendar.js", "text/javascript")]
[assembly: WebResource("SYLAREL.Web.Embedded.calendar.js", "text/javascript")]
[assembly: WebResource("SYLAREL.Web.Embedded.calendar.css", "text/css")]
