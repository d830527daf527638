/*
 * Holds one reply to an urgent order as a plain entity: each property reads and writes its own
 * private field, and the attributes hide those fields so the debugger shows only the properties.
 */
using System;
using System.Diagnostics;

namespace UrgencyPlanner_EDM_Test
{
public class Answer
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _AnswerId;
    public int AnswerId
    {
        get => _AnswerId;
        set => _AnswerId = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _AnswerFk;
    public int AnswerFk
    {
        get => _AnswerFk;
        set => _AnswerFk = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Contact;
    public string Contact
    {
        get => _Contact;
        set => _Contact = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<System.DateTime> _RequestDate;
    public Nullable<System.DateTime> RequestDate
    {
        get => _RequestDate;
        set => _RequestDate = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _AnswerText;
    public string AnswerText
    {
        get => _AnswerText;
        set => _AnswerText = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private UrgentOrder _UrgentOrder;
    /// <summary>
    /// Virtual so Entity Framework proxies can override it and load the linked order on first
    /// access.
    /// </summary>
    public virtual UrgentOrder UrgentOrder
    {
        get => _UrgentOrder;
        set => _UrgentOrder = value;
    }
}

}
