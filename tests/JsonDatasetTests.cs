/*
 * Checks JsonDataset's conversions on one hand-written order dataset with a nested line table.
 * ToDataset must build the tables, keys, a nested relation and unchanged rows, and must refuse
 * incomplete input. ChangesFromDataset must write only changed rows, nested under their parent,
 * and FromDataset must write every row with its children inside the parent. Each test parses
 * OrderJson afresh, so an edit in one test never reaches another.
 */
using System;
using System.Data;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace AppServer.Client.Tests
{
    /// <summary>
    /// JsonDataset on datasets written here: no server is needed.
    /// </summary>
    public class JsonDatasetTests
    {
        private const string OrderJson = """
            {
              "name": "order", "tableName": "order",
              "metaData": { "order": {
                "orderNo": { "type": "integer", "flags": ["PKField"] },
                "customer": { "type": "string" },
                "orderDate": { "type": "date" },
                "line": { "type": "dataset", "metaData": {
                  "lineNo": { "type": "integer", "flags": ["PKField"] },
                  "order_LinkNo": { "type": "integer", "linkField": "order.orderNo" },
                  "qty": { "type": "integer" } } } } },
              "data": { "order": [
                { "orderNo": 1, "customer": "Ann", "orderDate": "2026-03-01T00:00:00",
                  "line": [ { "lineNo": 10, "order_LinkNo": 1, "qty": 2 },
                            { "lineNo": 11, "order_LinkNo": 1, "qty": 3 } ] } ] }
            }
            """;

        private static DataSet Orders() => JsonDataset.ToDataset(JObject.Parse(OrderJson));

        /// <summary>
        /// DeepEquals compares the whole tree, so any missing or extra property fails the test; the
        /// failure message shows the actual JSON.
        /// </summary>
        private static void AssertJson(string expected, JToken actual) =>
            Assert.True(JToken.DeepEquals(JToken.Parse(expected), actual), actual.ToString());

        [Fact]
        public void ToDatasetBuildsTablesKeysRelationAndRows()
        {
            DataSet dataset = Orders();

            DataTable order = dataset.Tables["order"], line = dataset.Tables["line"];
            Assert.Equal("orderNo", Assert.Single(order.PrimaryKey).ColumnName);
            Assert.Equal(typeof(DateTime), order.Columns["orderDate"].DataType);
            DataRelation relation = Assert.Single(order.ChildRelations.Cast<DataRelation>());
            Assert.True(relation.Nested);
            Assert.Same(line.Columns["order_LinkNo"], Assert.Single(relation.ChildColumns));
            // The cast to long unboxes each qty, so this also checks that integer fields become
            // Int64 columns; an Int32 value would throw an InvalidCastException here.
            Assert.Equal(new long[] { 2, 3 },
                order.Rows[0].GetChildRows(relation).Select(r => (long)r["qty"]).ToArray());
            // Rows that have just been loaded must count as Unchanged, not Added.
            Assert.All(dataset.Tables.Cast<DataTable>().SelectMany(t => t.Rows.Cast<DataRow>()),
                r => Assert.Equal(DataRowState.Unchanged, r.RowState));
        }

        [Theory]
        [InlineData("name")]
        [InlineData("metaData")]
        [InlineData("data")]
        public void ToDatasetRefusesAMissingPart(string part)
        {
            JObject json = JObject.Parse(OrderJson);
            json.Remove(part);
            Assert.Throws<JsonDataset.InvalidJsonDatasetException>(() => JsonDataset.ToDataset(json));
        }

        [Fact]
        public void ToDatasetRefusesAChildTableWithoutLink()
        {
            JObject json = JObject.Parse(OrderJson);
            ((JObject)json.SelectToken("metaData.order.line.metaData.order_LinkNo")).Remove("linkField");
            // Assert.Throws matches the exact type, so a plain Exception is expected here, not
            // InvalidJsonDatasetException or any other derived type.
            Exception e = Assert.Throws<Exception>(() => JsonDataset.ToDataset(json));
            Assert.Contains("Parent relation not specified", e.Message);
        }

        [Fact]
        public void ChangesNestUpdatesAndInsertsUnderAnUnchangedParent()
        {
            DataSet dataset = Orders();
            DataTable line = dataset.Tables["line"];
            line.Rows.Find(10L)["qty"] = 4;
            DataRow added = line.NewRow();
            added["lineNo"] = -5L;
            added["order_LinkNo"] = 1L;
            added["qty"] = 1L;
            line.Rows.Add(added);

            // The order is written as none with only its key, carrying the line changes. The
            // update names its key by oldValue and gives only the changed qty, with old and new
            // values. The insert has no order_LinkNo, because the nesting gives its parent.
            AssertJson("""
                { "deltaDataset": { "order": [ { "none": { "orderNo": 1, "line": [
                  { "update": { "lineNo": { "oldValue": 10 }, "qty": { "oldValue": 2, "newValue": 4 } } },
                  { "insert": { "lineNo": -5, "qty": 1 } } ] } } ] } }
                """, new JObject(JsonDataset.ChangesFromDataset(dataset)));
        }

        [Fact]
        public void ChangesWriteAnInsertedRecordWithItsChildren()
        {
            DataSet dataset = Orders();
            DataRow order = dataset.Tables["order"].NewRow();
            order["orderNo"] = -1L;
            order["customer"] = "Bob";
            dataset.Tables["order"].Rows.Add(order);
            DataRow line = dataset.Tables["line"].NewRow();
            line["lineNo"] = -2L;
            // order_LinkNo -1 ties the new line to the new order, so the line is written inside
            // that order's insert.
            line["order_LinkNo"] = -1L;
            dataset.Tables["line"].Rows.Add(line);

            // Null fields (orderDate, qty) and the link field are left out of the inserts. The
            // unchanged order 1 and its lines are not written at all.
            AssertJson("""
                { "deltaDataset": { "order": [ { "insert": { "orderNo": -1, "customer": "Bob",
                  "line": [ { "insert": { "lineNo": -2 } } ] } } ] } }
                """, new JObject(JsonDataset.ChangesFromDataset(dataset)));
        }

        [Fact]
        public void ChangesWriteADeletedRowWithItsOriginalValues()
        {
            // Dropping the line table from both metaData and data leaves one table, so the delta
            // holds only the deleted order row.
            JObject json = JObject.Parse(OrderJson);
            ((JObject)json.SelectToken("metaData.order")).Remove("line");
            ((JObject)json.SelectToken("data.order[0]")).Remove("line");
            DataSet dataset = JsonDataset.ToDataset(json);
            dataset.Tables["order"].Rows[0].Delete();

            // A delete entry carries every original field value of the row, not just its key.
            AssertJson("""
                { "deltaDataset": { "order": [ { "delete":
                  { "orderNo": 1, "customer": "Ann", "orderDate": "2026-03-01T00:00:00" } } ] } }
                """, new JObject(JsonDataset.ChangesFromDataset(dataset)));
        }

        [Fact]
        public void FromDatasetWritesChildRowsInsideTheirParent()
        {
            // Unlike change entries, child rows here keep order_LinkNo, and the expected output
            // has no metaData or tableName.
            AssertJson("""
                { "dataset": { "name": "order", "data": { "order": [
                  { "orderNo": 1, "customer": "Ann", "orderDate": "2026-03-01T00:00:00",
                    "line": [ { "lineNo": 10, "order_LinkNo": 1, "qty": 2 },
                              { "lineNo": 11, "order_LinkNo": 1, "qty": 3 } ] } ] } } }
                """, new JObject(JsonDataset.FromDataset(Orders())));
        }
    }
}
