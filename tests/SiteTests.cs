/*
 * Each test drives the site over HTTP, then checks the rows it left with a direct query. xUnit
 * builds a new instance for every test, so each test gets its own id. That id is used as the
 * customer name, contact name or admin email, so its rows can be picked out without clashing with
 * other tests or runs. The shared cookie container carries a sign-in over to the test's later
 * requests.
 */
using System.Net;
using Npgsql;
using Xunit;

// The site's jobs over HTTP against the running site (./start), their results read from its database.
public class SiteTests
{
    /// <summary>
    /// Keeps the session cookie set by /Admin/signIn, so later admin pages in the same test see the
    /// signed-in state.
    /// </summary>
    readonly HttpClient web = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        { BaseAddress = new Uri("http://127.0.0.1:8080") };
    /// <summary>
    /// Format "N" gives 32 hex digits with no hyphens.
    /// </summary>
    readonly string id = Guid.NewGuid().ToString("N");

    /// <summary>
    /// Opens a new connection for each call. The unnamed parameters bind to $1, $2 and so on in
    /// order. It returns the first column of the first row, or null when there is no row.
    /// </summary>
    static object Sql(string sql, params object[] values)
    {
        using var db = new NpgsqlConnection("Host=localhost;Database=melneno;Username=melneno;Password=melneno");
        db.Open();
        using var cmd = new NpgsqlCommand(sql, db);
        foreach (var v in values) cmd.Parameters.Add(new NpgsqlParameter { Value = v });
        return cmd.ExecuteScalar();
    }

    Task<string> Get(string path) => web.GetStringAsync(path);

    /// <summary>
    /// Any non-success status throws and fails the test. With no form, an empty form body is
    /// posted.
    /// </summary>
    async Task<string> Post(string path, Dictionary<string, string> form = null)
    {
        var response = await web.PostAsync(path, new FormUrlEncodedContent(form ?? new()));
        return await response.EnsureSuccessStatusCode().Content.ReadAsStringAsync();
    }

    /// <summary>
    /// The price sent here is ignored by the site: the stored price comes from the server, as the
    /// plan and product tests show.
    /// </summary>
    Dictionary<string, string> Order(string field, string name, string price) => new()
        { [field] = name, ["price"] = price, ["customerName"] = id, ["address"] = "1 Road", ["CNIC"] = "42", ["phone"] = "555", ["email"] = "c@d.e" };

    [Fact]
    public async Task HomePageLeadsToEveryJob()
    {
        var home = await Get("/");
        // Each link ends with its closing quote, so a longer path such as "/OrderPlan/plan30"
        // would not count as a match.
        foreach (var link in new[] { "/OrderPlan/plan3\"", "/OrderProduct/product6\"", "/ContactUs/saveMessage\"", "/Admin/Admin\"" })
            Assert.Contains(link, home);
    }

    [Fact]
    public async Task ContactMessageIsStoredAsNewAndLeadsHome()
    {
        var page = await Post("/ContactUs/saveMessage", new() { ["contactName"] = id, ["email"] = "a@b.c", ["comments"] = "hi" });
        Assert.Contains("name=\"comments\"", page);
        Assert.Equal("a@b.c hi no", Sql("SELECT concat_ws(' ', email, message, status) FROM \"ContactUs\" WHERE name = $1", id));
    }

    [Fact]
    public async Task PlanOrderStoresTheChosenPlan()
    {
        // The plan2 page shows Interactive Plan at 30000, and that price is stored even though the
        // form sends "1".
        Assert.Contains("<h1>Interactive Plan: 30000</h1>", await Post("/OrderPlan/plan2"));
        Assert.Contains("order is received", await Post("/OrderPlan/saveOrder", Order("planName", "Interactive Plan", "1")));
        Assert.Equal("Interactive Plan 30000 no no", Sql("SELECT concat_ws(' ', \"planName\", price, \"paymentStatus\", \"orderStatus\") FROM \"OrderPlans\" WHERE \"customerName\" = $1", id));
    }

