// TimeSelect: fills the hour and minute lists; SetTime selects a time in the lists filled last
// (a minute between two of the list's steps selects the step before it).
var timeSelectHour, timeSelectMinute, timeSelectInterval;
function InitTimeSelect(hourId, minuteId, interval, start, end) {
    timeSelectHour = document.getElementById(hourId);
    timeSelectMinute = document.getElementById(minuteId);
    timeSelectInterval = Math.max(parseInt(interval, 10), 1);
    for (var h = parseInt(start, 10); h < parseInt(end, 10); h++)
        timeSelectHour.options.add(new Option(h < 10 ? "0" + h : "" + h, "" + h));
    for (var m = 0; m < 60; m += timeSelectInterval)
        timeSelectMinute.options.add(new Option(m < 10 ? "0" + m : "" + m, m < 10 ? "0" + m : "" + m));
}
function SetTime(hour, minute) {
    timeSelectHour.value = hour;
    var m = parseInt(minute, 10);
    m -= m % timeSelectInterval;
    timeSelectMinute.value = m < 10 ? "0" + m : "" + m;
}
function showMinute() {
}
