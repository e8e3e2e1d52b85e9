/*
 * Calls two business-logic classes, message deletion and product click counting, and checks the
 * database afterwards with raw scalar queries. Count runs any SQL through the nested Scalar fetch,
 * which only sets ScalarCommand and ignores its parameter, so ScalarExecuteLogic is called with
 * null. Each test also reads a neighbouring row to show that only the given id changed.
 */
using System;
using PriteRex.Logic.Message;
using PriteRex.Logic.Products;
using SYLAREL.DataAccess;
using Xunit;

namespace Tests.Dal
{
    /// <summary>The logic no page calls: deleting a message and counting a product's views.</summary>
    [Collection("Database")]
    public class UnjoinedLogicTests
    {
        [Fact]
        public void DeleteMessageDeletesOnlyTheMessageItIsGiven()
        {
            Assert.True(new DeleteMessageBizLogic().Execute(new DeleteMessageBizProcess { ID = "1" }).Result);
            Assert.Equal(0, Count("select count(*) from message where id = 1"));
            Assert.Equal(1, Count("select count(*) from message where id = 2"));
        }

        [Fact]
        public void UpdateClickCountAddsOneToTheProductsClickCount()
        {
            // Both counters are read before the increment, so the checks hold whatever values the
            // seed rows gave them.
            int before = Count("select clickcount from products where id = 2"), other = Count("select clickcount from products where id = 3");
            Assert.True(new UpdateClickCountBizLogic().Execute(new UpdateClickCountBizProcess { ID = "2" }).Result);
            Assert.Equal(before + 1, Count("select clickcount from products where id = 2"));
            Assert.Equal(other, Count("select clickcount from products where id = 3"));
        }

        private static int Count(string sql)
        {
            // Convert.ToInt32 accepts whatever numeric type the driver returns for the scalar.
            return Convert.ToInt32(new Scalar(sql).ScalarExecuteLogic(null));
        }

        private class Scalar : DalScalarFetch
        {
            private readonly string sql_;

            public Scalar(string sql) { sql_ = sql; }

            public override void SetScalarCommand(FetchProcessParam param) { ScalarCommand = sql_; }
        }
    }
}
