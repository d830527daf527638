/*
 * Entity Framework context exposing one set of orders and one of answers, from which the main
 * window loads rows and through which it saves them.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Diagnostics;

namespace UrgencyPlanner_EDM_Test
{
public class UrgentOrders_EDMContainer : DbContext
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DbSet<UrgentOrder> _UrgentOrderSet;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DbSet<Answer> _AnswerSet;

    public UrgentOrders_EDMContainer()
        : base("name=UrgentOrders_EDMContainer")
    {
    }

    protected override void OnModelCreating(DbModelBuilder modelBuilder)
    {
        // Throws to stop Entity Framework from building the model from code, so it must come from
        // the designer mapping.
        throw new UnintentionalCodeFirstException();
    }

    public virtual DbSet<UrgentOrder> UrgentOrderSet
    {
        get => _UrgentOrderSet;
        set => _UrgentOrderSet = value;
    }

    public virtual DbSet<Answer> AnswerSet
    {
        get => _AnswerSet;
        set => _AnswerSet = value;
    }
}
}
