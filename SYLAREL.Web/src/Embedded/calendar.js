// Calendar: a month in areaId; a day, or a week back or forward, opens this page at that date
// (Year, Month and Day of the query string, its other values kept).
function HolidaySet(month, day, week, weekDay, name) {
}
function calendarQuery(name) {
    var m = new RegExp("[?&]" + name + "=([^&]*)").exec(location.search);
    return m ? parseInt(m[1], 10) : NaN;
}
function calendarGo(date) {
    var query = location.search.replace(/^\?/, "").split("&").filter(function (p) {
        return p && !/^(Year|Month|Day|Page)=/.test(p);
    });
    query.push("Year=" + date.getFullYear(), "Month=" + (date.getMonth() + 1), "Day=" + date.getDate());
    location.search = "?" + query.join("&");
}
function calendarMonth(area, shown, current, pick) {
    var html = "<table class=\"calendar\"><tr><th><a href=\"#\" data-m=\"-1\">&lt;</a></th><th colspan=\"5\">"
        + shown.getFullYear() + "/" + (shown.getMonth() + 1) + "</th><th><a href=\"#\" data-m=\"1\">&gt;</a></th></tr><tr>";
    var day = new Date(shown.getFullYear(), shown.getMonth(), 1 - shown.getDay());
    for (var i = 0; i < 42; i++, day.setDate(day.getDate() + 1)) {
        if (i > 0 && i % 7 == 0) html += "</tr><tr>";
        var css = (day.getMonth() != shown.getMonth() ? "other " : "") + (current && day.getTime() == current.getTime() ? "current" : "");
        html += "<td class=\"" + css + "\"><a href=\"#\" data-d=\"" + day.getTime() + "\">" + day.getDate() + "</a></td>";
    }
    area.innerHTML = html + "</tr></table>";
    var links = area.getElementsByTagName("a");
    for (var j = 0; j < links.length; j++) links[j].onclick = function () {
        if (this.getAttribute("data-m"))
            calendarMonth(area, new Date(shown.getFullYear(), shown.getMonth() + parseInt(this.getAttribute("data-m"), 10), 1), current, pick);
        else
            pick(new Date(parseInt(this.getAttribute("data-d"), 10)));
        return false;
    };
}
function InitCalendar(areaId) {
    var area = document.getElementById(areaId);
    var current = new Date(calendarQuery("Year"), calendarQuery("Month") - 1, calendarQuery("Day"));
    if (isNaN(current.getTime())) { current = new Date(); current = new Date(current.getFullYear(), current.getMonth(), current.getDate()); }
    var box = document.createElement("div"), week = document.createElement("p");
    area.appendChild(box);
    area.appendChild(week);
    week.innerHTML = "<a href=\"#\" data-w=\"-7\">&lt;&lt; 7</a> <a href=\"#\" data-w=\"7\">7 &gt;&gt;</a>";
    var links = week.getElementsByTagName("a");
    for (var i = 0; i < links.length; i++) links[i].onclick = function () {
        calendarGo(new Date(current.getFullYear(), current.getMonth(), current.getDate() + parseInt(this.getAttribute("data-w"), 10)));
        return false;
    };
    calendarMonth(box, new Date(current.getFullYear(), current.getMonth(), 1), current, calendarGo);
}
