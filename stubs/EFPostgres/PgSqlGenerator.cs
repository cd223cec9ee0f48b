// Stand-in for the SQL generator of the SQL Server provider of Entity Framework 6: turns the query,
// insert, update and delete command trees into PostgreSQL SQL. Every value of the tree becomes a
// parameter; only identifiers, operators and function names are written into the SQL text.
// Each relational node becomes one sub-select with fresh column names (c1, c2, ...); a Shape maps the
// node's (nested) row type onto those columns.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;

namespace EFPostgres
{
    internal sealed class PgSqlGenerator
    {
        /// <summary>A scalar SQL expression (Sql) or a row of named members (Kids).</summary>
        private sealed class SqlNode
        {
            public string Sql;
            public List<KeyValuePair<string, SqlNode>> Kids;
            public static SqlNode Leaf(string sql) { return new SqlNode { Sql = sql }; }
            public static SqlNode Row() { return new SqlNode { Kids = new List<KeyValuePair<string, SqlNode>>() }; }
            public SqlNode Add(string name, SqlNode kid) { Kids.Add(new KeyValuePair<string, SqlNode>(name, kid)); return this; }
            public SqlNode Get(string name) { return Kids.First(k => k.Key == name).Value; }
            public IEnumerable<SqlNode> Leaves() { return Kids == null ? new[] { this } : Kids.SelectMany(k => k.Value.Leaves()); }
            public SqlNode Map(Func<string, string> f)
            {
                if (Kids == null) return Leaf(f(Sql));
                var r = Row();
                foreach (var k in Kids) r.Add(k.Key, k.Value.Map(f));
                return r;
            }
        }

        /// <summary>A relation: a FROM item, its row shape (leaves are column names) and the columns it is ordered by.</summary>
        private sealed class Rel
        {
            public string From;
            public SqlNode Shape;
            public List<KeyValuePair<string, bool>> Order = new List<KeyValuePair<string, bool>>();
        }

        private readonly NpgsqlCommand command;
        private readonly Dictionary<string, SqlNode> scope = new Dictionary<string, SqlNode>();
        private int names;

        private PgSqlGenerator(NpgsqlCommand command) { this.command = command; }

        public static PgCommand CreateCommand(DbCommandTree tree)
        {
            var cmd = new PgCommand();
            // Each tree parameter gets only a DbType from DbTypeOf, with no size, precision or
            // scale taken from the type's facets; the SQL Server provider sets those on its
            // parameters.
            foreach (var p in tree.Parameters)
                cmd.Inner.Parameters.Add(new NpgsqlParameter(p.Key, DbTypeOf(p.Value)));
            var g = new PgSqlGenerator(cmd.Inner);
            // Query, insert, update and delete trees are handled, and any other tree throws
            // NotSupportedException; the SQL Server provider also builds commands from function
            // command trees (stored procedure calls).
            if (tree is DbQueryCommandTree) cmd.CommandText = g.Query(((DbQueryCommandTree)tree).Query);
            else if (tree is DbInsertCommandTree) cmd.CommandText = g.Insert((DbInsertCommandTree)tree);
            else if (tree is DbUpdateCommandTree) cmd.CommandText = g.Update((DbUpdateCommandTree)tree);
            else if (tree is DbDeleteCommandTree) cmd.CommandText = g.Delete((DbDeleteCommandTree)tree);
            else throw new NotSupportedException(tree.GetType().Name);
            return cmd;
        }

        // ---------- statements ----------

        private string Query(DbExpression query)
        {
            var rel = Relation(query);
            string a = Alias();
            return "SELECT " + string.Join(", ", rel.Shape.Leaves().Select(l => a + "." + Q(l.Sql))) + " FROM " + rel.From + " AS " + a + OrderBy(a, rel.Order);
        }

        private string Insert(DbInsertCommandTree tree)
        {
            string a, table = TargetTable(tree.Target, out a);
            var sets = tree.SetClauses.Cast<DbSetClause>().ToList();
            var sql = "INSERT INTO " + table + " AS " + a + (sets.Count == 0 ? " DEFAULT VALUES" :
                " (" + string.Join(", ", sets.Select(s => Q(((DbPropertyExpression)s.Property).Property.Name))) + ") VALUES (" + string.Join(", ", sets.Select(s => Scalar(s.Value).Sql)) + ")");
            return sql + Returning(tree.Returning);
        }

