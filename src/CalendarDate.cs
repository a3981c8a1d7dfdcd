/*
 * Pairs a DateTime with a CalendarDateType; both are public and set by the constructor.
 */
using System;
using UnityEngine;

public class CalendarDate{

    public CalendarDate(DateTime _date, CalendarDateType _eventType)
    {
   
        this.date = _date;
        this.eventType = _eventType;

    }
    
    public DateTime date;
    public CalendarDateType eventType;

}
