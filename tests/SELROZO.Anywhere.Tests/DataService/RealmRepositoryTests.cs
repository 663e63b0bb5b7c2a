using Realms;
using SELROZO.Anywhere.DataService;
using SELROZO.Anywhere.DataService.Models;
using Transaction = SELROZO.Anywhere.DataService.Models.Transaction;

namespace SELROZO.Anywhere.Tests.DataService;

// 013's repositories on a realm file in a temp folder; writes go through DataServiceTransaction as DbContext.BeginWrite does.
public class RealmRepositoryTests : IDisposable
{
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "realm-tests-" + Guid.NewGuid().ToString("N"));
    private readonly RealmConfiguration _config;

    public RealmRepositoryTests()
    {
        _config = new RealmConfiguration(Path.Combine(_folder, "db.realm"));
    }

    public void Dispose() => Directory.Delete(_folder, true);

    private void Write(Action action, bool commit = true)
    {
        using (var transaction = new DataServiceTransaction(Realm.GetInstance(_config).BeginWrite()))
        {
            action();
            if (commit)
                transaction.Commit();
        }
    }

    // A new Realm instance over a copy of the saved file: only what was written to the file is there.
    private RealmConfiguration ReopenFromFile()
    {
        var copy = Path.Combine(_folder, Guid.NewGuid().ToString("N") + ".realm");
        File.Copy(_config.DatabasePath, copy);
        return new RealmConfiguration(copy);
    }

    private static Transaction NewTransaction(string id) => new Transaction
    {
        Id = id,
        Date = new DateTimeOffset(2026, 12, 18, 9, 30, 0, TimeSpan.FromHours(-5)),
        PaymentType = PaymentType.Check,
        CheckNumber = "1042",
        Total = 7.25m,
    };

    [Fact]
    public void A_shift_is_kept_in_the_file_with_its_cash_and_dates()
    {
        var start = new DateTimeOffset(2026, 12, 18, 7, 0, 0, TimeSpan.Zero);
        Write(() => new ShiftRepository(_config).Create(new MobileShift { Id = "s1", Name = "Sam Harper", StartingDate = start, StartingCash = 12.34m }));

        var shift = Assert.Single(new ShiftRepository(ReopenFromFile()).GetAll());
        Assert.Equal(("s1", "Sam Harper", start, (DateTimeOffset?)null), (shift.Id, shift.Name, shift.StartingDate, shift.EndingDate));
        Assert.Equal(12.34m, (decimal)shift.StartingCash);
        Assert.Null(shift.EndingCash);
    }

    [Fact]
    public void A_transaction_is_kept_in_the_file_with_its_items()
    {
        var t = NewTransaction("mrn-1");
        t.TransactionItems.Add(new TransactionItem { Id = "i1", Name = "Lunch", Quantity = 2, Price = 3.5m });
        t.TransactionItems.Add(new TransactionItem { Id = "i2", Name = "Milk", Quantity = 1, Price = 0.25m });
        Write(() => new TransactionRepository(_config).Create(t));

        var read = new TransactionRepository(ReopenFromFile()).GetById("mrn-1");
        Assert.Equal((PaymentType.Check, "1042", 7.25m), (read.PaymentType, read.CheckNumber, (decimal)read.Total));
        Assert.Equal(t.Date, read.Date);
        Assert.Equal(new[] { ("Lunch", 2, 3.5m), ("Milk", 1, 0.25m) }, read.TransactionItems.Select(i => (i.Name, i.Quantity, (decimal)i.Price)));
    }

    [Fact]
    public void Create_with_a_taken_id_throws_and_Update_overwrites_it()
    {
        var repository = new TransactionRepository(_config);
        Write(() => repository.Create(NewTransaction("mrn-2")));

        Assert.ThrowsAny<InvalidOperationException>(() => Write(() => repository.Create(NewTransaction("mrn-2"))));
        var replacement = NewTransaction("mrn-2");
        replacement.AuthCode = "A1";
        Write(() => repository.Update(replacement));

        var stored = Assert.Single(new TransactionRepository(ReopenFromFile()).GetAll());
        Assert.Equal("A1", stored.AuthCode);
    }

    [Theory]
    [InlineData(true, "AUTH9")]
    [InlineData(false, null)]
    public void A_stored_transaction_changed_in_a_write_keeps_the_change_only_when_committed(bool commit, string expected)
    {
        var repository = new TransactionRepository(_config);
        Write(() => repository.Create(NewTransaction("mrn-3")));

        var live = repository.GetById("mrn-3");
        Write(() => live.AuthCode = "AUTH9", commit);

        Assert.Equal(expected, repository.GetById("mrn-3").AuthCode);
        Assert.Equal(expected, new TransactionRepository(ReopenFromFile()).GetById("mrn-3").AuthCode);
    }

    [Fact]
    public void Delete_by_id_removes_the_transaction_from_the_file()
    {
        var repository = new TransactionRepository(_config);
        Write(() => { repository.Create(NewTransaction("mrn-4")); repository.Create(NewTransaction("mrn-5")); });

        Write(() => repository.Delete("mrn-4"));

        Assert.Equal(new[] { "mrn-5" }, new TransactionRepository(ReopenFromFile()).GetAll().Select(t => t.Id));
    }
}