        private string Update(DbUpdateCommandTree tree)
        {
            string a, table = TargetTable(tree.Target, out a);
            var sets = tree.SetClauses.Cast<DbSetClause>().Select(s => Q(((DbPropertyExpression)s.Property).Property.Name) + " = " + Scalar(s.Value).Sql).ToList();
            if (sets.Count == 0)
            {
                // nothing to change in this table: a no-op assignment still counts the row for the concurrency check
                string key = ((DbScanExpression)tree.Target.Expression).Target.ElementType.KeyMembers[0].Name;
                sets.Add(Q(key) + " = " + a + "." + Q(key));
            }
            return "UPDATE " + table + " AS " + a + " SET " + string.Join(", ", sets) + " WHERE " + Scalar(tree.Predicate).Sql + Returning(tree.Returning);
        }

        private string Delete(DbDeleteCommandTree tree)
        {
            string a, table = TargetTable(tree.Target, out a);
            return "DELETE FROM " + table + " AS " + a + " WHERE " + Scalar(tree.Predicate).Sql;
        }

        private string TargetTable(DbExpressionBinding target, out string alias)
        {
            var set = ((DbScanExpression)target.Expression).Target;
            string a = alias = Alias();
            scope[target.VariableName] = ScanShape(set).Map(c => a + "." + Q(c));
            return TableName(set);
        }

        private string Returning(DbExpression returning)
        {
            if (returning == null) return string.Empty;
            var row = Scalar(returning);
            return " RETURNING " + string.Join(", ", row.Kids.Select(k => k.Value.Sql + " AS " + Q(k.Key)));
        }

        // ---------- relations ----------

