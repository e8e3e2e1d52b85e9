// TimeSelect: fills the hour and minute lists; SetTime selects a time in the lists filled last.
var timeSelectHour, timeSelectMinute;
function InitTimeSelect(hourId, minuteId, interval, start, end) {
    timeSelectHour = document.getElementById(hourId);
    timeSelectMinute = document.getElementById(minuteId);
    for (var h = parseInt(start, 10); h < parseInt(end, 10); h++)
        timeSelectHour.options.add(new Option(h < 10 ? "0" + h : "" + h, "" + h));
    for (var m = 0; m < 60; m += Math.max(parseInt(interval, 10), 1))
        timeSelectMinute.options.add(new Option(m < 10 ? "0" + m : "" + m, m < 10 ? "0" + m : "" + m));
}
function SetTime(hour, minute) {
    timeSelectHour.value = hour;
    timeSelectMinute.value = minute < 10 ? "0" + minute : "" + minute;
}
function showMinute() {
}
