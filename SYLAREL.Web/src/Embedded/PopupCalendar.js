// PopupCalendar: a click on the input opens a month under it; a day is written into the input in
// the format given (yyyy, MM and dd replaced) and the month closes.
function HolidaySet(month, day, week, weekDay, name) {
}
function InitCalendar(areaId, inputId, holiday, format) {
    var area = document.getElementById(areaId), input = document.getElementById(inputId);
    if (area.innerHTML) { area.innerHTML = ""; return; }
    var parts = /(\d{4})\D+(\d{1,2})\D+(\d{1,2})/.exec(input.value);
    var current = parts ? new Date(parts[1], parts[2] - 1, parts[3]) : new Date();
    popupMonth(area, new Date(current.getFullYear(), current.getMonth(), 1), function (d) {
        var two = function (n) { return n < 10 ? "0" + n : "" + n; };
        input.value = (format || "yyyy/MM/dd").replace("yyyy", d.getFullYear()).replace("MM", two(d.getMonth() + 1)).replace("dd", two(d.getDate()));
        area.innerHTML = "";
    });
}
function popupMonth(area, shown, pick) {
    var html = "<table class=\"calendar\"><tr><th><a href=\"#\" data-m=\"-1\">&lt;</a></th><th colspan=\"5\">"
        + shown.getFullYear() + "/" + (shown.getMonth() + 1) + "</th><th><a href=\"#\" data-m=\"1\">&gt;</a></th></tr><tr>";
    var day = new Date(shown.getFullYear(), shown.getMonth(), 1 - shown.getDay());
    for (var i = 0; i < 42; i++, day.setDate(day.getDate() + 1)) {
        if (i > 0 && i % 7 == 0) html += "</tr><tr>";
        html += "<td class=\"" + (day.getMonth() != shown.getMonth() ? "other" : "") + "\"><a href=\"#\" data-d=\"" + day.getTime() + "\">" + day.getDate() + "</a></td>";
    }
    area.innerHTML = html + "</tr></table>";
    var links = area.getElementsByTagName("a");
    for (var j = 0; j < links.length; j++) links[j].onclick = function () {
        if (this.getAttribute("data-m"))
            popupMonth(area, new Date(shown.getFullYear(), shown.getMonth() + parseInt(this.getAttribute("data-m"), 10), 1), pick);
        else
            pick(new Date(parseInt(this.getAttribute("data-d"), 10)));
        return false;
    };
}