        private Rel Relation(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    {
                        var set = ((DbScanExpression)e).Target;
                        return new Rel { From = TableName(set), Shape = ScanShape(set) };
                    }
                case DbExpressionKind.Filter:
                    {
                        var f = (DbFilterExpression)e;
                        var input = Relation(f.Input.Expression);
                        string a = Bind(f.Input.VariableName, input);
                        string where = Scalar(f.Predicate).Sql;
                        return new Rel { From = "(SELECT " + a + ".* FROM " + input.From + " AS " + a + " WHERE " + where + OrderBy(a, input.Order) + ")", Shape = input.Shape, Order = input.Order };
                    }
                case DbExpressionKind.Project:
                    {
                        var p = (DbProjectExpression)e;
                        var input = Relation(p.Input.Expression);
                        string a = Bind(p.Input.VariableName, input);
                        var items = new List<string>();
                        var shape = Columns(Scalar(p.Projection), items);
                        items.AddRange(input.Order.Select(o => a + "." + Q(o.Key)));
                        return new Rel { From = Select(items, input.From + " AS " + a, OrderBy(a, input.Order)), Shape = shape, Order = input.Order };
                    }
                case DbExpressionKind.Sort:
                case DbExpressionKind.Skip:
                    {
                        var binding = e is DbSortExpression ? ((DbSortExpression)e).Input : ((DbSkipExpression)e).Input;
                        var keys = e is DbSortExpression ? ((DbSortExpression)e).SortOrder : ((DbSkipExpression)e).SortOrder;
                        var input = Relation(binding.Expression);
                        string a = Bind(binding.VariableName, input);
                        var items = new List<string> { a + ".*" };
                        var order = new List<KeyValuePair<string, bool>>();
                        foreach (var k in keys)
                        {
                            string c = Column();
                            string key = Scalar(k.Expression).Sql;
                            // SQL Server's German collation sorts text regardless of case, umlauts next to their vowels
                            if (KindOf(k.Expression.ResultType) == PrimitiveTypeKind.String) key = "(" + key + ") COLLATE \"de-x-icu\"";
                            items.Add(key + " AS " + Q(c));
                            order.Add(new KeyValuePair<string, bool>(c, !k.Ascending));
                        }
                        string tail = " ORDER BY " + string.Join(", ", order.Select(o => Q(o.Key) + Direction(o.Value)));
                        if (e is DbSkipExpression) tail += " OFFSET " + Scalar(((DbSkipExpression)e).Count).Sql;
                        return new Rel { From = Select(items, input.From + " AS " + a, tail), Shape = input.Shape, Order = order };
                    }
                case DbExpressionKind.Limit:
                    {
                        var l = (DbLimitExpression)e;
                        var input = Relation(l.Argument);
                        string a = Alias();
                        return new Rel { From = Select(new List<string> { a + ".*" }, input.From + " AS " + a, OrderBy(a, input.Order) + " LIMIT " + Scalar(l.Limit).Sql), Shape = input.Shape, Order = input.Order };
                    }
                case DbExpressionKind.Distinct:
                    {
                        var input = Relation(((DbDistinctExpression)e).Argument);
                        string a = Alias();
                        var items = new List<string>();
                        var shape = Columns(input.Shape.Map(c => a + "." + Q(c)), items);
                        return new Rel { From = "(SELECT DISTINCT " + string.Join(", ", items) + " FROM " + input.From + " AS " + a + ")", Shape = shape };
                    }
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                case DbExpressionKind.FullOuterJoin:
                    {
                        var j = (DbJoinExpression)e;
                        var left = Relation(j.Left.Expression);
                        string a = Bind(j.Left.VariableName, left);
                        var right = Relation(j.Right.Expression);
                        string b = Bind(j.Right.VariableName, right);
                        string kind = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
                        string on = Scalar(j.JoinCondition).Sql;
                        return Combine(new[] { j.Left.VariableName, j.Right.VariableName }, left.From + " AS " + a + kind + right.From + " AS " + b + " ON " + on);
                    }
                case DbExpressionKind.CrossJoin:
                    {
                        var from = new List<string>();
                        foreach (var input in ((DbCrossJoinExpression)e).Inputs)
                        {
                            var r = Relation(input.Expression);
                            from.Add(r.From + " AS " + Bind(input.VariableName, r));
                        }
                        return Combine(((DbCrossJoinExpression)e).Inputs.Select(i => i.VariableName).ToArray(), string.Join(" CROSS JOIN ", from));
                    }
                case DbExpressionKind.CrossApply:
                case DbExpressionKind.OuterApply:
                    {
                        var ap = (DbApplyExpression)e;
                        var input = Relation(ap.Input.Expression);
                        string a = Bind(ap.Input.VariableName, input);
                        var apply = Relation(ap.Apply.Expression);
                        string b = Bind(ap.Apply.VariableName, apply);
                        string from = input.From + " AS " + a + (e.ExpressionKind == DbExpressionKind.CrossApply
                            ? " CROSS JOIN LATERAL " + apply.From + " AS " + b
                            : " LEFT OUTER JOIN LATERAL " + apply.From + " AS " + b + " ON TRUE");
                        return Combine(new[] { ap.Input.VariableName, ap.Apply.VariableName }, from);
                    }
                case DbExpressionKind.GroupBy:
                    {
                        var g = (DbGroupByExpression)e;
                        var input = Relation(g.Input.Expression);
                        string a = Bind(g.Input.VariableName, input);
                        scope[g.Input.GroupVariableName] = scope[g.Input.VariableName];
                        var props = ((RowType)((CollectionType)g.ResultType.EdmType).TypeUsage.EdmType).Properties;
                        var items = new List<string>();
                        var shape = SqlNode.Row();
                        var keys = g.Keys.Select(k => Scalar(k).Sql).ToList();
                        int i = 0;
                        foreach (var k in keys) shape.Add(props[i++].Name, Columns(SqlNode.Leaf(k), items));
                        foreach (DbAggregate agg in g.Aggregates)
                        {
                            var fa = (DbFunctionAggregate)agg;
                            string args = (fa.Distinct ? "DISTINCT " : "") + string.Join(", ", fa.Arguments.Select(x => Scalar(x).Sql));
                            shape.Add(props[i++].Name, Columns(SqlNode.Leaf("CAST(" + Aggregate(fa.Function.Name) + "(" + args + ") AS " + PgType(fa.ResultType) + ")"), items));
                        }
                        return new Rel { From = Select(items, input.From + " AS " + a, keys.Count == 0 ? "" : " GROUP BY " + string.Join(", ", keys)), Shape = shape };
                    }
                case DbExpressionKind.UnionAll:
                case DbExpressionKind.Intersect:
                case DbExpressionKind.Except:
                    {
                        var be = (DbBinaryExpression)e;
                        var left = Relation(be.Left);
                        var right = Relation(be.Right);
                        string a = Alias(), b = Alias();
                        var items = new List<string>();
                        var shape = Columns(left.Shape.Map(c => a + "." + Q(c)), items);
                        var rightLeaves = right.Shape.Leaves().Select(l => b + "." + Q(l.Sql)).ToList();
                        string op = e.ExpressionKind == DbExpressionKind.UnionAll ? " UNION ALL " : e.ExpressionKind == DbExpressionKind.Intersect ? " INTERSECT " : " EXCEPT ";
                        return new Rel { From = "(SELECT " + string.Join(", ", items) + " FROM " + left.From + " AS " + a + op + "SELECT " + string.Join(", ", rightLeaves) + " FROM " + right.From + " AS " + b + ")", Shape = shape };
                    }
                case DbExpressionKind.NewInstance:
                    {
                        // a collection written out, e.g. the single row under a query without FROM
                        SqlNode shape = null;
                        var selects = new List<string>();
                        foreach (var element in ((DbNewInstanceExpression)e).Arguments)
                        {
                            var items = new List<string>();
                            var s = Columns(Scalar(element), items);
                            if (shape == null) shape = s;
                            selects.Add("SELECT " + string.Join(", ", items));
                        }
                        if (shape == null) throw new NotSupportedException("empty collection");
                        if (selects.Count == 1) return new Rel { From = "(" + selects[0] + ")", Shape = shape };
                        return new Rel { From = "(" + string.Join(" UNION ALL ", selects) + ")", Shape = shape };
                    }
                default:
                    throw new NotSupportedException("PostgreSQL provider: relational expression " + e.ExpressionKind);
            }
        }

