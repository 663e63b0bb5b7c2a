using Realms;
using SELROZO.Anywhere.DataService;
using SELROZO.Anywhere.DataService.Models;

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

    private void Write(Action action)
    {
        using (var transaction = new DataServiceTransaction(Realm.GetInstance(_config).BeginWrite()))
        {
            action();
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
}
