// Stand-in for the app server (see Server.cs): load and applyUpdates over the records it holds
// in memory, each record a root row with its child tables as arrays of child rows.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace AppServer.StandIn
{
    public partial class Server
    {
        /// <summary>
        /// The root table's fields of a class, in the metaData layout.
        /// </summary>
        private JObject Fields(string cls)
        {
            return (JObject)((JObject)classes[cls]).Properties().First().Value;
        }

        private static bool IsTable(JProperty field)
        {
            return (string)field.Value["type"] == "dataset";
        }

        private static IEnumerable<string> Keys(JObject fields)
        {
            return fields.Properties()
                .Where(field => field.Value["flags"]?.Any(flag => (string)flag == "PKField") == true)
                .Select(field => field.Name);
        }

        private JObject Load(string cls, JObject parameters)
        {
            long recNo = (long)parameters["recNo"];
            var rows = new JArray();
            if (recNo != -1)
            {
                string key = Keys(Fields(cls)).First();
                rows.Add(records[cls].FirstOrDefault(row => (long?)row[key] == recNo)
                         ?? throw new Refusal(Code_NotFound, cls + " " + recNo + " not found"));
            }
            var dataset = new JObject { { "name", cls }, { "tableName", cls } };
            if ((bool?)parameters["noMetadata"] != true)
                dataset.Add("metaData", classes[cls].DeepClone());
            dataset.Add("data", new JObject { { cls, rows } });
            return new JObject { { "dataset", dataset } };
        }

        private JObject ApplyUpdates(string cls, JObject parameters)
        {
            var delta = (JObject)parameters["deltaDataset"]
                        ?? throw new Refusal(Code_BadRequest, "Missing deltaDataset");
            var entries = delta[cls] as JArray ?? throw new Refusal(Code_BadRequest, "No " + cls + " rows in deltaDataset");
            return new JObject { { "result", ApplyRows(cls, cls, Fields(cls), records[cls], null, entries) } };
        }

        /// <summary>
        /// Applies the insert, update, delete and none entries of one table to its rows, then the
        /// child changes nested in each entry. Gives the key of the first row.
        /// </summary>
        private JToken ApplyRows(string cls, string table, JObject fields, JArray rows, JObject parent, JArray entries)
        {
            JToken first = null;
            foreach (JObject entry in entries)
            {
                JProperty change = entry.Properties().Single();
                var values = (JObject)change.Value;
                JObject row;
                if (change.Name == "insert")
                {
                    row = new JObject();
                    foreach (JProperty field in fields.Properties().Where(f => !IsTable(f)))
                    {
                        string link = (string)field.Value["linkField"];
                        if (link != null && parent != null)
                            row[field.Name] = parent[link.Substring(link.LastIndexOf('.') + 1)];
                        else if (values[field.Name] != null)
                            row[field.Name] = values[field.Name];
                    }
                    foreach (string key in Keys(fields))
                        row[key] = lastKeys[cls + "." + table] = lastKeys.GetValueOrDefault(cls + "." + table) + 1;
                    rows.Add(row);
                }
                else
                {
                    row = rows.Cast<JObject>().FirstOrDefault(r => Keys(fields).All(key =>
                              JToken.DeepEquals(r[key], values[key] is JObject old ? old["oldValue"] : values[key])))
                          ?? throw new Refusal(Code_NotFound, table + " row not found: " + values);
                    if (change.Name == "update")
                    {
                        foreach (JProperty value in values.Properties())
                        {
                            if (value.Value is JObject update && update.ContainsKey("newValue"))
                                row[value.Name] = update["newValue"];
                        }
                    }
                    else if (change.Name != "delete" && change.Name != "none")
                        throw new Refusal(Code_BadRequest, "Unknown change: " + change.Name);
                }
                first ??= row[Keys(fields).First()];
                if (change.Name == "delete")
                {
                    row.Remove();
                    continue;
                }
                foreach (JProperty child in fields.Properties().Where(IsTable))
                {
                    if (values[child.Name] is JArray childEntries)
                    {
                        if (!(row[child.Name] is JArray childRows))
                            row[child.Name] = childRows = new JArray();
                        ApplyRows(cls, child.Name, (JObject)child.Value["metaData"], childRows, row, childEntries);
                    }
                }
            }
            return first;
        }
    }
}
