/*
 * Declares the sample-entry repository. On top of ABP's standard IRepository it adds two
 * asynchronous single-result lookups taking a test number and an array of commission types; one
 * also takes an age group.
 */
using Zalvotia.Ics.TestRoomGalsario.Enums;
using System;
using System.Threading.Tasks;
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

public interface ITestRoomCommissionSampleInfoRepository : IRepository<TestRoomCommissionSampleInfo, Guid>
{
    Task<TestRoomCommissionSampleInfo> GetFirstOrDefaultAsync(string testNo, TestRoomCommissionType[] typeArr);
    Task<TestRoomCommissionSampleInfo> GetFirstOrDefaultAsync(string testNo, string ageGroup, TestRoomCommissionType[] typeArr);
}
