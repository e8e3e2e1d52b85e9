// TimeCycle: SetValue selects a month/day/week/weekday in the four lists InitTimeCycle names.
var timeCycleLists;
function InitTimeCycle(monthId, dayId, weekId, weekDayId) {
    timeCycleLists = [monthId, dayId, weekId, weekDayId];
}
function SetValue(month, day, week, weekDay) {
    var values = [month, day, week, weekDay];
    for (var i = 0; i < 4; i++)
        document.getElementById(timeCycleLists[i]).value = values[i];
}
