/*
 * Runs the settings provider against a bare SettingDefinitionContext. It then checks which keys
 * are added and in what order, their default values, and the resource and key of each display
 * name.
 */
using System.Linq;
using Volo.Abp.Settings;
using Xunit;
using Zalvotia.Ics.TestRoomGalsario.Localization;
using Zalvotia.Ics.TestRoomGalsario.Settings;

namespace Zalvotia.Ics.TestRoomGalsario.Tests;

public class TestRoomGalsarioSettingDefinitionProviderTests
{
    [Fact]
    public void Define_Adds_The_Module_Settings_With_Defaults_And_Display_Names()
    {
        var context = new SettingDefinitionContext();

        new TestRoomGalsarioSettingDefinitionProvider().Define(context);

        // Dictionary keys are compared as a sequence, so this also pins down the order in which
        // Define adds the settings.
        Assert.Equal(new[]
        {
            TestRoomGalsarioSettings.ApiBaseUrl,
            TestRoomGalsarioSettings.DefTestCompanyName,
            TestRoomGalsarioSettings.DefTesterPartyPromise,
            TestRoomGalsarioSettings.DefPrincipalPromise,
            TestRoomGalsarioSettings.DefRemark,
            TestRoomGalsarioSettings.DefAgencyAddress,
            TestRoomGalsarioSettings.DefAgencyContactsPhone
        }, context.Settings.Keys);
        Assert.Equal("https://testroom-api.example:50010/backendapi", context.Settings[TestRoomGalsarioSettings.ApiBaseUrl].DefaultValue);
        // Skip(1) relies on ApiBaseUrl being added first. Every later setting defaults to the
        // empty string.
        Assert.All(context.Settings.Values.Skip(1), setting => Assert.Equal("", setting.DefaultValue));
        Assert.All(context.Settings.Values, setting =>
        {
            Assert.Equal(typeof(TestRoomGalsarioResource), setting.DisplayName.ResourceType);
            // The display-name key is "Setting:" plus the text after the last dot, so a name such
            // as "X.Y.Z" gives "Setting:Z".
            Assert.Equal("Setting:" + setting.Name.Split('.').Last(), setting.DisplayName.Name);
        });
    }
}
