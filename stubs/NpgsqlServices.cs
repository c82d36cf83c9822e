// Stand-in for EntityFramework6.Npgsql (not served here): an EF6 provider for PostgreSQL that writes SQL for
// the command trees this site makes (scans, filters on equality, limits, inserts, updates and deletes) and
// hands on to Npgsql. Every value goes as a parameter. Type mapping takes SQL Server's manifest from EF.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.SqlServer;
using System.Linq;

namespace Npgsql
{
    public class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        /// <summary>
        /// This stub returns a fixed token. The real EntityFramework6.Npgsql provider derives it
        /// from the connected server's version instead.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) { return "2008"; }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
        {
            var cmd = new NpgsqlCommand();
            foreach (var p in tree.Parameters) cmd.Parameters.Add(new NpgsqlParameter(p.Key, null));
            cmd.CommandText = new SqlWriter(cmd).Write(tree);
            return CreateCommandDefinition(cmd);
        }
    }

    class SqlWriter
    {
        readonly NpgsqlCommand cmd;
        public SqlWriter(NpgsqlCommand command) { cmd = command; }

        static string Quote(string name) { return "\"" + name + "\""; }

        public string Write(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null) return Sql(query.Query);
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
                return "INSERT INTO " + Target(insert.Target) + " (" + Join(insert.SetClauses, Column) + ") VALUES ("
                    + Join(insert.SetClauses, c => Sql(c.Value)) + ")" + (insert.Returning == null ? "" : " RETURNING " + Columns(insert.Returning));
            var update = tree as DbUpdateCommandTree;
            if (update != null)
                return "UPDATE " + Target(update.Target) + " SET " + Join(update.SetClauses, c => Column(c) + " = " + Sql(c.Value)) + " WHERE " + Sql(update.Predicate);
            var delete = (DbDeleteCommandTree)tree;
            return "DELETE FROM " + Target(delete.Target) + " WHERE " + Sql(delete.Predicate);
        }

        static string Join(IList<DbModificationClause> clauses, Func<DbSetClause, string> format)
        {
            return string.Join(", ", clauses.Cast<DbSetClause>().Select(format));
        }

        static string Column(DbSetClause c) { return Quote(((DbPropertyExpression)c.Property).Property.Name); }

        string Target(DbExpressionBinding b) { return Sql(b.Expression) + " AS " + Quote(b.VariableName); }

        string From(DbExpressionBinding b)
        {
            return " FROM " + (b.Expression is DbScanExpression ? Sql(b.Expression) : "(" + Sql(b.Expression) + ")") + " AS " + Quote(b.VariableName);
        }

        string Columns(DbExpression e)
        {
            var row = (RowType)e.ResultType.EdmType;
            return string.Join(", ", ((DbNewInstanceExpression)e).Arguments.Select((a, i) => Sql(a) + " AS " + Quote(row.Properties[i].Name)));
        }

        string Sql(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    var set = ((DbScanExpression)e).Target;
                    return Quote(set.Table ?? set.Name);
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    return "SELECT " + Columns(project.Projection) + From(project.Input);
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    return "SELECT *" + From(filter.Input) + " WHERE " + Sql(filter.Predicate);
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)e;
                    return Sql(limit.Argument) + " LIMIT " + Sql(limit.Limit);
                case DbExpressionKind.Equals:
                    var equals = (DbComparisonExpression)e;
                    return "(" + Sql(equals.Left) + " = " + Sql(equals.Right) + ")";
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)e;
                    return Sql(property.Instance) + "." + Quote(property.Property.Name);
                case DbExpressionKind.VariableReference:
                    return Quote(((DbVariableReferenceExpression)e).VariableName);
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.Constant:
                    var name = "@c" + cmd.Parameters.Count;
                    cmd.Parameters.Add(new NpgsqlParameter(name, ((DbConstantExpression)e).Value));
                    return name;
            }
            // Any other node, such as a join, a sort or a comparison other than equality, throws
            // here. The real provider translates a far wider set.
            throw new NotSupportedException("EF command tree node " + e.ExpressionKind);
        }
    }
}
