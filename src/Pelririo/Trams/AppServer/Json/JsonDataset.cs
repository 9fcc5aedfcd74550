/*
 * Converts between the application server's JSON dataset format and ADO.NET DataSets in both
 * directions. ToDataset builds tables, columns, keys and relations from a metaData tree through
 * MetaData, then fills rows from a data tree through Data, which reads nested arrays as child
 * rows. A table declared inside another is tied to it by a linkField that becomes a DataRelation,
 * nested when the link points at the enclosing table. FromDataset writes the first table's rows
 * with Array, and ChangesFromDataset writes only pending changes with DeltaArray, wrapping each
 * row in an insert, update, delete or none action. Nested relations are followed both ways: child
 * rows are read from, and written into, their parent row's object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Pelririo.Trams.AppServer.Json
{
    /// <summary>
    /// Holds no state of its own, since all its fields are constants; every method works only on
    /// the DataSet or JSON passed in.
    /// </summary>
    public static class JsonDataset
    {
        #region Constants
        /// <summary>
        /// Name of the property FromDataset emits, and of the element WebResponse.ResultDataset
        /// reads from a reply's result object.
        /// </summary>
        public const string Literal_Dataset = "dataset";

        /// <summary>
        /// Wrapper name of ChangesFromDataset's output, which Session.Save adds as a parameter of
        /// the applyUpdates call.
        /// </summary>
        private const string Literal_DeltaDataset = "deltaDataset";
        private const string Literal_Name = "name";
        private const string Literal_TableName = "tableName";
        private const string Literal_MetaData = "metaData";
        private const string Literal_Data = "data";
        private const string Literal_Type = "type";
        private const string Literal_Flags = "flags";
        private const string Literal_LinkField = "linkField";
        private const string Literal_PKField = "PKField";
        private const string Literal_AutoAssign = "autoAssign";
        private const string Literal_Required = "required";

        /// <summary>
        /// StringToType matches these with a case-sensitive switch, so "BLOB" must arrive in upper
        /// case and "blob" is rejected.
        /// </summary>
        private const string FieldType_Dataset = "dataset";
        private const string FieldType_Integer = "integer";
        private const string FieldType_LargeInt = "largeInt";
        private const string FieldType_Currency = "currency";
        private const string FieldType_Boolean = "boolean";
        private const string FieldType_Date = "date";
        private const string FieldType_DateTime = "dateTime";
        private const string FieldType_TimeStamp = "timeStamp";
        private const string FieldType_Double = "double";
        private const string FieldType_String = "string";
        private const string FieldType_Blob = "BLOB";
        private const string FieldType_Memo = "memo";

        private const string Error_MissingMetadataDeclaration = "Missing Metadata declaration";
        private const string Error_MissingMetadataNameDeclaration = "Missing Metadata Name declaration";
        private const string Error_MissingDataDeclaration = "Missing Data declaration";
        private const string Error_MissingDataNameDeclaration = "Missing Data Name declaration";
        private const string Error_MissingNameDeclaration = "Missing Name declaration";

        #endregion Constants

        #region Exceptions
        /// <summary>
        /// Represnts an exception that occurs when there is an error in the declaration
        /// of the json dataset
        /// </summary>
        [Serializable()]
        public class InvalidJsonDatasetException : Exception
        {
            /// <summary>
            /// Initializes a new instance of the 
            /// <see cref="InvalidJsonDatasetException" /> class, specifying
            /// an error message.
            /// </summary>
            /// <param name="message">Message description.</param>
            public InvalidJsonDatasetException(string message) : base(message)
            {
            }

            /// <summary>
            /// Initializes a new instance of the 
            /// <see cref="InvalidJsonDatasetException" /> class, specifying
            /// an error message and parameter name.
            /// </summary>
            /// <param name="message">Message description.</param>
            /// <param name="paramName">Parameter Name.</param>
            public InvalidJsonDatasetException(string message, string paramName) : base(message)
            {
            }
        }
        #endregion Exceptions

        #region api

        /// <summary>
        /// Receives a JSON object representing a valid dataset
        /// </summary>
        /// <returns>A dataset</returns>
        /// <param name="datasetObject">The JSON Object</param>
        /// <param name="dataset">Optional existing dataset (for loading multiple datasets into one)</param>
        public static DataSet ToDataset(JObject datasetObject, DataSet dataset = null)
        {
            bool simpleJSON = true;

            // "name" is only checked for presence here; the DataSet itself is named from
            // tableName.
            if ((string)datasetObject[Literal_Name] == null) 
                throw new InvalidJsonDatasetException(Error_MissingNameDeclaration);

            // metaData is read and required only when a new DataSet is built; with an existing one
            // the data must fit tables already built, for example by an earlier ToDataset call.
            if (dataset == null)
            {
                JObject metadataObject = (JObject)datasetObject[Literal_MetaData];
                if (metadataObject == null) 
                    throw new InvalidJsonDatasetException(Error_MissingMetadataDeclaration);

                // The DataSet and its root table share this name, and MetaData exempts only the
                // table matching DataSetName from needing a parent relation, so the root passes
                // that check.
                string datasetTableName = (string)datasetObject[Literal_TableName];
                dataset = new DataSet(datasetTableName);

                string metadataTableName;
                try
                {
                    metadataTableName = (string)datasetObject[Literal_TableName];
                }
                catch (Exception)
                {
                    metadataTableName = datasetTableName;
                }
                if (simpleJSON)
                {
                    // Only the first property of metaData is read; its name is ignored and its
                    // value is taken as the root table's column declarations.
                    JProperty metadataTable = (JProperty)metadataObject.First;
                    // The empty parent name marks the root, so a duplicate root table name cannot
                    // fall back to a dotted name and throws.
                    MetaData((JObject)metadataTable.Value, metadataTableName, "", ref dataset);
                }
                else
                    MetaData(metadataObject, metadataTableName, "", ref dataset);
            }

            JObject dataObject;
            dataObject = (JObject)datasetObject[Literal_Data];
            if (dataObject == null) 
                throw new InvalidJsonDatasetException(Error_MissingDataDeclaration);

            // Only the first property of data is loaded: its name picks the target table and its
            // value is the array of rows. Any further properties are ignored.
            JProperty dataTable = (JProperty)dataObject.First;

            Data((JArray)dataTable.Value, dataTable.Name, "", ref dataset);

            // Loaded rows become Unchanged, so ChangesFromDataset later sends only edits made
            // after loading; when loading into an existing dataset, any edits already pending in
            // it are accepted too.
            dataset.AcceptChanges();

            return dataset;
        }

        /// <summary>
        /// Produces a JSON object representing the rows of the dataset's
        /// first table
        /// </summary>
        /// <returns>A Json Property naming the dataset type and containing the object</returns>
        /// <param name="dataset">The ADO.NET dataset</param>
        public static JProperty FromDataset(DataSet dataset)
        {
            DataTable datasetTable;

            // Only the first table is written at the top level; other tables appear only as nested
            // children of its rows through Array. A dataset with no tables throws here.
            datasetTable = dataset.Tables[0];
            DataRow[] rows = new DataRow[datasetTable.Rows.Count];
            datasetTable.Rows.CopyTo(rows, 0);

            // Output shape is {"dataset": {"name": ..., "data": {tableName: [rows]}}}. It carries
            // no metaData, so ToDataset accepts this object only together with an existing
            // DataSet.
            return new JProperty(
                Literal_Dataset,
                new JObject(
                    new JProperty(Literal_Name, dataset.DataSetName),
                    new JProperty(
                        Literal_Data,
                        new JObject(new JProperty(datasetTable.TableName, 
                                                Array(datasetTable, rows, new JArray()))))));
        }

        /// <summary>
        /// Produces a JSON object representig the changes of the dataset's
        /// first table
        /// </summary>
        /// <returns>A Json Property naming the changes type and containing the object</returns>
        /// <param name="dataset">The ADO.NET dataset</param>
        public static JProperty ChangesFromDataset(DataSet dataset)
        {
            DataSet changesDataset;
            DataTable datasetTable;

            // GetChanges returns null when nothing is pending, which would fail below;
            // Session.Save calls this only after HasChanges is true.
            changesDataset = dataset.GetChanges();
            // GetChanges copies the unchanged parent rows of added and changed rows but not those
            // of deleted rows, so a delete with no other change below the first table would never
            // be reached; those parents are copied here.
            foreach (DataTable table in dataset.Tables)
                foreach (DataRow row in table.Rows)
                    if (row.RowState == DataRowState.Deleted)
                        CopyParentRows(row, changesDataset);
            // The copy's first table is the top level; changes in other tables are reached only
            // through nested relations from its rows.
            datasetTable = changesDataset.Tables[0];
            DataRow[] rows = new DataRow[datasetTable.Rows.Count];
            datasetTable.Rows.CopyTo(rows, 0);

            // Output shape is {"deltaDataset": {tableName: [{action: row}, ...]}}. childcolumns is
            // null because top-level rows have no parent link to leave out.
            return new JProperty(
                Literal_DeltaDataset,
                new JObject(
                        DeltaArray(datasetTable, rows, new JArray(), null)));
        }

        #endregion api

        #region Implementation
        /// <summary>
        /// Maps the server's field type names to column types: integer, largeInt and currency all
        /// become Int64; date, dateTime and timeStamp become DateTime; string and memo become
        /// String. "dataset" is not mapped, because MetaData turns it into a child table before
        /// calling this, and any other name throws ArgumentException.
        /// </summary>
        private static Type StringToType(string fieldType)
        {
            switch (fieldType)
            {
                case FieldType_Integer:
                    return Type.GetType("System.Int64");
                case FieldType_LargeInt:
                    return Type.GetType("System.Int64");
                case FieldType_String:
                    return Type.GetType("System.String");
                case FieldType_TimeStamp:
                    return Type.GetType("System.DateTime");
                case FieldType_DateTime:
                    return Type.GetType("System.DateTime");
                case FieldType_Date:
                    return Type.GetType("System.DateTime");
                case FieldType_Currency:
                    return Type.GetType("System.Int64");
                case FieldType_Boolean:
                    return Type.GetType("System.Boolean");
                case FieldType_Double:
                    return Type.GetType("System.Double");
                case FieldType_Blob:
                    return Type.GetType("System.Byte[]");
                case FieldType_Memo:
                    return Type.GetType("System.String");
                default:
                    throw new ArgumentException("Field Type " + fieldType + " not supported");
            }


        }
        
        /// <summary>
        /// Creates a metadata table from the metadata JSON object and adds it to the dataset
        /// </summary>
        private static void MetaData(JObject metadataObject, string tableName, string parentTableName, ref DataSet dataset)
        {
            DataTable dataTable;
            try
            {
                dataTable = new DataTable(tableName);
                dataset.Tables.Add(dataTable);
            }
            catch (DuplicateNameException)
            {
                // A later table with the same name, e.g. a child "items" under "orders" when an
                // "items" table exists, is added as "orders.items"; Data looks up that dotted name
                // first. If the dotted name is also taken, Add throws DuplicateNameException from
                // inside this catch.
                if (!String.IsNullOrEmpty(parentTableName))
                {
                    dataTable = new DataTable(parentTableName + '.' + tableName);
                    dataset.Tables.Add(dataTable);
                }
                else
                    throw;
            }

            // Set only once a relation to a parent is actually added; the check at the end fails a
            // non-root table without one.
            bool usesChildRelation = false;

            // Primary key column names in declaration order; several PKField flags form a
            // composite key, set only after all columns exist.
            List<string> keys = new List<string>();
            //iterate through metadataObject, each metadataProperty is a column
            foreach (JProperty metadataProperty in metadataObject.Properties())
            {
                // A declaration with "type" is a column or, for "dataset", a child table; one
                // without "type" is itself read as a child table's column list.
                JObject fieldObject = (JObject)metadataProperty.Value;
                if (fieldObject.ContainsKey(Literal_Type))
                {
                    string fieldType;
                    fieldType = (string)fieldObject[Literal_Type];
                    if (fieldType == "dataset")
                    {
                        // The child table is built at this point in the loop, so any column of
                        // this table that the child's linkField names must be declared earlier in
                        // this object.
                        MetaData((JObject)fieldObject[Literal_MetaData], 
                                    metadataProperty.Name, tableName, ref dataset);
                    }
                    else
                    {
                        DataColumn column = null;
                        try
                        {
                            // A failed add is only written to the console and leaves column null,
                            // so a "required" flag on that field is skipped and a relation fails.
                            column = dataTable.Columns.Add(metadataProperty.Name, StringToType(fieldType));
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(String.Format("error adding column: {0}, name = {1}, table = {2}", e.Message, metadataProperty.Name, dataTable.TableName));
                        }
                        // Only two flags act here: PKField adds the column to the key and required
                        // forbids DBNull in it; any other flag value is ignored.
                        if (fieldObject.ContainsKey(Literal_Flags))
                        {
                            JArray flags = (JArray)metadataProperty.Value[Literal_Flags];
                            foreach (JToken flag in flags)
                            {
                                string flagName = (string)flag;
                                switch (flagName)
                                {
                                    case Literal_PKField:
                                        keys.Add(metadataProperty.Name);
                                        break;
                                    case Literal_Required:
                                        if (column != null)
                                            column.AllowDBNull = false;
                                        break;
                                }
                            }
                        }
                        if (!String.IsNullOrEmpty((string)fieldObject[Literal_LinkField]))
                        {
                            string RelationChildTableName = tableName;
                            string RelationChildFieldName = metadataProperty.Name;
                            string link = (string)fieldObject[Literal_LinkField];
                            // Split at the last dot, so "orders.items.lineNo" names table
                            // "orders.items" and field "lineNo". A link with no dot gives -1, and
                            // Substring throws outside the try below.
                            int splitIndex = link.LastIndexOf(".");
                            string RelationParentTableName = link.Substring(0, splitIndex);
                            string RelationParentFieldName = link.Substring(splitIndex + 1);
                            try
                            {
                                // With createConstraints true the relation also adds a unique
                                // constraint on the parent column and a foreign key on this one,
                                // so a parent row must exist before its children are added. A name
                                // looks like "items.orderNo=>orders.orderNo". The relation is
                                // nested only when the link points at the enclosing table; nested
                                // relations are the ones Array, DeltaArray and CopyParentRows
                                // follow.
                                DataRelation nested = new DataRelation(
                                        String.Format("{0}.{1}=>{2}.{3}", RelationChildTableName, RelationChildFieldName,
                                                        RelationParentTableName, RelationParentFieldName),
                                        dataset.Tables[RelationParentTableName].Columns[RelationParentFieldName], 
                                        column, true)
                                        {
                                            Nested = (parentTableName.Equals(RelationParentTableName, 
                                                        StringComparison.OrdinalIgnoreCase))
                                        };
                                dataset.Relations.Add(nested);
                                usesChildRelation = true;
                            }
                            catch (Exception e)
                            {
                                // A missing parent table or column ends up here and is only
                                // logged; usesChildRelation then stays false and the check at the
                                // end throws.
                                Console.WriteLine(String.Format("error adding relation: {0}, RelationChildTableName = {1}, RelationChildFieldName = {2}, RelationParentTableName = {3}, RelationParentFieldName = {4}",
                                    e.Message, RelationChildTableName, RelationChildFieldName,
                                        RelationParentTableName, RelationParentFieldName));
                            }
                        }
                    }
                }
                else  //nested object
                {
                    // The property name becomes the child table's name and this table its parent,
                    // as for a "dataset" field.
                    MetaData(fieldObject, metadataProperty.Name, tableName, ref dataset);
                }
            }
            if (keys.Count > 0)
            {
                DataColumn[] PKcolumns = new DataColumn[keys.Count];
                for (int i = 0; i < keys.Count; i++) 
                {
                    PKcolumns[i] = dataTable.Columns[keys[i]];
                }
                dataTable.PrimaryKey = PKcolumns;
            }
            // Every table except the one named like the DataSet, compared ignoring case, needs a
            // working parent relation. The plain Exception thrown here comes after this table and
            // its children were already added to the dataset.
            if ((!string.Equals(dataset.DataSetName, tableName, StringComparison.OrdinalIgnoreCase)) && (!usesChildRelation))
                throw new Exception(tableName + ": Parent relation not specified");
        }

        /// <summary>
        /// Creates a data table from the data JSON object and adds the values to the table
        /// in the dataset
        /// </summary>
        private static void Data(JArray dataRowsArray, string tableName, string parentTableName, ref DataSet dataset)
        {
            DataTable dataTable = null;
            // The dotted name is tried first to match MetaData's fallback naming, then the plain
            // name; a table found under neither throws.
            if (!String.IsNullOrEmpty(parentTableName)) 
                dataTable = dataset.Tables[parentTableName + '.' + tableName];
            if (dataTable == null)
                dataTable = dataset.Tables[tableName];
            if (dataTable == null)
                throw new Exception("Table not found: " + tableName);

            //iterate through the rows object 
            foreach (JObject dataRowObject in dataRowsArray)
            {
                DataRow newRow = dataTable.NewRow();
                foreach (JProperty dataProperty in dataRowObject.Properties())
                {
                    // Arrays are child rows, handled after this row is added; null values are
                    // skipped, so the column keeps its default. Property names must match column
                    // names, since an unknown name throws from the indexer outside the try.
                    if (dataProperty.Value.Type != JTokenType.Array && dataProperty.Value != null && dataProperty.Value.Type != JTokenType.Null)
                        newRow[dataProperty.Name] = dataProperty.Value;
                }
                // A row the table rejects, for example for a duplicate key, a null in a required
                // column or a missing parent, is only logged and dropped, yet its child arrays are
                // still read.
                try
                {
                    dataTable.Rows.Add(newRow);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Error adding data row, TableName = " + tableName + ": " + e.Message);
                }
                // Children are read only after their parent row is in the table, so the foreign
                // key from MetaData's relation can find it; tableName is passed as the parent for
                // the dotted lookup.
                foreach (JProperty dataProperty in dataRowObject.Properties()) //iterate through childrows (if any)
                {
                    if (dataProperty.Value.Type == JTokenType.Array) 
                    {
                        //now iterate through each element of the array
                        Data((JArray)dataProperty.Value, dataProperty.Name, tableName, ref dataset);
                    }
                }
            }
        }

        /// <summary>
        /// Writes rows in order. Each row's nested child rows are written inside the row object,
        /// as an array property named after the child table, the layout Data reads.
        /// </summary>
        internal static JArray Array(DataTable datasetTable, DataRow[] tableRows, JArray jsonRowsArray)
        {

            foreach (DataRow tableRow in tableRows)
            {
                JObject jsonRow = new JObject();
                //Add this row's fields to the JSON
                foreach (DataColumn column in datasetTable.Columns)
                {
                    // Every column is written, nulls included, in column order.
                    jsonRow.Add(column.ColumnName, new JValue(tableRow[column]));
                }
                jsonRowsArray.Add(jsonRow);

                //Then see if this row parent/child rows
                foreach (DataRelation childRelation in datasetTable.ChildRelations)
                {
                    // Only nested relations are followed, and a row with no child rows gets no
                    // array property at all.
                    if (childRelation.Nested && tableRow.GetChildRows(childRelation).Length > 0)
                    {
                        JArray childRowsArray = new JArray();
                        jsonRow.Add(
                            new JProperty(
                                    childRelation.ChildTable.TableName,
                                    Array(childRelation.ChildTable, tableRow.GetChildRows(childRelation), childRowsArray))
                            );
                    }
                }
            }
            return jsonRowsArray;
        }

        /// <summary>
        /// Copies a row's unchanged parent rows through nested relations, found by the row's
        /// original keys, into the changes copy from the first table down, where not there yet.
        /// </summary>
        private static void CopyParentRows(DataRow row, DataSet changesDataset)
        {
            foreach (DataRelation parentRelation in row.Table.ParentRelations)
            {
                // Non-nested relations are skipped. The Original version is used because a deleted
                // row has no Current one, so its parent is found through the key it held before
                // deletion.
                DataRow parentRow = parentRelation.Nested ? row.GetParentRow(parentRelation, DataRowVersion.Original) : null;
                if (parentRow == null)
                    continue;
                // Recursing first imports grandparents before parents, so each imported row's own
                // parent is already in the copy when its foreign key is checked.
                CopyParentRows(parentRow, changesDataset);
                DataTable changesTable = changesDataset.Tables[parentRow.Table.TableName];
                // Modified parents are already in the copy from GetChanges, so only Unchanged ones
                // are imported; the Find by primary key stops a parent shared by several deleted
                // rows from being imported twice. Find needs the parent table to have a primary
                // key.
                if (parentRow.RowState == DataRowState.Unchanged
                        && changesTable.Rows.Find(parentRow.Table.PrimaryKey.Select(column => parentRow[column]).ToArray()) == null)
                    changesTable.ImportRow(parentRow);
            }
        }

        /// <summary>
        /// Parses the data table and creates an array of changes
        /// </summary>
        internal static JProperty DeltaArray(DataTable datasetTable, DataRow[] tableRows, JArray jsonRowsArray,
                    DataColumn[] childcolumns)
        {
            // Each row's state decides both which columns are written and the action name wrapping
            // it.
            foreach (DataRow tableRow in tableRows)
            {
                JObject jsonRow = new JObject();
                //Add this row's fields to the JSON
                foreach (DataColumn column in datasetTable.Columns)
                {
                    if (tableRow.RowState == DataRowState.Modified)
                    {
                        //lets see if we changed the value and which one
                        JObject valueChange = new JObject();
                        // A changed column gets oldValue, and a key column always does. For
                        // example, priority changed from 1 to 2 on key activityNo 5 gives
                        // "priority":{"oldValue":1,"newValue":2} and "activityNo":{"oldValue":5}.
                        // Unchanged non-key columns are omitted.
                        if (!tableRow[column, DataRowVersion.Current].Equals(tableRow[column, DataRowVersion.Original])
                                || System.Array.IndexOf(datasetTable.PrimaryKey, column) > -1)
                        {
                            valueChange.Add(new JProperty("oldValue", tableRow[column, DataRowVersion.Original]));
                        }
                        if (!tableRow[column, DataRowVersion.Current].Equals(tableRow[column, DataRowVersion.Original]))
                        {
                            valueChange.Add(new JProperty("newValue", tableRow[column, DataRowVersion.Current]));
                        }
                        if (valueChange.Count > 0) //we detected a change
                        {
                            jsonRow.Add(column.ColumnName, valueChange);
                        }
                    }
                    else
                    {
                        if (tableRow.RowState == DataRowState.Added)
                        {
                            // Added rows send only non-null values and leave out the columns
                            // linking them to the parent they are nested under; that link is then
                            // given only by where the row sits in the output.
                            if (!tableRow.IsNull(column)
                                && (childcolumns==null || System.Array.IndexOf(childcolumns, column) == -1))
                                //allow only values not null or parent child row
                            {
                                jsonRow.Add(column.ColumnName, new JValue(tableRow[column, DataRowVersion.Current]));
                            }
                        }
                        else
                        {
                            // A deleted row sends every column from its Original version, the only
                            // one it has. An unchanged row, present only as a parent of changed
                            // rows, sends just its key columns.
                            if (tableRow.RowState != DataRowState.Unchanged
                                || System.Array.IndexOf(datasetTable.PrimaryKey, column) > -1)
                            {
                                jsonRow.Add(column.ColumnName, new JValue(tableRow[column, DataRowVersion.Original]));
                            }
                        }
                    }
                }

                // The action becomes the single property name wrapping the row, for example
                // {"delete": {...}}.
                var action = "";
                if (tableRow.RowState == DataRowState.Unchanged)
                {
                    action = "none";
                }
                if (tableRow.RowState == DataRowState.Added)
                {
                    action = "insert";
                }
                if (tableRow.RowState == DataRowState.Modified)
                {
                    action = "update";
                }
                if (tableRow.RowState == DataRowState.Deleted)
                {
                    action = "delete";
                }
                //Then see if this row parent/child rows
                foreach (DataRelation childRelation in datasetTable.ChildRelations)
                {
                    if (!childRelation.Nested)
                        continue;
                    // Deleted child rows are found only through the parent's original version,
                    // and a deleted parent has no current version.
                    var childRows = new List<DataRow>();
                    if (tableRow.RowState != DataRowState.Deleted)
                        childRows.AddRange(tableRow.GetChildRows(childRelation));
                    if (tableRow.HasVersion(DataRowVersion.Original))
                        childRows.AddRange(tableRow.GetChildRows(childRelation, DataRowVersion.Original)
                            .Where(childRow => childRow.RowState == DataRowState.Deleted));
                    // Child changes are written as a property named after the child table inside
                    // this row's object. The relation's child columns are passed on so that added
                    // children omit their link.
                    if (childRows.Count > 0)
                    {
                        JArray childRowsArray = new JArray();
                        jsonRow.Add(
                                DeltaArray(childRelation.ChildTable, childRows.ToArray(), childRowsArray, childRelation.ChildColumns)
                            );
                    }
                }
                jsonRowsArray.Add(
                    new JObject(new JProperty(action,
                                    jsonRow))
                    ); 
            }
            // Returns the rows under the table's name; callers place it in the deltaDataset object
            // or inside a parent row.
            return new JProperty(datasetTable.TableName,jsonRowsArray);
        }
        #endregion Implementation
    }
}