        /// <summary>The row of a join or apply: one member per input variable, each projected to fresh columns.</summary>
        private Rel Combine(string[] variables, string from)
        {
            var items = new List<string>();
            var shape = SqlNode.Row();
            foreach (var v in variables) shape.Add(v, Columns(scope[v], items));
            return new Rel { From = Select(items, from, ""), Shape = shape };
        }

        /// <summary>Adds "expr AS cN" items for every leaf of the value and returns its shape of column names.</summary>
        private SqlNode Columns(SqlNode value, List<string> items)
        {
            return value.Map(sql => { string c = Column(); items.Add(sql + " AS " + Q(c)); return c; });
        }

        private string Bind(string variable, Rel rel)
        {
            string a = Alias();
            scope[variable] = rel.Shape.Map(c => a + "." + Q(c));
            return a;
        }

        private static string Select(List<string> items, string from, string tail)
        {
            return "(SELECT " + string.Join(", ", items) + " FROM " + from + tail + ")";
        }

        private static string OrderBy(string alias, List<KeyValuePair<string, bool>> order)
        {
            return order.Count == 0 ? "" : " ORDER BY " + string.Join(", ", order.Select(o => alias + "." + Q(o.Key) + Direction(o.Value)));
        }

        // SQL Server sorts NULL as the smallest value
        private static string Direction(bool descending) { return descending ? " DESC NULLS LAST" : " ASC NULLS FIRST"; }

        private static SqlNode ScanShape(EntitySetBase set)
        {
            var row = SqlNode.Row();
            foreach (var p in set.ElementType.Members.OfType<EdmProperty>()) row.Add(p.Name, SqlNode.Leaf(p.Name));
            return row;
        }

        private static string TableName(EntitySetBase set)
        {
            MetadataProperty table;
            if (set.MetadataProperties.TryGetValue("Table", false, out table) && table.Value is string && (string)table.Value != "")
                return Q((string)table.Value);
            return Q(set.Name);
        }

        // ---------- scalars ----------

