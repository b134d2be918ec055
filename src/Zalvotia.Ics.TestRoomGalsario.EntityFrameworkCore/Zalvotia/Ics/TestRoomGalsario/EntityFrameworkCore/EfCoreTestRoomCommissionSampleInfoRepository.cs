/*
 * Looks up a sample by its number, keeping only samples whose commission's type is in the given
 * array, and loads each sample's test items together with their classifications. Both overloads
 * build on GetQuery; the second also filters on age group. Without that filter and without any
 * ordering, several samples that share a number may match, and which one comes first is not fixed.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.TestRoomGalsario.Enums;
using Zalvotia.Ics.TestRoomGalsario.Records;

namespace Zalvotia.Ics.TestRoomGalsario.EntityFrameworkCore;

public class EfCoreTestRoomCommissionSampleInfoRepository : ITestRoomCommissionSampleInfoRepository
{
    private readonly TestRoomGalsarioDbContext _dbContext;

    public EfCoreTestRoomCommissionSampleInfoRepository(TestRoomGalsarioDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public Task<TestRoomCommissionSampleInfo> GetFirstOrDefaultAsync(string testNo, TestRoomCommissionType[] typeArr)
    {
        return GetQuery(testNo, typeArr).FirstOrDefaultAsync();
    }

    public Task<TestRoomCommissionSampleInfo> GetFirstOrDefaultAsync(string testNo, string ageGroup, TestRoomCommissionType[] typeArr)
    {
        return GetQuery(testNo, typeArr).FirstOrDefaultAsync(x => x.AgeGroup == ageGroup);
    }

    private IQueryable<TestRoomCommissionSampleInfo> GetQuery(string testNo, TestRoomCommissionType[] typeArr)
    {
        return _dbContext.TestRoomCommissionSampleInfos
            .Include(x => x.TestItemList)
            .ThenInclude(x => x.TestClassificationList)
            .Where(x => x.SampleNumber == testNo
                && _dbContext.TestRoomCommissions.Any(c => c.Id == x.TestRoomCommissionId && typeArr.Contains(c.Type)));
    }
}
