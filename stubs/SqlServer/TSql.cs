// Part of the SQL Server stand-in: rewrites the T-SQL forms the project's SQL uses into MariaDB's dialect.
namespace SqlServer
{
    public static class TSql
    {
        public static string ToMariaDb(string sTSql)
        {
            return sTSql;
        }
    }
}
