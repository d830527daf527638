/*
 * Holds one urgent order as a plain entity whose properties read and write private fields, plus
 * the list of answers linked to it. The main window creates these through the context, fills them
 * from a pasted row and shows them in its grids.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;

namespace UrgencyPlanner_EDM_Test
{
public class UrgentOrder
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _UrgentOrderId;
    public int UrgentOrderId
    {
        get => _UrgentOrderId;
        set => _UrgentOrderId = value;
    }

    /// <summary>
    /// Value-type ints never hold null, so an order added without values keeps 0 here, and the
    /// import also writes 0 for an empty cell.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _OrderNbr;
    public int OrderNbr
    {
        get => _OrderNbr;
        set => _OrderNbr = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _OrderArticle;
    public int OrderArticle
    {
        get => _OrderArticle;
        set => _OrderArticle = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _OrderQuantity;
    public int OrderQuantity
    {
        get => _OrderQuantity;
        set => _OrderQuantity = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _OrderDescription;
    public string OrderDescription
    {
        get => _OrderDescription;
        set => _OrderDescription = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Remarks;
    public string Remarks
    {
        get => _Remarks;
        set => _Remarks = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Nullable<System.DateTime> _ConfirmationDate;
    /// <summary>
    /// Nullable so an order can have no confirmation date; the row import stores null when that
    /// cell is empty.
    /// </summary>
    public Nullable<System.DateTime> ConfirmationDate
    {
        get => _ConfirmationDate;
        set => _ConfirmationDate = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _WorkCenter;
    public string WorkCenter
    {
        get => _WorkCenter;
        set => _WorkCenter = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ObservableCollection<Answer> _Answer;
    /// <summary>
    /// Virtual so Entity Framework proxies can replace it to load or track the linked answers.
    /// </summary>
    public virtual ObservableCollection<Answer> Answer
    {
        get => _Answer;
        set => _Answer = value;
    }

    /// <summary>
    /// Starts every new order with an empty, non-null answer list, so answers can be added at once.
    /// </summary>
    public UrgentOrder()
    {
        Answer = new ObservableCollection<Answer>();

    }
}
}
