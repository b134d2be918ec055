/*
 * Maps the module's seven entity types to tables whose names start with DbTablePrefix and that sit
 * in DbSchema. It also wires the chain from commissions to samples, from samples to test items,
 * and from test items to classifications. A commission's extra properties are kept in a single
 * JSON text column. The other three entity types are mapped only to their tables.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Zalvotia.Ics.TestRoomGalsario.Infos;
using Zalvotia.Ics.TestRoomGalsario.Records;

namespace Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;

public class TestRoomGalsarioDbContext : DbContext
{
    public DbSet<TestRoomCommission> TestRoomCommissions { get; set; }
    public DbSet<TestRoomCommissionSampleInfo> TestRoomCommissionSampleInfos { get; set; }
    public DbSet<TestRoomCommissionSampleInfoTestItem> TestRoomCommissionSampleInfoTestItems { get; set; }
    public DbSet<TestRoomCommissionTestClassification> TestRoomCommissionTestClassifications { get; set; }
    public DbSet<TestRoomCommissionTestItem> TestRoomCommissionTestItems { get; set; }
    public DbSet<TestRoomCommissionContract> TestRoomCommissionContracts { get; set; }
    public DbSet<TestRoomCommissionSection> TestRoomCommissionSections { get; set; }

    public TestRoomGalsarioDbContext(DbContextOptions<TestRoomGalsarioDbContext> options)
        : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder builder)
    {
        base.OnModelCreating(builder);

        builder.Entity<TestRoomCommission>(b =>
        {
            b.ToTable(TestRoomGalsarioDbProperties.DbTablePrefix + "TestRoomCommissions", TestRoomGalsarioDbProperties.DbSchema);
            // Values are written as JSON and read back with each value as a string, so {"n":5}
            // returns as {"n":"5"}. GetProperty<int> would then yield its default. The comparer
            // compares serialized JSON, so edits made in place to the dictionary are still
            // detected on save. Its snapshot is a shallow copy of the dictionary.
            b.Property(x => x.ExtraProperties).HasConversion(
                x => ToJson(x),
                x => FromJson(x),
                new ValueComparer<Dictionary<string, object>>(
                    (x, y) => ToJson(x) == ToJson(y),
                    x => ToJson(x).GetHashCode(),
                    x => new Dictionary<string, object>(x)));
            // WithOne() takes no navigation, so the sample side only carries TestRoomCommissionId
            // and has no reference back to its commission.
            b.HasMany(x => x.SampleInfoList).WithOne().HasForeignKey(x => x.TestRoomCommissionId);
        });

        builder.Entity<TestRoomCommissionSampleInfo>(b =>
        {
            b.ToTable(TestRoomGalsarioDbProperties.DbTablePrefix + "TestRoomCommissionSampleInfos", TestRoomGalsarioDbProperties.DbSchema);
            // InfoId on the test item is the foreign key to its sample.
            b.HasMany(x => x.TestItemList).WithOne().HasForeignKey(x => x.InfoId);
        });

        builder.Entity<TestRoomCommissionSampleInfoTestItem>(b =>
        {
            b.ToTable(TestRoomGalsarioDbProperties.DbTablePrefix + "TestRoomCommissionSampleInfoTestItems", TestRoomGalsarioDbProperties.DbSchema);
            // No foreign key is named here, so EF Core chooses one by its own conventions.
            b.HasMany(x => x.TestClassificationList).WithOne();
        });

        builder.Entity<TestRoomCommissionTestClassification>(b =>
            b.ToTable(TestRoomGalsarioDbProperties.DbTablePrefix + "TestRoomCommissionTestClassifications", TestRoomGalsarioDbProperties.DbSchema));

        builder.Entity<TestRoomCommissionTestItem>(b =>
            b.ToTable(TestRoomGalsarioDbProperties.DbTablePrefix + "TestRoomCommissionTestItems", TestRoomGalsarioDbProperties.DbSchema));

        builder.Entity<TestRoomCommissionContract>(b =>
            b.ToTable(TestRoomGalsarioDbProperties.DbTablePrefix + "TestRoomCommissionContracts", TestRoomGalsarioDbProperties.DbSchema));

        builder.Entity<TestRoomCommissionSection>(b =>
            b.ToTable(TestRoomGalsarioDbProperties.DbTablePrefix + "TestRoomCommissionSections", TestRoomGalsarioDbProperties.DbSchema));
    }

    private static string ToJson(Dictionary<string, object> extraProperties)
    {
        return JsonSerializer.Serialize(extraProperties);
    }

    /// <summary>
    /// Each JsonElement becomes its ToString() text. Numbers, booleans and nested objects therefore
    /// lose their type on the way back.
    /// </summary>
    private static Dictionary<string, object> FromJson(string json)
    {
        return JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(json)
            .ToDictionary(x => x.Key, x => (object)x.Value.ToString());
    }
}
