// The ABP host's part, and no more: the module's setting definitions, a SQLite database and the sample repository.
using System;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Settings;
using Zalvotia.Ics.TestRoomGalsario;
using Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Records;
using Zalvotia.Ics.TestRoomGalsario.Settings;

// The provider writes its definitions into a plain context, and the loop prints each name with its
// default value, so no running ABP host is needed.
var settings = new SettingDefinitionContext();
new TestRoomGalsarioSettingDefinitionProvider().Define(settings);
foreach (var setting in settings.Settings.Values)
{
    Console.WriteLine($"{setting.Name} = \"{setting.DefaultValue}\"");
}

// The database file is named after TestRoomGalsarioDbProperties.ConnectionStringName. Deleting it
// before creating it means each run starts from an empty schema built from the current model.
using var dbContext = new TestRoomGalsarioDbContext(new DbContextOptionsBuilder<TestRoomGalsarioDbContext>()
    .UseSqlite($"Data Source={TestRoomGalsarioDbProperties.ConnectionStringName}.db")
    .Options);
dbContext.Database.EnsureDeleted();
dbContext.Database.EnsureCreated();

var commissionId = Guid.NewGuid();
// One concrete commission with two samples. Both share sample number HNT-001 and differ only in
// age group, 7d and 28d.
dbContext.TestRoomCommissions.Add(new TestRoomCommission(
    commissionId, null, null, null, null, null, null, null, 0, null, null, null, entrustNumber: "WT-2026-001",
    null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
    TestRoomCommissionType.Concrete, null, null, null, null, null, null, null, null,
    new() { NewSample(1, "7d"), NewSample(2, "28d") }, null, null, null, null));
dbContext.SaveChanges();
// Clearing the tracker makes the lookups below load rows from the database rather than hand back
// the instances added above.
dbContext.ChangeTracker.Clear();

var repository = new EfCoreTestRoomCommissionSampleInfoRepository(dbContext);
var concrete = new[] { TestRoomCommissionType.Concrete };
// The query has no ordering, so this may return either HNT-001 sample. The 28d lookup picks one by
// age group, and the mortar lookup prints none because the commission is concrete.
Print("HNT-001, concrete", await repository.GetFirstOrDefaultAsync("HNT-001", concrete));
Print("HNT-001, 28d, concrete", await repository.GetFirstOrDefaultAsync("HNT-001", "28d", concrete));
Print("HNT-001, mortar", await repository.GetFirstOrDefaultAsync("HNT-001", new[] { TestRoomCommissionType.Mortar }));

// Local function that captures commissionId, so each sample's foreign key points at the commission
// being built. Its one test item takes the sample's own id as its parent id.
TestRoomCommissionSampleInfo NewSample(int orderNum, string ageGroup)
{
    var id = Guid.NewGuid();
    return new TestRoomCommissionSampleInfo(
        id, null, commissionId, orderNum, ageGroup, null, null, null, null, designLevel: "C30",
        null, null, null, "标准养护", null, null, null, null, null, null, "混凝土试块", "HNT-001", null, null, null, "180mm", null, null, null,
        new() { new(Guid.NewGuid(), null, id, "KY", "抗压强度", new()) });
}

// A null sample prints as "none". Otherwise the line lists the names of the sample's loaded test
// items.
static void Print(string lookup, TestRoomCommissionSampleInfo sample)
{
    Console.WriteLine(sample == null
        ? $"{lookup}: none"
        : $"{lookup}: {sample.SampleName} {sample.SampleNumber} {sample.DesignLevel}, age group {sample.AgeGroup}, test items: {string.Join(", ", sample.TestItemList.ConvertAll(x => x.TestItemName))}");
}