    [Fact]
    public async Task ProductOrderStoresPriceTimesQuantity()
    {
        Assert.Contains("<h1>Finger Print Lock: 6500</h1>", await Get("/OrderProduct/product4"));
        var form = Order("productName", "Finger Print Lock", "1");
        form["quantity"] = "3";
        Assert.Contains("order is received", await Post("/OrderProduct/saveOrder", form));
        // The stored amount is the server's unit price times the quantity: 6500 × 3 = 19500.
        Assert.Equal("Finger Print Lock 3 19500 no no", Sql("SELECT concat_ws(' ', \"productName\", quantity, amount, \"paymentStatus\", \"orderStatus\") FROM \"OrderProducts\" WHERE \"customerName\" = $1", id));
    }

    [Fact]
    public async Task SignInNeedsAKnownEmailAndItsPassword()
    {
        Sql("INSERT INTO \"Admins\" (email, password, name) VALUES ($1, 'pw', 'Tester')", id);
        const string signIn = "action=\"/Admin/signIn\"";
        // While signed out, the admin page shows the sign-in form. A wrong password or an unknown
        // email keeps showing it. Only the right pair signs in, and the session then persists.
        Assert.Contains(signIn, await Get("/Admin/Admin"));
        Assert.Contains(signIn, await Post("/Admin/signIn", new() { ["email"] = id, ["password"] = "wrong" }));
        Assert.Contains(signIn, await Get("/Admin/Admin"));
        Assert.Contains(signIn, await Post("/Admin/signIn", new() { ["email"] = "x" + id, ["password"] = "pw" }));
        Assert.Contains("Welcome Tester", await Post("/Admin/signIn", new() { ["email"] = id, ["password"] = "pw" }));
        Assert.Contains("Welcome Tester", await Get("/Admin/Admin"));
    }

    [Theory]
    [InlineData("Message", "ContactUs", "name", "\"Id\"", "status")]
    [InlineData("Plan", "OrderPlans", "\"customerName\"", "\"planId\"", "\"orderStatus\"")]
    [InlineData("Product", "OrderProducts", "\"customerName\"", "\"productId\"", "\"orderStatus\"")]
    public async Task NewItemIsMarkedReviewedThenDeleted(string kind, string table, string name, string key, string status)
    {
        // RETURNING gives the new row's key, which the admin URLs below take as their id.
        var row = Sql($"INSERT INTO \"{table}\" ({name}, {status}) VALUES ($1, 'no') RETURNING {key}", id);
        // While signed out, the list doesn't show the row and the delete request leaves it in
        // place, as the checks after sign-in show.
        Assert.DoesNotContain(id, await Get($"/Admin/new{kind}s"));
        await Get($"/Admin/Delete{kind}/{row}");
        Sql("INSERT INTO \"Admins\" (email, password, name) VALUES ($1, 'pw', 'Tester')", id);
        await Post("/Admin/signIn", new() { ["email"] = id, ["password"] = "pw" });
        Assert.Contains(id, await Get($"/Admin/new{kind}s"));
        Assert.DoesNotContain(id, await Get($"/Admin/reviewed{kind}s"));
        // Opening the edit page marks the row reviewed, so it moves from the new list to the
        // reviewed list and its status becomes "yes".
        Assert.DoesNotContain(id, await Get($"/Admin/Edit{kind}/{row}"));
        Assert.Contains(id, await Get($"/Admin/reviewed{kind}s"));
        Assert.Equal("yes", Sql($"SELECT {status} FROM \"{table}\" WHERE {key} = $1", row));
        await Get($"/Admin/Delete{kind}/{row}");
        // count(*) is bigint in PostgreSQL, so the scalar comes back as a long.
        Assert.Equal(0L, Sql($"SELECT count(*) FROM \"{table}\" WHERE {key} = $1", row));
    }
}