        private SqlNode Scalar(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant:
                    // Every constant becomes a new command parameter named v__N; the SQL Server
                    // generator writes most query constants into the SQL text as literals instead.
                    return SqlNode.Leaf(Parameter(((DbConstantExpression)e).Value, e.ResultType));
                case DbExpressionKind.Null:
                    return NullOf(e.ResultType);
                case DbExpressionKind.ParameterReference:
                    return SqlNode.Leaf("@" + ((DbParameterReferenceExpression)e).ParameterName);
                case DbExpressionKind.VariableReference:
                    return scope[((DbVariableReferenceExpression)e).VariableName];
                case DbExpressionKind.Property:
                    {
                        var p = (DbPropertyExpression)e;
                        return Scalar(p.Instance).Get(p.Property.Name);
                    }
                case DbExpressionKind.Equals: return Binary(e, " = ");
                case DbExpressionKind.NotEquals: return Binary(e, " <> ");
                case DbExpressionKind.LessThan: return Binary(e, " < ");
                case DbExpressionKind.LessThanOrEquals: return Binary(e, " <= ");
                case DbExpressionKind.GreaterThan: return Binary(e, " > ");
                case DbExpressionKind.GreaterThanOrEquals: return Binary(e, " >= ");
                case DbExpressionKind.And: return Binary(e, " AND ");
                case DbExpressionKind.Or: return Binary(e, " OR ");
                case DbExpressionKind.Plus: return Arithmetic(e, " + ");
                case DbExpressionKind.Minus: return Arithmetic(e, " - ");
                case DbExpressionKind.Multiply: return Arithmetic(e, " * ");
                case DbExpressionKind.Divide: return Arithmetic(e, " / ");
                case DbExpressionKind.Modulo: return Arithmetic(e, " % ");
                case DbExpressionKind.UnaryMinus: return SqlNode.Leaf("(-" + Scalar(((DbArithmeticExpression)e).Arguments[0]).Sql + ")");
                case DbExpressionKind.Not: return SqlNode.Leaf("(NOT " + Scalar(((DbNotExpression)e).Argument).Sql + ")");
                case DbExpressionKind.IsNull:
                    return SqlNode.Leaf("(" + string.Join(" AND ", Scalar(((DbIsNullExpression)e).Argument).Leaves().Select(l => l.Sql + " IS NULL")) + ")");
                case DbExpressionKind.Like:
                    {
                        var l = (DbLikeExpression)e;
                        // SQL Server compares case-insensitively and has no default escape character
                        string escape = l.Escape.ExpressionKind == DbExpressionKind.Null ? "''" : Scalar(l.Escape).Sql;
                        return SqlNode.Leaf("(" + Scalar(l.Argument).Sql + " ILIKE " + Scalar(l.Pattern).Sql + " ESCAPE " + escape + ")");
                    }
                case DbExpressionKind.Case:
                    {
                        var c = (DbCaseExpression)e;
                        return Case(c.When.Select(w => Scalar(w).Sql).ToList(), c.Then.Select(Scalar).ToList(), Scalar(c.Else));
                    }
                case DbExpressionKind.Cast:
                    return SqlNode.Leaf("CAST(" + Scalar(((DbCastExpression)e).Argument).Sql + " AS " + PgType(e.ResultType) + ")");
                case DbExpressionKind.In:
                    {
                        var i = (DbInExpression)e;
                        return SqlNode.Leaf("(" + Scalar(i.Item).Sql + " IN (" + string.Join(", ", i.List.Select(x => Scalar(x).Sql)) + "))");
                    }
                case DbExpressionKind.IsEmpty:
                    {
                        var input = Relation(((DbIsEmptyExpression)e).Argument);
                        return SqlNode.Leaf("(NOT EXISTS (SELECT 1 FROM " + input.From + " AS " + Alias() + "))");
                    }
                case DbExpressionKind.Element:
                    {
                        var input = Relation(((DbElementExpression)e).Argument);
                        string a = Alias();
                        var element = input.Shape.Map(c => "(SELECT " + a + "." + Q(c) + " FROM " + input.From + " AS " + a + ")");
                        // a scalar subquery: the rows have one column, and its value is the element
                        return e.ResultType.EdmType is PrimitiveType ? element.Leaves().Single() : element;
                    }
                case DbExpressionKind.NewInstance:
                    {
                        var ni = (DbNewInstanceExpression)e;
                        var members = ((StructuralType)ni.ResultType.EdmType).Members.OfType<EdmProperty>().ToList();
                        var row = SqlNode.Row();
                        for (int i = 0; i < ni.Arguments.Count; i++) row.Add(members[i].Name, Scalar(ni.Arguments[i]));
                        return row;
                    }
                case DbExpressionKind.Function:
                    return SqlNode.Leaf(Function((DbFunctionExpression)e));
                default:
                    throw new NotSupportedException("PostgreSQL provider: expression " + e.ExpressionKind);
            }
        }

        /// <summary>A CASE per column where the branches are rows.</summary>
        private static SqlNode Case(List<string> when, List<SqlNode> then, SqlNode otherwise)
        {
            if (otherwise.Kids != null)
            {
                var row = SqlNode.Row();
                foreach (var k in otherwise.Kids) row.Add(k.Key, Case(when, then.Select(t => t.Get(k.Key)).ToList(), k.Value));
                return row;
            }
            var sb = new StringBuilder("CASE");
            for (int i = 0; i < when.Count; i++) sb.Append(" WHEN ").Append(when[i]).Append(" THEN ").Append(then[i].Sql);
            return SqlNode.Leaf(sb.Append(" ELSE ").Append(otherwise.Sql).Append(" END").ToString());
        }

        private SqlNode Binary(DbExpression e, string op)
        {
            var b = (DbBinaryExpression)e;
            return SqlNode.Leaf("(" + Scalar(b.Left).Sql + op + Scalar(b.Right).Sql + ")");
        }

        private SqlNode Arithmetic(DbExpression e, string op)
        {
            var a = ((DbArithmeticExpression)e).Arguments;
            return SqlNode.Leaf("(" + Scalar(a[0]).Sql + op + Scalar(a[1]).Sql + ")");
        }

        private SqlNode NullOf(TypeUsage type)
        {
            if (type.EdmType is PrimitiveType) return SqlNode.Leaf("CAST(NULL AS " + PgType(type) + ")");
            var row = SqlNode.Row();
            foreach (var p in ((StructuralType)type.EdmType).Members.OfType<EdmProperty>()) row.Add(p.Name, NullOf(p.TypeUsage));
            return row;
        }

        private static readonly Dictionary<string, string> canonical = new Dictionary<string, string>
        {
            { "Concat", "({0} || {1})" }, { "Length", "char_length({0})" }, { "ToUpper", "upper({0})" }, { "ToLower", "lower({0})" },
            { "Trim", "btrim({0})" }, { "LTrim", "ltrim({0})" }, { "RTrim", "rtrim({0})" }, { "Substring", "substr({0}, {1}, {2})" },
            { "Left", "left({0}, {1})" }, { "Right", "right({0}, {1})" }, { "Replace", "replace({0}, {1}, {2})" }, { "Reverse", "reverse({0})" },
            { "IndexOf", "strpos({1}, {0})" },
            { "Contains", "(strpos(lower({0}), lower({1})) > 0)" }, { "StartsWith", "(strpos(lower({0}), lower({1})) = 1)" },
            { "EndsWith", "(right(lower({0}), char_length({1})) = lower({1}))" },
            { "Abs", "abs({0})" }, { "Ceiling", "ceiling({0})" }, { "Floor", "floor({0})" }, { "Power", "power({0}, {1})" },
            { "Round1", "round({0})" }, { "Round2", "round(CAST({0} AS numeric), {1})" }, { "Truncate2", "trunc(CAST({0} AS numeric), {1})" },
            { "Year", "date_part('year', {0})" }, { "Month", "date_part('month', {0})" }, { "Day", "date_part('day', {0})" },
            { "Hour", "date_part('hour', {0})" }, { "Minute", "date_part('minute', {0})" }, { "Second", "floor(date_part('second', {0}))" },
            { "DayOfYear", "date_part('doy', {0})" },
            { "CurrentDateTime", "LOCALTIMESTAMP" }, { "CurrentUtcDateTime", "(now() AT TIME ZONE 'UTC')" }, { "CurrentDateTimeOffset", "now()" },
            { "TruncateTime", "date_trunc('day', {0})" }, { "CreateDateTime", "make_timestamp({0}, {1}, {2}, {3}, {4}, {5})" },
            { "AddYears", "({0} + make_interval(years => {1}))" }, { "AddMonths", "({0} + make_interval(months => {1}))" },
            { "AddDays", "({0} + make_interval(days => {1}))" }, { "AddHours", "({0} + make_interval(hours => {1}))" },
            { "AddMinutes", "({0} + make_interval(mins => {1}))" }, { "AddSeconds", "({0} + make_interval(secs => {1}))" },
            { "DiffYears", "(date_part('year', {1}) - date_part('year', {0}))" },
            { "DiffMonths", "((date_part('year', {1}) - date_part('year', {0})) * 12 + date_part('month', {1}) - date_part('month', {0}))" },
            { "DiffDays", "(CAST({1} AS date) - CAST({0} AS date))" },
            { "DiffHours", "floor(date_part('epoch', date_trunc('hour', {1}) - date_trunc('hour', {0})) / 3600)" },
            { "DiffMinutes", "floor(date_part('epoch', date_trunc('minute', {1}) - date_trunc('minute', {0})) / 60)" },
            { "NewGuid", "gen_random_uuid()" },
            { "BitwiseAnd", "({0} & {1})" }, { "BitwiseOr", "({0} | {1})" }, { "BitwiseXor", "({0} # {1})" }, { "BitwiseNot", "(~{0})" },
        };

        private string Function(DbFunctionExpression f)
        {
            var args = f.Arguments.Select(a => (object)Scalar(a).Sql).ToArray();
            string name = f.Function.Name, template;
            // Only canonical functions in the Edm namespace are accepted, and every other function
            // throws NotSupportedException; the SQL Server generator also writes store functions
            // from the SqlServer namespace and user-defined functions.
            if (f.Function.NamespaceName != "Edm"
                || !(canonical.TryGetValue(name + args.Length, out template) || canonical.TryGetValue(name, out template)))
                throw new NotSupportedException("PostgreSQL provider: function " + f.Function.FullName);
            string sql = string.Format(CultureInfo.InvariantCulture, template, args);
            var kind = ((PrimitiveType)f.ResultType.EdmType).PrimitiveTypeKind;
            // date parts, rounding and differences come back as double or numeric: give them the type EF expects
            return kind == PrimitiveTypeKind.Boolean || kind == PrimitiveTypeKind.String ? sql : "CAST(" + sql + " AS " + PgType(f.ResultType) + ")";
        }

        private static string Aggregate(string name)
        {
            switch (name)
            {
                case "Count": case "BigCount": return "count";
                case "Sum": return "sum";
                case "Min": return "min";
                case "Max": return "max";
                case "Avg": return "avg";
                case "StDev": return "stddev_samp";
                case "StDevP": return "stddev_pop";
                case "Var": return "var_samp";
                case "VarP": return "var_pop";
                default: throw new NotSupportedException("PostgreSQL provider: aggregate " + name);
            }
        }

        // ---------- names, parameters and types ----------

        private string Parameter(object value, TypeUsage type)
        {
            string name = "v__" + (++names).ToString(CultureInfo.InvariantCulture);
            command.Parameters.Add(new NpgsqlParameter(name, DbTypeOf(type)) { Value = value ?? DBNull.Value });
            return "@" + name;
        }

        private string Alias() { return "t" + (++names).ToString(CultureInfo.InvariantCulture); }
        private string Column() { return "c" + (++names).ToString(CultureInfo.InvariantCulture); }
        private static string Q(string identifier) { return "\"" + identifier.Replace("\"", "\"\"") + "\""; }

        private static PrimitiveTypeKind KindOf(TypeUsage type) { return ((PrimitiveType)type.EdmType).PrimitiveTypeKind; }

        internal static DbType DbTypeOf(TypeUsage type)
        {
            switch (KindOf(type))
            {
                case PrimitiveTypeKind.Boolean: return DbType.Boolean;
                case PrimitiveTypeKind.Byte: case PrimitiveTypeKind.SByte: case PrimitiveTypeKind.Int16: return DbType.Int16;
                case PrimitiveTypeKind.Int32: return DbType.Int32;
                case PrimitiveTypeKind.Int64: return DbType.Int64;
                case PrimitiveTypeKind.Double: return DbType.Double;
                case PrimitiveTypeKind.Single: return DbType.Single;
                case PrimitiveTypeKind.Decimal: return DbType.Decimal;
                case PrimitiveTypeKind.DateTime: return DbType.DateTime;
                case PrimitiveTypeKind.DateTimeOffset: return DbType.DateTimeOffset;
                case PrimitiveTypeKind.Time: return DbType.Time;
                case PrimitiveTypeKind.Guid: return DbType.Guid;
                case PrimitiveTypeKind.Binary: return DbType.Binary;
                default: return DbType.String;
            }
        }

        internal static string PgType(TypeUsage type)
        {
            switch (KindOf(type))
            {
                case PrimitiveTypeKind.Boolean: return "boolean";
                case PrimitiveTypeKind.Byte: case PrimitiveTypeKind.SByte: case PrimitiveTypeKind.Int16: return "smallint";
                case PrimitiveTypeKind.Int32: return "integer";
                case PrimitiveTypeKind.Int64: return "bigint";
                case PrimitiveTypeKind.Double: return "double precision";
                case PrimitiveTypeKind.Single: return "real";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.DateTimeOffset: return "timestamptz";
                case PrimitiveTypeKind.Time: return "interval";
                case PrimitiveTypeKind.Guid: return "uuid";
                case PrimitiveTypeKind.Binary: return "bytea";
                default: return "text";
            }
        }
    }
}
