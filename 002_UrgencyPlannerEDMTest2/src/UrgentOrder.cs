/*
 * Entity classes for urgent orders and their answers, with the Entity Framework context that loads
 * and saves them. The main window reads UrgentOrderSet into its grid, adds new orders to it and
 * saves them through this context.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace UrgencyPlanner_EDM_Test_2
{
    public class Answer
    {
        public int AnswerId { get; set; }

        public string Contact { get; set; }

        public DateTime? RequestDate { get; set; }

        public string AnswerText { get; set; }

        /// <summary>
        /// Foreign key naming the order this answer belongs to, paired with the UrgentOrder
        /// navigation below.
        /// </summary>
        public int UrgentOrderUrgentOrderId { get; set; }

        public virtual UrgentOrder UrgentOrder { get; set; }
    }

    public class UrgentOrder
    {
        #region Constructor

        public UrgentOrder()
        {
            // Starts empty, so a new order has an answer list before it is saved.
            Answers = new System.Collections.ObjectModel.ObservableCollection<Answer>();
        }

        #endregion

        #region Properties

        public int UrgentOrderId { get; set; }

        public int? OrderNbr { get; set; }

        public int? OrderArticle { get; set; }

        public int? OrderQuantity { get; set; }

        public string OrderDescription { get; set; }

        public string Remarks { get; set; }

        public DateTime? ConfirmationDate { get; set; }

        public string WorkCenter { get; set; }

        public virtual System.Collections.ObjectModel.ObservableCollection<Answer> Answers { get; set; }
        #endregion
    }

    public class UrgentOrderContext : DbContext
    {
        #region Constructor

        /// <summary>
        /// Connection details and the model come from the configured connection string of this
        /// name.
        /// </summary>
        public UrgentOrderContext()
            : base("name=UrgentOrderContext") { }

        #endregion

        #region Properties

        public virtual DbSet<UrgentOrder> UrgentOrderSet { get; set; }

        public virtual DbSet<Answer> AnswerSet { get; set; }

        #endregion

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Entity Framework calls this only when building a Code First model, so throwing makes
            // the model come from the connection string.
            throw new UnintentionalCodeFirstException();
        }
    }
}
