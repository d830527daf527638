/*
 * Checks that UrgentOrders_EDMContainer reads orders with their answers, writes tracked edits,
 * inserts new orders and rejects an answer whose order is missing. The constructor rebuilds
 * UrgentOrders.db from the script before every test, so every test starts from empty tables.
 * SaveOrders writes the setup rows through a context of its own. Each test then opens fresh
 * contexts, so what it asserts is read back from the database and not from entities already held
 * in memory.
 */
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Xunit;

namespace UrgencyPlanner_EDM_Test.Tests
{
    /// <summary>
    /// Runs the window's data jobs through UrgentOrders_EDMContainer against a database made fresh
    /// from the shipped script for each test. One class, since all share the one database file.
    /// </summary>
    public class UrgentOrdersTests
    {
        public UrgentOrdersTests()
        {
            // Removing the previous test's file lets the script create the tables anew, so rows
            // never carry over from one test into the next.
            File.Delete("UrgentOrders.db");
            using (var connection = new SQLiteConnection("data source=UrgentOrders.db"))
            {
                connection.Open();
                // The whole script runs as a single command text, so it must hold every statement
                // the mapped tables need.
                using (var command = new SQLiteCommand(File.ReadAllText("UrgentOrders_EDM.edmx.sql"), connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Answers placed in an order's Answer collection are inserted together with that order in
        /// the same SaveChanges.
        /// </summary>
        private static void SaveOrders(params UrgentOrder[] orders)
        {
            using (var context = new UrgentOrders_EDMContainer())
            {
                context.UrgentOrderSet.AddRange(orders);
                context.SaveChanges();
            }
        }

        [Fact]
        public void Load_ReadsEveryOrderWithItsAnswers()
        {
            var first = new UrgentOrder { OrderNbr = 1001, WorkCenter = "Press" };
            first.Answer.Add(new Answer { Contact = "Anna", AnswerText = "Week 12" });
            first.Answer.Add(new Answer { Contact = "Bo", AnswerText = "Week 13" });
            var second = new UrgentOrder { OrderNbr = 1002 };
            second.Answer.Add(new Answer { Contact = "Cia" });
            SaveOrders(first, second, new UrgentOrder { OrderNbr = 1003 });

            using (var context = new UrgentOrders_EDMContainer())
            {
                // Sorting runs in memory after ToList, so positions 0, 1 and 2 match order numbers
                // 1001, 1002 and 1003.
                var orders = (from items in context.UrgentOrderSet select items).ToList().OrderBy(o => o.OrderNbr).ToList();

                Assert.Equal(new[] { 1001, 1002, 1003 }, orders.Select(o => o.OrderNbr));
                Assert.Equal("Press", orders[0].WorkCenter);
                // Contacts are sorted before the comparison because the query does not fix the
                // order in which answers come back.
                Assert.Equal(new[] { "Anna", "Bo" }, orders[0].Answer.Select(a => a.Contact).OrderBy(c => c));
                Assert.Equal("Cia", orders[1].Answer.Single().Contact);
                Assert.Empty(orders[2].Answer);
            }
        }

        [Fact]
        public void Save_WritesEveryTrackedEditInOneCall()
        {
            var order = new UrgentOrder { OrderNbr = 2001, Remarks = "old" };
            order.Answer.Add(new Answer { AnswerText = "old" });
            SaveOrders(order);

            using (var context = new UrgentOrders_EDMContainer())
            {
                // Single holds because the table started empty and only order 2001 was saved.
                var loaded = (from items in context.UrgentOrderSet select items).Single();
                loaded.Remarks = "new";
                loaded.Answer.Single().AnswerText = "new";
                // No key is set by hand here; the last assertion shows that saving fills AnswerFk
                // with the order's id.
                loaded.Answer.Add(new Answer { Contact = "Dan", AnswerText = "typed" });
                context.SaveChanges();
            }

            using (var context = new UrgentOrders_EDMContainer())
            {
                var saved = context.UrgentOrderSet.Single();
                Assert.Equal("new", saved.Remarks);
                // Ids are expected to grow with insert order, so the answer saved first comes
                // before Dan's, giving "new", "typed".
                Assert.Equal(new[] { "new", "typed" }, saved.Answer.OrderBy(a => a.AnswerId).Select(a => a.AnswerText));
                Assert.Equal(saved.UrgentOrderId, context.AnswerSet.Single(a => a.Contact == "Dan").AnswerFk);
            }
        }

        [Fact]
        public void Save_InsertsAnAddedOrder()
        {
            var added = new UrgentOrder();
            SaveOrders(added);

            // The key is generated on insert and written back to the entity, so a value other than
            // 0 shows the row went in.
            Assert.NotEqual(0, added.UrgentOrderId);
            using (var context = new UrgentOrders_EDMContainer())
            {
                Assert.Equal(added.UrgentOrderId, context.UrgentOrderSet.Single().UrgentOrderId);
            }
        }

        [Fact]
        public void Save_RefusesAnAnswerWithoutAnOrder()
        {
            using (var context = new UrgentOrders_EDMContainer())
            {
                // No order with id 999 exists in the fresh database, so this answer points at
                // nothing and the save fails.
                context.AnswerSet.Add(new Answer { AnswerFk = 999, AnswerText = "orphan" });
                Assert.Throws<DbUpdateException>(() => context.SaveChanges());
            }
        }
    }
}
