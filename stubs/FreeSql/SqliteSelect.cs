// Stand-in for FreeSql, which the package registry here does not serve: ISelect<T1> on the table
// named after T1, with Where lambdas turned into SQL that has the values written in as literals.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace FreeSql
{
    /// <summary>
    /// Collects Where conditions and WithSql sources, then builds one SELECT aliased a. It reads
    /// from the table named exactly as T1's type name, or from the UNION ALL of the WithSql
    /// queries. Conditions are joined by AND, lambda values are written inline as literals, and
    /// only WithSql parameters are bound.
    /// </summary>
    internal class SqliteSelect<T1> : ISelect<T1> where T1 : class
    {
        private readonly SqliteAdo _ado;
        private readonly List<string> _wheres = new List<string>();
        private readonly List<string> _withSqls = new List<string>();
        private readonly List<KeyValuePair<string, object>> _parms = new List<KeyValuePair<string, object>>();

        public SqliteSelect(SqliteAdo ado)
        {
            _ado = ado;
        }

        public ISelect<T1> Where(Expression<Func<T1, bool>> exp)
        {
            _wheres.Add(Translate(exp.Body, exp.Parameters[0]));
            return this;
        }

        public ISelect<T1> WithSql(string sql, object parms = null)
        {
            _withSqls.Add(sql);
            _parms.AddRange(SqliteValues.PropertiesOf(parms));
            return this;
        }

        public string ToSql()
        {
            return BuildSql(string.Join(", ", Columns().Select(c => "a.\"" + c + "\"")));
        }

        public List<T1> ToList()
        {
            return _ado.Query<T1>(ToSql(), _parms);
        }

        public List<T1> ToList(string fields)
        {
            return _ado.Query<T1>(BuildSql(fields), _parms);
        }

        public List<TReturn> ToList<TReturn>(string fields)
        {
            return _ado.Query<TReturn>(BuildSql(fields), _parms);
        }

        private string BuildSql(string fields)
        {
            var source = _withSqls.Count == 0
                ? typeof(T1).Name
                : "(" + string.Join(" UNION ALL ", _withSqls.Select(s => "SELECT * FROM (" + s + ")")) + ")";
            var sql = "SELECT " + fields + " FROM " + source + " a";
            if (_wheres.Count > 0)
            {
                sql += " WHERE " + string.Join(" AND ", _wheres);
            }
            return sql;
        }

        /// <summary>The public settable properties of T1, one column each.</summary>
        private static IEnumerable<string> Columns()
        {
            return typeof(T1).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanWrite && p.GetSetMethod() != null)
                .Select(p => p.Name);
        }

        /// <summary>
        /// Only &amp;&amp;, || and the six comparisons are translated here; any other lambda body,
        /// such as a method call or a bare bool property, throws in this stub, whereas FreeSql
        /// translates such expressions.
        /// </summary>
        private static string Translate(Expression expression, ParameterExpression parameter)
        {
            var binary = (BinaryExpression)expression;
            switch (binary.NodeType)
            {
                case ExpressionType.AndAlso:
                    return "(" + Translate(binary.Left, parameter) + " AND " + Translate(binary.Right, parameter) + ")";
                case ExpressionType.OrElse:
                    return "(" + Translate(binary.Left, parameter) + " OR " + Translate(binary.Right, parameter) + ")";
            }
            var op = Operator(binary.NodeType);
            var leftColumn = Column(binary.Left, parameter);
            var rightColumn = Column(binary.Right, parameter);
            if (leftColumn == null && rightColumn != null)
            {
                // value op column: the column goes first with the comparison mirrored
                return rightColumn + " " + Operator(Mirror(binary.NodeType)) + " " + Value(binary.Left);
            }
            return leftColumn + " " + op + " " + (rightColumn ?? Value(binary.Right));
        }

        /// <summary>a."Name" for a property of the lambda parameter (conversions such as enum to int skipped), else null.</summary>
        private static string Column(Expression expression, ParameterExpression parameter)
        {
            while (expression.NodeType == ExpressionType.Convert || expression.NodeType == ExpressionType.ConvertChecked)
            {
                expression = ((UnaryExpression)expression).Operand;
            }
            return expression is MemberExpression member && member.Expression == parameter
                ? "a.\"" + member.Member.Name + "\""
                : null;
        }

        private static string Value(Expression expression)
        {
            var value = Expression.Lambda<Func<object>>(Expression.Convert(expression, typeof(object))).Compile()();
            return SqliteValues.ToLiteral(value);
        }

        private static ExpressionType Mirror(ExpressionType type)
        {
            switch (type)
            {
                case ExpressionType.LessThan: return ExpressionType.GreaterThan;
                case ExpressionType.LessThanOrEqual: return ExpressionType.GreaterThanOrEqual;
                case ExpressionType.GreaterThan: return ExpressionType.LessThan;
                case ExpressionType.GreaterThanOrEqual: return ExpressionType.LessThanOrEqual;
                default: return type;
            }
        }

        private static string Operator(ExpressionType type)
        {
            switch (type)
            {
                case ExpressionType.Equal: return "=";
                case ExpressionType.NotEqual: return "<>";
                case ExpressionType.LessThan: return "<";
                case ExpressionType.LessThanOrEqual: return "<=";
                case ExpressionType.GreaterThan: return ">";
                case ExpressionType.GreaterThanOrEqual: return ">=";
                default: throw new NotSupportedException(type.ToString());
            }
        }
    }
}
