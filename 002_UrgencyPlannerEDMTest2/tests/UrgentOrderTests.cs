/*
 * Runs the same checks against UrgentOrderContext, whose answers link to their order through
 * UrgentOrderUrgentOrderId and whose OrderNbr and ConfirmationDate can be null. The constructor
 * recreates UrgentOrder.db from the script before each test, so every test starts from empty
 * tables. SaveOrders writes the setup rows through its own context. Each test then reads them back
 * in a new context. The save test also checks the row counts that SaveChanges returns.
 */
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Xunit;

namespace UrgencyPlanner_EDM_Test_2.Tests
{
    /// <summary>
    /// Runs the window's data jobs through UrgentOrderContext against a database made fresh from
    /// the shipped script for each test. One class, since all share the one database file.
    /// </summary>
    public class UrgentOrderTests
    {
        public UrgentOrderTests()
        {
            // Deleting the old file means the script builds empty tables, so counts and Single
            // calls below depend on nothing left by earlier tests.
            File.Delete("UrgentOrder.db");
            using (var connection = new SQLiteConnection("data source=UrgentOrder.db"))
            {
                connection.Open();
                // The whole script runs as one command, so it must create every table the context
                // maps.
                using (var command = new SQLiteCommand(File.ReadAllText("UrgentOrder.edmx.sql"), connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Answers in an order's Answers collection are inserted with the order in this one
        /// SaveChanges.
        /// </summary>
        private static void SaveOrders(params UrgentOrder[] orders)
        {
            using (var context = new UrgentOrderContext())
            {
                context.UrgentOrderSet.AddRange(orders);
                context.SaveChanges();
            }
        }

        [Fact]
        public void Load_ReadsEveryOrderWithItsAnswers()
        {
            var first = new UrgentOrder { OrderNbr = 1001, WorkCenter = "Press" };
            first.Answers.Add(new Answer { Contact = "Anna" });
            first.Answers.Add(new Answer { Contact = "Bo" });
            var second = new UrgentOrder { OrderNbr = 1002 };
            second.Answers.Add(new Answer { Contact = "Cia" });
            SaveOrders(first, second, new UrgentOrder { OrderNbr = 1003 });

            using (var context = new UrgentOrderContext())
            {
                // Sorting happens in memory after ToList, so index 0 is order 1001 and index 2 is
                // order 1003.
                var orders = context.UrgentOrderSet.Select(items => items).ToList().OrderBy(o => o.OrderNbr).ToList();

                // OrderNbr is nullable here, so the expected values are int? to match the element
                // type.
                Assert.Equal(new int?[] { 1001, 1002, 1003 }, orders.Select(o => o.OrderNbr));
                Assert.Equal("Press", orders[0].WorkCenter);
                // Contacts are sorted first, since the query does not set the order of the
                // answers.
                Assert.Equal(new[] { "Anna", "Bo" }, orders[0].Answers.Select(a => a.Contact).OrderBy(c => c));
                Assert.Equal("Cia", orders[1].Answers.Single().Contact);
                Assert.Empty(orders[2].Answers);
            }
        }

        [Fact]
        public void Save_CountsTheRowsWrittenAndThenNothingMore()
        {
            var order = new UrgentOrder { OrderNbr = 2001, Remarks = "old" };
            order.Answers.Add(new Answer { AnswerText = "old" });
            SaveOrders(order);

            using (var context = new UrgentOrderContext())
            {
                var loaded = context.UrgentOrderSet.Select(items => items).Single();
                loaded.Remarks = "new";
                loaded.Answers.Single().AnswerText = "new";
                loaded.Answers.Add(new Answer { Contact = "Dan", AnswerText = "typed" });

                // Three rows change: the order's Remarks update, the first answer's text update
                // and Dan's insert, so SaveChanges reports 3.
                Assert.Equal(3, context.SaveChanges());
                // After a successful save the tracked entities count as unchanged, so a second
                // call writes nothing and returns 0.
                Assert.Equal(0, context.SaveChanges());
            }

            using (var context = new UrgentOrderContext())
            {
                var saved = context.UrgentOrderSet.Single();
                Assert.Equal("new", saved.Remarks);
                // Ids are expected to rise with insert order, putting the first-saved answer ahead
                // of Dan's.
                Assert.Equal(new[] { "new", "typed" }, saved.Answers.OrderBy(a => a.AnswerId).Select(a => a.AnswerText));
                // Dan's answer got no key by hand; adding it to Answers makes the save fill
                // UrgentOrderUrgentOrderId with the order's id.
                Assert.Equal(saved.UrgentOrderId, context.AnswerSet.Single(a => a.Contact == "Dan").UrgentOrderUrgentOrderId);
            }
        }

        [Fact]
        public void Save_InsertsAnEmptyAddedOrder()
        {
            var added = new UrgentOrder();
            SaveOrders(added);

            // The id comes from the database on insert and is copied back into the entity, so 0
            // would mean nothing was written.
            Assert.NotEqual(0, added.UrgentOrderId);
            using (var context = new UrgentOrderContext())
            {
                var saved = context.UrgentOrderSet.Single();
                Assert.Equal(added.UrgentOrderId, saved.UrgentOrderId);
                // An order saved with no values keeps OrderNbr and ConfirmationDate as null.
                Assert.Null(saved.OrderNbr);
                Assert.Null(saved.ConfirmationDate);
            }
        }

        [Fact]
        public void Save_RefusesAnAnswerWithoutAnOrder()
        {
            using (var context = new UrgentOrderContext())
            {
                // Id 999 matches no order in the freshly built database, so SaveChanges is
                // expected to fail with DbUpdateException.
                context.AnswerSet.Add(new Answer { UrgentOrderUrgentOrderId = 999, AnswerText = "orphan" });
                Assert.Throws<DbUpdateException>(() => context.SaveChanges());
            }
        }
    }
}
