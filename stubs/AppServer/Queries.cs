// Stand-in for the app server (see Server.cs): runQuery over the root rows of the records it
// holds. It always answers at once, never with code 7.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace AppServer.StandIn
{
    public partial class Server
    {
        private const StringComparison IgnoreCase = StringComparison.OrdinalIgnoreCase;

        private JObject RunQuery(string query, JObject parameters)
        {
            string cls = (string)queries[query]["class"], prefix = (string)queries[query]["prefix"];
            var aliases = (JObject)queries[query]["aliases"];
            JObject fields = Fields(cls);
            string key = Keys(fields).First();

            // Result columns: the root key, every other root field under the prefix, the aliases.
            var columns = new List<KeyValuePair<string, string>> { new(key, key) };
            foreach (JProperty field in fields.Properties().Where(f => !IsTable(f) && f.Name != key))
                columns.Add(new(prefix + field.Name, field.Name));
            foreach (JProperty alias in aliases.Properties())
                columns.Add(new(alias.Name, (string)alias.Value));

            // A root field or an alias of one, matched by name ignoring case.
            string FieldOf(string name) =>
                fields.Properties().FirstOrDefault(f => !IsTable(f) && f.Name.Equals(name, IgnoreCase))?.Name
                ?? (string)aliases.Properties().FirstOrDefault(a => a.Name.Equals(name, IgnoreCase))?.Value;
            JToken Param(string name) =>
                parameters.Properties().FirstOrDefault(p => p.Name.Equals(name, IgnoreCase))?.Value;

            var tests = new List<Func<JObject, bool>>();
            JArray includeCols = null;
            foreach (JProperty param in parameters.Properties())
            {
                string name = param.Name, stem = name.EndsWith("Combo", IgnoreCase) ? name[..^5]
                    : name.EndsWith("From", IgnoreCase) ? name[..^4] : name.EndsWith("To", IgnoreCase) ? name[..^2] : null;
                string field = FieldOf(name), type;
                if (name.Equals("includeCols", IgnoreCase))
                    includeCols = (JArray)param.Value;
                else if (field != null)
                {
                    type = (string)fields[field]["type"];
                    JToken combo = Param(name + "Combo");
                    if (combo != null)
                        tests.Add(row => Matches((int)combo, row[field], param.Value));
                    else
                        tests.Add(row => (param.Value is JArray any ? any.ToArray() : new[] { param.Value })
                            .Any(value => Compare(type, row[field], value) == 0));
                }
                else if (stem != null && (field = FieldOf(stem)) != null)
                {
                    type = (string)fields[field]["type"];
                    if (name.EndsWith("Combo", IgnoreCase))
                    {
                        if (Param(stem) == null)
                            tests.Add(row => Matches((int)param.Value, row[field], null));
                    }
                    else if (name.EndsWith("From", IgnoreCase))
                        tests.Add(row => Compare(type, row[field], param.Value) >= 0);
                    else
                        tests.Add(row => Compare(type, row[field], param.Value) <= 0);
                }
                else
                    throw new Refusal(Code_BadRequest, "Unknown query param: " + name);
            }
            if (includeCols != null)
                columns.RemoveAll(column => !includeCols.Any(c => (string)c == column.Key));

            var metaData = new JObject();
            foreach (var column in columns)
                metaData.Add(column.Key, new JObject { { "type", fields[column.Value]["type"] } });
            var rows = new JArray();
            foreach (JObject record in records[cls].Cast<JObject>().Where(r => tests.All(test => test(r))))
            {
                var row = new JObject();
                foreach (var column in columns)
                    row.Add(column.Key, record[column.Value] ?? JValue.CreateNull());
                rows.Add(row);
            }
            return new JObject
            {
                {
                    "dataset", new JObject
                    {
                        { "name", query },
                        { "tableName", query },
                        { "metaData", new JObject { { query, metaData } } },
                        { "data", new JObject { { query, rows } } },
                    }
                },
            };
        }

        /// <summary>
        /// Compares a stored field with a param by the field's type: numbers as numbers, dates as
        /// dates, strings ordinally. A blank field gives null: it matches no param.
        /// </summary>
        private static int? Compare(string type, JToken stored, JToken value)
        {
            if (stored == null || stored.Type == JTokenType.Null)
                return null;
            switch (type)
            {
                case "integer":
                case "largeInt":
                case "currency":
                case "double":
                    return ((decimal)stored).CompareTo((decimal)value);
                case "date":
                case "dateTime":
                case "timeStamp":
                    return ((DateTime)stored).CompareTo((DateTime)value);
                case "boolean":
                    return ((bool)stored).CompareTo((bool)value);
                default:
                    return string.CompareOrdinal((string)stored, (string)value);
            }
        }

        /// <summary>
        /// A string compare by a StringCompare_ code of the client's BaseSearchDataset, ignoring case.
        /// </summary>
        private static bool Matches(int code, JToken stored, JToken value)
        {
            string text = (string)stored ?? "";
            string[] values = value is JArray array ? array.Select(v => (string)v).ToArray()
                : new[] { (string)value ?? "" };
            string first = values.FirstOrDefault() ?? "";
            switch (code)
            {
                case 0: return true;
                case 1: return text.Equals(first, IgnoreCase);
                case 2: return !text.Equals(first, IgnoreCase);
                case 3: return text.Trim().Length == 0;
                case 4: return text.Trim().Length > 0;
                case 5: return text.StartsWith(first, IgnoreCase);
                case 6: return text.Contains(first, IgnoreCase);
                case 7: return values.Any(v => text.Equals(v, IgnoreCase));
                case 8: return !values.Any(v => text.Equals(v, IgnoreCase));
                case 9: return !text.StartsWith(first, IgnoreCase);
                case 10: return !text.Contains(first, IgnoreCase);
                default: throw new Refusal(Code_BadRequest, "Unknown compare code: " + code);
            }
        }
    }
}
