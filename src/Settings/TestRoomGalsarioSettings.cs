/*
 * Holds the setting names as constants built by prefixing GroupName; for example, ApiBaseUrl
 * becomes "Ics.TestRoomGalsario.ApiBaseUrl". The definition provider and every reader must use
 * these same strings.
 */
namespace Zalvotia.Ics.TestRoomGalsario.Settings;

public static class TestRoomGalsarioSettings
{
    public const string GroupName = "Ics.TestRoomGalsario";
    public const string ApiBaseUrl = GroupName + ".ApiBaseUrl";
    public const string DefTestCompanyName = GroupName + ".DefTestCompanyName";
    public const string DefTesterPartyPromise = GroupName + ".DefTesterPartyPromise";
    public const string DefPrincipalPromise = GroupName + ".DefPrincipalPromise";
    public const string DefRemark = GroupName + ".DefRemark";
    public const string DefAgencyAddress = GroupName + ".DefAgencyAddress";
    public const string DefAgencyContactsPhone = GroupName + ".DefAgencyContactsPhone";
}
