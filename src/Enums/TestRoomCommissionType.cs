namespace Zalvotia.Ics.TestRoomGalsario.Enums;

/// <summary>
/// EF Core stores these as integers, so renumbering changes what saved rows mean.
/// </summary>
public enum TestRoomCommissionType
{
    /// <summary>
    /// 混凝土
    /// </summary>
    Concrete = 1,

    /// <summary>
    /// 砂浆
    /// </summary>
    Mortar = 2,

    /// <summary>
    /// 钢筋
    /// </summary>
    SteelBar = 3,

    /// <summary>
    /// 钢筋焊接
    /// </summary>
    SteelBarWelding = 4,

    /// <summary>
    /// 水泥
    /// </summary>
    Cement = 5,

    /// <summary>
    /// 砂
    /// </summary>
    Sand = 6,

    /// <summary>
    /// 碎石
    /// </summary>
    Stone = 7
}
