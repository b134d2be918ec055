/*
 * Runs the EF Core mapping and the sample repository against an in-memory SQLite database. Tests
 * mostly write through one DbContext and read back through a fresh one, so the assertions see what
 * came out of the database and not tracked instances. The constructor opens the connection and
 * builds the schema, and Dispose discards it. NewCommission and NewSample build a commission graph
 * whose samples point at the fixed CommissionId.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Xunit;
using Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Records;

namespace Zalvotia.Ics.TestRoomGalsario.Tests;

public class TestRoomGalsarioEntityFrameworkCoreTests : IDisposable
{
    /// <summary>
    /// Static so both static builders can share it: NewCommission uses it as the commission key and
    /// NewSample as each sample's foreign key. Sharing it across tests is harmless because each
    /// test gets its own database.
    /// </summary>
    private static readonly Guid CommissionId = Guid.NewGuid();

    private static readonly Guid ClassificationId = Guid.NewGuid();

    /// <summary>
    /// An in-memory SQLite database exists only while this connection stays open, so every context
    /// is built on this connection rather than on a connection string.
    /// </summary>
    private readonly SqliteConnection _connection = new("DataSource=:memory:");

    /// <summary>
    /// xUnit creates a new instance for each test, so every test starts with an empty database
    /// built from the current model.
    /// </summary>
    public TestRoomGalsarioEntityFrameworkCoreTests()
    {
        _connection.Open();
        using var dbContext = NewDbContext();
        dbContext.Database.EnsureCreated();
    }

    /// <summary>
    /// Closing the connection discards the in-memory database.
    /// </summary>
    public void Dispose()
    {
        _connection.Dispose();
    }

    [Fact]
    public async Task Commission_Is_Saved_And_Read_Back_Whole_With_Its_File_Properties()
    {
        // Two samples, S-001 and S-002, with order numbers 1 and 2. Each has one test item holding
        // one classification.
        await SaveAsync(NewCommission(TestRoomCommissionType.Concrete, NewSample(1, "S-001", "7"), NewSample(2, "S-002", "28")));

        using (var dbContext = NewDbContext())
        {
            // The three-level Include loads the whole graph. Without the last ThenInclude, the
            // classification list would come back empty, because nothing is tracked in this new
            // context.
            var commission = await dbContext.TestRoomCommissions
                .Include(x => x.SampleInfoList).ThenInclude(x => x.TestItemList).ThenInclude(x => x.TestClassificationList)
                .SingleAsync();
            Assert.Equal(TestRoomCommissionType.Concrete, commission.Type);
            Assert.Equal("WT-001", commission.EntrustNumber);
            Assert.Equal(new[] { "S-001", "S-002" }, commission.SampleInfoList.OrderBy(x => x.OrderNum).Select(x => x.SampleNumber));
            // The inner Single checks that the sample has exactly one test item, and the outer
            // Single checks that this item has exactly one classification.
            var classification = Assert.Single(Assert.Single(commission.SampleInfoList[0].TestItemList).TestClassificationList);
            Assert.Equal(ClassificationId, classification.ClassificationId);
            Assert.Equal(
                ("/files/WT-001.pdf", "WT-001.pdf", "/reports/WT-001.pdf", "WT-001-report.pdf"),
                (commission.FilePath, commission.FileName, commission.ReportFilePath, commission.ReportFileName));

            // The test expects assigning an empty string to leave FilePath unchanged, while a
            // non-empty value replaces it and is saved.
            commission.FilePath = "";
            Assert.Equal("/files/WT-001.pdf", commission.FilePath);
            commission.FilePath = "/files/WT-001-v2.pdf";
            await dbContext.SaveChangesAsync();
        }

        // A fresh context confirms that the update reached the database.
        using (var dbContext = NewDbContext())
        {
            Assert.Equal("/files/WT-001-v2.pdf", (await dbContext.TestRoomCommissions.SingleAsync()).FilePath);
        }
    }

    [Fact]
    public async Task First_Lookup_Finds_The_Sample_Of_The_Number_Among_The_Types()
    {
        var saved = NewSample(1, "S-001", "7");
        await SaveAsync(NewCommission(TestRoomCommissionType.Concrete, saved));
        using var dbContext = NewDbContext();
        // Adds a second test item with no classifications to the saved sample. The sample now
        // holds KY with one classification and TLD with none.
        dbContext.TestRoomCommissionSampleInfoTestItems.Add(new TestRoomCommissionSampleInfoTestItem(Guid.NewGuid(), null, saved.Id, "TLD", "坍落度", new()));
        await dbContext.SaveChangesAsync();
        // Clearing the tracker forces the repository to load the graph from the database instead
        // of reusing the item just added.
        dbContext.ChangeTracker.Clear();
        var repository = new EfCoreTestRoomCommissionSampleInfoRepository(dbContext);

        var sample = await repository.GetFirstOrDefaultAsync("S-001", new[] { TestRoomCommissionType.Mortar, TestRoomCommissionType.Concrete });

        Assert.Equal("S-001", sample.SampleNumber);
        // Ordered by TestItemCode, KY sorts before TLD, which gives counts of 1 then 0. The 1
        // shows that the repository's ThenInclude loaded the classifications.
        Assert.Equal(new[] { 1, 0 }, sample.TestItemList.OrderBy(x => x.TestItemCode).Select(x => x.TestClassificationList.Count));
        // A Mortar-only array excludes the concrete commission, and S-404 matches no sample, so
        // both lookups return null.
        Assert.Null(await repository.GetFirstOrDefaultAsync("S-001", new[] { TestRoomCommissionType.Mortar }));
        Assert.Null(await repository.GetFirstOrDefaultAsync("S-404", new[] { TestRoomCommissionType.Concrete }));
    }

    [Fact]
    public async Task Second_Lookup_Returns_The_Sample_Of_The_Asked_Age_Group()
    {
        // Both samples share the number S-001 and differ only in age group, so only the age-group
        // overload picks one for certain.
        await SaveAsync(NewCommission(TestRoomCommissionType.Concrete, NewSample(1, "S-001", "7"), NewSample(2, "S-001", "28")));
        using var dbContext = NewDbContext();
        var repository = new EfCoreTestRoomCommissionSampleInfoRepository(dbContext);

        Assert.Equal("28", (await repository.GetFirstOrDefaultAsync("S-001", "28", new[] { TestRoomCommissionType.Concrete })).AgeGroup);
        Assert.Equal("7", (await repository.GetFirstOrDefaultAsync("S-001", "7", new[] { TestRoomCommissionType.Concrete })).AgeGroup);
    }

    [Fact]
    public async Task Contracts_Sections_And_Test_Items_Are_Saved_And_A_Contract_Needs_A_Name()
    {
        using (var dbContext = NewDbContext())
        {
            dbContext.TestRoomCommissionContracts.Add(new TestRoomCommissionContract(Guid.NewGuid(), null, "一标合同", "HT-01", 1, null));
            dbContext.TestRoomCommissionSections.Add(new TestRoomCommissionSection(Guid.NewGuid(), null, "一工区", "BD-01", 1, null));
            dbContext.TestRoomCommissionTestItems.Add(new TestRoomCommissionTestItem(Guid.NewGuid(), null, TestRoomCommissionType.SteelBar, "屈服强度", 1));
            await dbContext.SaveChangesAsync();
        }

        using (var dbContext = NewDbContext())
        {
            Assert.Equal("HT-01", (await dbContext.TestRoomCommissionContracts.SingleAsync()).Code);
            Assert.Equal("BD-01", (await dbContext.TestRoomCommissionSections.SingleAsync()).Code);
            Assert.Equal(TestRoomCommissionType.SteelBar, (await dbContext.TestRoomCommissionTestItems.SingleAsync()).Type);

            // The name argument is null here, and the test expects saving to fail with
            // DbUpdateException.
            dbContext.TestRoomCommissionContracts.Add(new TestRoomCommissionContract(Guid.NewGuid(), null, null, "HT-02", 2, null));
            await Assert.ThrowsAsync<DbUpdateException>(() => dbContext.SaveChangesAsync());
        }
    }

    /// <summary>
    /// Every context shares the open connection, so all of them see the same in-memory database.
    /// </summary>
    private TestRoomGalsarioDbContext NewDbContext()
    {
        return new TestRoomGalsarioDbContext(new DbContextOptionsBuilder<TestRoomGalsarioDbContext>().UseSqlite(_connection).Options);
    }

    /// <summary>
    /// Saves through its own short-lived context, so the saved entities are not tracked by any
    /// context the test reads with afterwards.
    /// </summary>
    private async Task SaveAsync(TestRoomCommission commission)
    {
        using var dbContext = NewDbContext();
        dbContext.TestRoomCommissions.Add(commission);
        await dbContext.SaveChangesAsync();
    }

    /// <summary>
    /// The samples become SampleInfoList. The four trailing strings are the file path, file name,
    /// report path and report name that the first test checks.
    /// </summary>
    private static TestRoomCommission NewCommission(TestRoomCommissionType type, params TestRoomCommissionSampleInfo[] samples)
    {
        return new TestRoomCommission(
            CommissionId, null, null, null, null, null, null, null, 0, null, null, null, entrustNumber: "WT-001",
            null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
            type, null, null, null, null, null, null, null, null,
            samples.ToList(), "/files/WT-001.pdf", "WT-001.pdf", "/reports/WT-001.pdf", "WT-001-report.pdf");
    }

    /// <summary>
    /// Each sample gets a new id, which its single test item uses as InfoId. Its one classification
    /// carries the shared ClassificationId, so the round trip can be checked.
    /// </summary>
    private static TestRoomCommissionSampleInfo NewSample(int orderNum, string sampleNumber, string ageGroup)
    {
        var infoId = Guid.NewGuid();
        var classification = new TestRoomCommissionTestClassification(
            Guid.NewGuid(), null, ClassificationId, "KYQD", null, null, null, null, null, null, null, "抗压强度");
        return new TestRoomCommissionSampleInfo(
            infoId, null, CommissionId, orderNum, ageGroup, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
            sampleNumber: sampleNumber, null, null, null, null, null, null, null,
            new() { new TestRoomCommissionSampleInfoTestItem(Guid.NewGuid(), null, infoId, "KY", "抗压", new() { classification }) });
    }
}
