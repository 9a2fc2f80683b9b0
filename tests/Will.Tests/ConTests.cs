using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using Will;
using Xunit;

[Collection("site")]
public class ConTests : IDisposable
{
    private readonly Con con = new Con();
    private readonly string table = "contest_" + Guid.NewGuid().ToString("N").Substring(0, 8);

    public ConTests(SiteFixture site)
    {
        Assert.True(con._ExecuteNonQuery(DBSource.Local, "CREATE TABLE " + table + " (ID VARCHAR(6), Title VARCHAR(50), Hits INT, Added DATETIME)"));
    }

    public void Dispose()
    {
        con._ExecuteNonQuery(DBSource.Local, "DROP TABLE " + table);
    }

    private DataTable Rows(string where)
    {
        return con._ExecuteDataset(DBSource.Local, "SELECT * FROM [" + table + "] " + where + " ORDER BY ID").Tables[0];
    }

    [Fact]
    public void Parameters_BindByPositionAndByNameWithOleDbTypes()
    {
        Assert.True(con._ExecuteNonQuery(DBSource.Local, "INSERT INTO " + table + " (ID, Title, Hits, Added) VALUES (?, ?, ?, ?)", new[] {
            Con.OleParam("id", OleDbType.VarChar, 6, "a1"),
            Con.OleParam("title", OleDbType.VarChar, 50, "it's"),
            Con.OleParam("hits", OleDbType.Integer, 1, "7"),
            Con.OleParam("added", OleDbType.Date, 8, "2020/1/2 3:04:05") }));
        DataTable rows = con._ExecuteDataset(DBSource.Local, "SELECT * FROM [" + table + "] WHERE Title = @Title",
            new[] { Con.OleParam("@Title", OleDbType.VarChar, 50, "it's") }).Tables[0];
        Assert.Equal(1, rows.Rows.Count);
        Assert.Equal(7, rows.Rows[0]["Hits"]);
        Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), rows.Rows[0]["Added"]);
    }

    [Fact]
    public void Batch_InsertsTableAndColumnKeysInTheGivenOrderAndPassesOverEmptyCommands()
    {
        string insert = (table + "(ID,Title,Hits)").ToLower();
        string update = ("update " + table + " set Hits=Hits+1 where ID=@ID").ToLower();
        Hashtable commands = new Hashtable();
        commands[insert] = new[] { Con.OleParam("ID", OleDbType.VarChar, 6, "b1"), Con.OleParam("Title", OleDbType.VarChar, 50, "t"), Con.OleParam("Hits", OleDbType.Integer, 1, 1) };
        commands[update] = new[] { Con.OleParam("@ID", OleDbType.VarChar, 6, "b1") };
        commands[""] = null;
        con._DataOrderArr = new ArrayList { insert, "", update };
        Assert.True(con._ExecuteNonQuery(DBSource.Local, commands));
        Assert.Equal(2, Rows("WHERE ID='b1'").Rows[0]["Hits"]);
    }

    [Fact]
    public void Refusal_KeepsNothingOfTheBatchAndGivesAnEmptyDataSet()
    {
        Assert.False(con._ExecuteNonQuery(DBSource.Local, new[] {
            "INSERT INTO " + table + " (ID) VALUES ('c1')", "INSERT INTO no_such_table (ID) VALUES ('c2')" }));
        Assert.Equal(0, Rows("").Rows.Count);
        Assert.Equal(0, con._ExecuteDataset(DBSource.Local, "SELECT * FROM no_such_table").Tables.Count);
    }

    [Fact]
    public void Paging_GivesOneSortedPageOfTheRowsTheFilterKeeps()
    {
        for (int i = 1; i <= 5; i++)
            con._ExecuteNonQuery(DBSource.Local, "INSERT INTO " + table + " (ID, Hits) VALUES ('p" + i + "', " + i + ")");
        DataTable page = con._ExecuteDatasetPaging(DBSource.Local, table, 2, 2, 5, "Hits", false, "Hits > @Min", null,
            new[] { Con.OleParam("@Min", OleDbType.Integer, 1, 1) }).Tables[0];
        Assert.Equal(new object[] { "p3", "p2" }, new[] { page.Rows[0]["ID"], page.Rows[1]["ID"] });
    }
}
