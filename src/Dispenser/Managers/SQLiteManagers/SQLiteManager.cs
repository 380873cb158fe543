using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

using Dapper;

using Garretor.Repositories;

using Microsoft.Data.Sqlite;

namespace Garretor.Dispenser.Managers.SQLiteManagers;

/// <summary>
/// One table of the program's SQLite file. The file gets the schema (Schema.sql) when it has none.
/// </summary>
public abstract class SQLiteManager<T> : IRepository<T>
{
    private readonly string _connectionString;
    private readonly string _table;

    protected SQLiteManager(string dbFile, string table)
    {
        this._connectionString = new SqliteConnectionStringBuilder { DataSource = dbFile }.ToString();
        this._table = table;
        using var schema = new StreamReader(typeof(SQLiteManager<T>).Assembly.GetManifestResourceStream("Schema.sql"));
        using var connection = this.Open();
        connection.Execute(schema.ReadToEnd());
    }

    protected SqliteConnection Open()
    {
        var connection = new SqliteConnection(this._connectionString);
        connection.Open();
        return connection;
    }

    public async Task<(List<T>, long)> GetListAndCountAsync(Expression<Func<T, bool>> predicate, Func<IQueryable<T>, IOrderedQueryable<T>> orderBy, int page, int size)
    {
        using var connection = this.Open();
        // The callers' predicate and order are LINQ expressions, so they run over the table's rows here.
        var rows = (await connection.QueryAsync<T>($"SELECT * FROM {this._table}")).Where(predicate.Compile()).ToList();
        return (orderBy(rows.AsQueryable()).Skip(page * size).Take(size).ToList(), rows.Count);
    }
}
